/*
 * Holds references for the quest map, its cards, the islands with their lock and tick pairs,
 * arrows and tutorial pointers, and drives two idle animations. Start picks one of two diagonal
 * eagle flights on a TweenPosition, and each flight subscribes the opposite flight to run when it
 * finishes. The fish animation is a separate timer loop that starts only when
 * scheduleFishAnimation is called. Three private wrappers forward calls to static cQuest methods.
 */
using UnityEngine;

public class pQuestReferences : MonoBehaviour {
	public GameObject questUI;
	public GameObject questPanel;
	public GameObject questCardUI;
	public GameObject questCardCarnivalHF;
	public GameObject questCardVodoHF;
	public GameObject questCardPanel;
	public UICamera jigsawCam;
	public Camera questPfxCam;
	
	public GameObject clouds;
	public GameObject miniFireWorks;
	public GameObject castleJungle;
	public GameObject castleJungleUnlockPFX;
	public GameObject cannonIsland;
	public GameObject cannonLock;
	public UISprite cannonTick;
	public GameObject shieldIsland;
	public GameObject shieldLock;
	public UISprite shieldTick;
	public GameObject megaDozerIsland;
	public GameObject dozerLock;
	public UISprite dozerTick;
	public GameObject TornadoIsland;
	public GameObject tornadoLock;
	public UISprite tornadoTick;
	public GameObject pigmeIsland;
	public GameObject pigmeLock;
	public UISprite pigmeTick;
	public GameObject angryMonkeyIsland;
	public GameObject angryMonkeyLock;
	public UISprite angryMonkeyTick;
	public GameObject fenceIsland;
	public GameObject fenceLock;
	public UISprite fenceTick;
	public GameObject spirtIsland;
	public GameObject spirtLock;
	public UISprite spirtTick;
	
	public GameObject backBtnQuest;
	public GameObject backBtnCard;
	public UIPanel subPanel;
	
	public GameObject arrowOcean;
	public GameObject arrowOcean_Cannon;
	public GameObject arrowOcean_Shield;
	public GameObject arrowOcean_MegaDozer;
	public GameObject arrowOcean_Tornado;
	
	public GameObject arrowJungle;
	public GameObject arrowJungle_Pigmy;
	public GameObject arrowJungle_JungleDozer;
	public GameObject arrowJungle_Fence;
	public GameObject arrowJungle_Spirit;
	
	public eQuestIslandClick[] questIslands;
	public GameObject CrownObject;
	public GameObject CrownOriginalParent;
	public GameObject EagleObject;		
	private float duration;
	private float leftX;
	private float rightX;
	private float topY;
	private float bottomY;
	public GameObject FishObject;
	public GameObject[] PagesParent;
	public GameObject questTutorialArrow;
	public GameObject questCardTutorialArrow;
	public GameObject scrollerBlocker;
	
	void Start() {
		// Flights span x from -550 to 550. bottomY is -topY + (topY - 350), which is -350 for any
		// topY, so only the upper end is random; for example, topY 300 gives a flight from y -350
		// up to y 300.
		duration = 14.0f;
		leftX = -550.0f;
		rightX = -1.0f * leftX;
		topY = UnityEngine.Random.Range(220.0f,350.0f);
		float tempTop = topY - 350.0f;
		bottomY = -1.0f * topY + tempTop;
		// Integer Random.Range excludes its upper bound, so rand is 1 to 9. Values 6 to 9 (four of
		// nine) fly to the top right first; values 1 to 5 fly to the top left.
		int rand = UnityEngine.Random.Range(1,10);
		if(rand > 5) {
			SendEagleToTopRight(null);
		}
		else {
			SendEagleToTopLeft(null);
		}
	}
	
	private void SendEagleToTopRight(UITweener pSender) {
		TweenPosition tween = EagleObject.GetComponent<TweenPosition>();
		// With no TweenPosition on the eagle, nothing is set up and no further flight is
		// scheduled.
		if(tween != null) {
			EagleObject.transform.localScale = new Vector3(-75, 75, 1);
			tween.Reset();
			tween.from = new Vector3(leftX, bottomY, 0.0f);
			tween.to = new Vector3(rightX, topY, 0.0f);
			tween.duration = duration;
			tween.style = UITweener.Style.Once;
			// The method removes the handler before adding it, so this particular method is not
			// subscribed twice when the flights repeat.
			tween.onFinished -= SendEagleToTopLeft;
			tween.onFinished += SendEagleToTopLeft;
			tween.Play(true);
		}
	}
	
	private void SendEagleToTopLeft(UITweener pSender) {
		TweenPosition tween = EagleObject.GetComponent<TweenPosition>();
		if(tween != null) {
			EagleObject.transform.localScale = new Vector3(75, 75, 1);
			tween.Reset();
			tween.from = new Vector3(rightX, bottomY, 0.0f);
			tween.to = new Vector3(leftX, topY, 0.0f);
			tween.duration = duration;
			tween.style = UITweener.Style.Once;
			tween.onFinished -= SendEagleToTopRight;
			tween.onFinished += SendEagleToTopRight;
			tween.Play(true);
		}
	}
	
	public void scheduleFishAnimation() {
		float tempDelay = UnityEngine.Random.Range(3.0f,5.0f);
		// Cancelling first leaves at most one pending runFishAnimation call, whether this method
		// is called from outside or from runFishAnimation.
		CancelInvoke("runFishAnimation");
		Invoke("runFishAnimation",tempDelay);
	}
	
	private void runFishAnimation() {
		UISpriteAnimation anim = FishObject.GetComponentInChildren<UISpriteAnimation>();
		if(anim != null) {
			if(!anim.isPlaying) {
				// rand is 1 to 4, so three times in four the fish's x scale is negated, which
				// mirrors it from its current facing.
				int rand = UnityEngine.Random.Range(1,5);
				if(rand > 1) {
					FishObject.transform.localScale = new Vector3(FishObject.transform.localScale.x * -1,FishObject.transform.localScale.y,FishObject.transform.localScale.z);
				}
				
				// Restarts the sprite animation and queues the next run 3 to 5 seconds later. If
				// the animation is missing or still playing, nothing is queued, and the loop stops
				// until scheduleFishAnimation is called again.
				anim.Reset();
				scheduleFishAnimation();
			}
		}
	}
	
	/// <summary>
	/// These private wrappers only forward to static cQuest methods, giving this component
	/// parameterless methods for those calls.
	/// </summary>
	private void CallUnlockNewQuestCard() {
		cQuest.InvokedUnlockNewQuestCard();
	}
	
	private void CallCompletePrvsQuestCard() {
		cQuest.InvokedCompletedPrvsQuestCard();
	}
	
	private void CallPlayBiteSound() {
		cQuest.PlayBiteSound();
	}
}
