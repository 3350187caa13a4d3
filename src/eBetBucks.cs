/*
 * On click, moves cSlot's bucks bet factor index up one and refreshes the bet.
 */
using UnityEngine;

public class eBetBucks : MonoBehaviour
{
	void OnClick()
	{
		cSlot.betBucksFactorIndex++;
		cSlot.UpdateBetBucks();
	}
}
