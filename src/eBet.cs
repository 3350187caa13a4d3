/*
 * On click, moves cSlot's gold bet factor index up one and refreshes the bet.
 */
using UnityEngine;

public class eBet : MonoBehaviour
{
	void OnClick()
	{
		cSlot.betGoldFactorIndex++;
		cSlot.UpdateBet();
	}
}
