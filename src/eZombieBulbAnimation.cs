/*
 * Makes the bulbs flicker: every 0.3 seconds each bulb is switched on or off on its own, with even
 * odds.
 */
using UnityEngine;

public class eZombieBulbAnimation : MonoBehaviour
{
	public GameObject[] bulbs;
	
	private float startTime;
	
	void Start()
	{
		startTime = Time.time;
	}
	
	void Update()
	{
		if((Time.time - startTime) >= 0.3f)
		{
			startTime = Time.time;
			
			for(int count = 0; count < bulbs.Length; count ++)
			{
				// Random.Range with ints excludes the upper bound, so rand is 0 or 1.
				int rand = UnityEngine.Random.Range(0, 2);
				if(rand == 1)
				{
					bulbs[count].SetActive(true);
				}
				else if(rand == 0)
				{
					bulbs[count].SetActive(false);
				}
			}
		}
	}
}
