/*
 * On click, sets cDevSpawner.nextSpawn to entry colorId of the prize array chosen by prizeId. Ids
 * 1 to 10 map to prizeOne through prizeTen; for example, prizeId 4 with colorId 2 picks
 * prizeFour[2]. Any other prizeId leaves nextSpawn unchanged.
 */
using UnityEngine;


public class eSpawnPrize : MonoBehaviour
{
	/// <summary>
	/// Used as an index into the chosen prize array, so it must be a valid index for that array.
	/// </summary>
	public int colorId;
	public int prizeId;
	
	public void OnClick()
	{
		if(prizeId == 1)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeOne[this.colorId];
		}
		else if(prizeId == 2)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTwo[this.colorId];
		}
		else if(prizeId == 3)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeThree[this.colorId];
		}
		else if(prizeId == 4)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFour[this.colorId];
		}
		else if(prizeId == 5)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFive[this.colorId];
		}
		else if(prizeId == 6)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSix[this.colorId];
		}
		else if(prizeId == 7)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSeven[this.colorId];
		}
		else if(prizeId == 8)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeEight[this.colorId];
		}
		else if(prizeId == 9)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeNine[this.colorId];
		}
		else if(prizeId == 10)
		{
			cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTen[this.colorId];
		}
	}
}
