/*
 * Holds the parts of two sliding notices, each with its own TweenPosition. One is a lab notice
 * with started and completed backgrounds; the other is an offer notice with buck, coin and token
 * counts.
 */
using UnityEngine;

public class pLabNotifications : MonoBehaviour {
	public TweenPosition tween;
	public UILabel level;
	public UILabel title;

	public GameObject bgStarted;
	public GameObject bgCompleted;
	/// <summary>
	/// The initial lengths of 10, 10 and 4 are replaced by any array Unity deserializes.
	/// </summary>
	public GameObject[] iconCoins = new GameObject[10];
	public GameObject[] iconKarma = new GameObject[10];
	public GameObject[] iconSpeical = new GameObject[4];
		
	public TweenPosition tweenOfferNotification;
	public UILabel bucksCount;
	public UILabel coinsCount;
	public UILabel tokenCount;
	public GameObject offer_slide;
	public GameObject bucksbonus;
	public GameObject coinsOffer;
	public GameObject spinTokenBonus;
	public GameObject bonusSpinTokenDialogue;
	public GameObject bonusBucksDialogue;
	public GameObject tokenOffer;
	public GameObject coinOffer;
}
