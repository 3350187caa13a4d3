using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The developer buttons' spawner: the Spawn buttons choose nextSpawn, DROP, EDGE and RAND copy a
/// coin or prize onto the table, and ResetTable takes every copy away.
/// </summary>
public class cDevSpawner : cSpawner {
	public static GameObject nextSpawn;
	private static List<GameObject> spawned = new List<GameObject>();

	public static void OnOpen() {
		coinRefData = GameObject.Find("inactive_references").GetComponent<pInactiveReferences>();
		nextSpawn = null;
	}

	public static void PrizeSpawn() {
		Spawn(nextSpawn != null ? nextSpawn : RandomPrize(), coinRefData.PrizeBox);
		nextSpawn = null;
	}

	public static void EdgeSpawn() {
		Spawn(nextSpawn != null ? nextSpawn : RandomPrize(), coinRefData.collectZone);
		nextSpawn = null;
	}

	public static void RandomSpawn() {
		GameObject[] coins = { coinRefData.coinTypeBonus, coinRefData.coinTypeXP, coinRefData.coinTypeMagnet,
			coinRefData.coinTypeKarma, coinRefData.coinTypeBlitz, coinRefData.coinTypeComet, coinRefData.coinTypeSidePortal,
			coinRefData.coinTypePrize, coinRefData.coinTypePremium, coinRefData.coinTypeJoker, coinRefData.coinTypeBurnt };
		Spawn(Random.Range(0, 2) == 0 ? coins[Random.Range(0, coins.Length)] : RandomPrize(), coinRefData.PrizeBox);
	}

	public static void ResetTable() {
		foreach (GameObject copy in spawned) {
			Object.Destroy(copy);
		}
		spawned.Clear();
	}

	private static GameObject RandomPrize() {
		List<GameObject>[] prizes = { coinRefData.prizeOne, coinRefData.prizeTwo, coinRefData.prizeThree, coinRefData.prizeFour,
			coinRefData.prizeFive, coinRefData.prizeSix, coinRefData.prizeSeven, coinRefData.prizeEight, coinRefData.prizeNine, coinRefData.prizeTen };
		List<GameObject> prize = prizes[Random.Range(0, prizes.Length)];
		return prize[Random.Range(0, prize.Count)];
	}

	// A live copy of the original, and of the spawn effect beside it, at the marker's position.
	private static void Spawn(GameObject original, GameObject marker) {
		GameObject[] originals = { original, coinRefData.pfx_prizeSpawn };
		foreach (GameObject o in originals) {
			GameObject copy = (GameObject)Object.Instantiate(o, marker.transform.position, o.transform.rotation);
			copy.SetActive(true);
			spawned.Add(copy);
		}
	}
}
