/*
 * Serves as a lookup table of sound assets: most fields are AudioClip assets, while a few are
 * AudioSource components or GameObjects. All are public fields, which Unity serializes so they can
 * be assigned in the Inspector. The class has no methods, so any playing, looping or volume
 * handling is done by whatever code reads these fields.
 */
using UnityEngine;

public class pAudioReferences : MonoBehaviour {
	public AudioClip coinCollect;
	public AudioClip coinDropLong;
	public AudioClip coinDropShort;
	public AudioClip coinRegen;
	public AudioClip limiterBuzz;
	public AudioClip prizeCollectCheer;
	public AudioClip bonusSpawn;
	public AudioClip preDrop;
	public AudioClip specialAppear;
	public AudioClip prizeDrop;
	public AudioClip karmaUp;
	public AudioClip bonusCoins;
	public AudioClip xpCoin;
	public AudioClip karmaCoin;
	public AudioClip dollarCoin;
	public AudioClip blitzCoin;
	public AudioClip jokerCoin;
	public AudioClip portalCoin;
	public AudioClip cometCoin;
	public AudioClip cometHorn;
	public AudioClip megaDozer;
	public AudioClip quakeStart;
	public AudioClip slotTing;
	public AudioClip cannonShot;
	public AudioClip coinShield;
	public AudioClip applause;
	public AudioClip aww;
	public AudioClip fireWork;
	public AudioClip rewardUp;
	public AudioClip levelUp;
	public AudioClip tip;
	public AudioClip coinBuyComplete;
	public AudioClip tutorialProgress;
	public AudioClip karmaCollect;
	public AudioClip magnetBuzz;
	public AudioClip spinTokenCollect;
	public AudioClip upgradeStarted;
	public AudioClip upgradeComplete;
	public AudioClip wheelMega;
	public AudioClip wheelGrand;
	public AudioClip needCoins;
	public AudioClip zombies;
	/// <summary>
	/// These five are AudioSource components rather than clips, so a caller can play, pause or stop
	/// each one directly, and each keeps its own loop and volume settings instead of borrowing
	/// another source.
	/// </summary>
	public AudioSource BGMusicOcean;
	public AudioSource BGMusicJungle;
	public AudioSource BGMusicQuest;
	public AudioSource BGMusicQuest_2;
	public AudioSource PigmySpinningSound;
	public AudioClip cellReveal;
	public AudioClip islandOpen;
	public AudioClip questUnlock;
	public AudioClip tornado;
	public AudioClip InstantKarmaOpen;
	public AudioClip InstantKarmaClose;
	public AudioClip CannonCoinShoot;
	public AudioClip portalSpark;
	public AudioClip hyperDozer;
	public AudioClip prizeBarFull;
	public AudioClip boxDrop;
	public AudioClip pigmyShot;
	public AudioClip monkeyDrum;
	public AudioClip jungleDoorOpen;
	public AudioClip jungleDoorClose;
	public AudioClip jungleFence;
	public AudioClip slotWinHigh;
	public AudioClip slotWinLow;
	public AudioClip pullLever;
	public AudioClip stopSpinSlot;
	/// <summary>
	/// These are GameObject references, not clips, so getting sound from them means toggling the
	/// object or reaching a component on it.
	/// </summary>
	public GameObject cupidSound;
	public GameObject ReelRolling;
	public AudioClip changerSingleTickStart;
	public AudioClip changerSingleTickEnd;
	public AudioClip candyBiteSound;
	public AudioClip candyWrapperSound;
	public GameObject HammerBounche;
}
