/*
 * Holds UI GameObjects for the blast-out display and has no behavior of its own. Most reward kinds
 * get a Container field and a Counter field side by side. The single, double and triple coin
 * objects and the 25-coin object stand alone.
 */
using UnityEngine;

public class pBlastOutReferences : MonoBehaviour {
	public GameObject boCoinUpContainer;
	public GameObject boCoin;
	public GameObject boDoubleCoin;
	public GameObject boTripeCoin;
	public GameObject boBonusCoinContainer;
	public GameObject boBonusCoinCounter;
	public GameObject boXPCoinContainer;
	public GameObject boXPCoinCounter;
	public GameObject boKarmaCoinContainer;
	public GameObject boKarmaCoinCounter;
	public GameObject boPrizeCoinContainer;
	public GameObject boPrizeCoinCounter;	
	public GameObject boPremiumCoinContainer;
	public GameObject boPremiumCoinCounter;
	public GameObject boBlitzCoinContainer;
	public GameObject boBlitzCoinCounter;
	public GameObject boJokerCoinContainer;
	public GameObject boJokerCoinCounter;
	public GameObject boPortalCoinContainer;
	public GameObject boPortalCoinCounter;
	public GameObject boCometCoinContainer;
	public GameObject boCometCoinCounter;
	public GameObject boSpinTokenContainer;
	public GameObject boSpinTokenCounter;
	public GameObject boPrizeWonContainer;
	public GameObject boPrizeWonCounter;
	/// <summary>
	/// The potion trio drops the bo prefix and the Container/Counter order, so a search by that
	/// pattern misses it.
	/// </summary>
	public GameObject Potion;
	public GameObject potionCounter;
	public GameObject potionContainer;
	public GameObject boCoins25;
	public GameObject Coins25Container;
}
