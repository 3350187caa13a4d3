/*
 * Animates one slot machine reel. While it spins, symbol sprites scroll down and wrap back to the
 * top; when it stops, they snap into place around cSlot's chosen prize and the reel bounces.
 * StartSpin sets the speed and duration. FixedUpdate moves the symbols, and when the time runs out
 * it calls AdjustStopPosition, which lays out the prize and starts PlayStoppingJerk's bounce.
 * GiveReward runs after the bounce. The reel strip and prize slot used come from the object's tag,
 * Reel1 to Reel3.
 */
using UnityEngine;
using System.Collections;

public class eRotateReel : MonoBehaviour
{
	private const int positionDiffrence = 1800;
	private const int prizePosDiffrence = 90;
	private const float jerkTime = 0.5f;
	private int speed;
	private float startTime;
	private bool IsSpining;
	
	public GameObject WinningPrize;
	private bool isWrapped;
	
	private float spinSpeed;
	private float spinTime;
	
	public GameObject reelRotatingSound;
	private GameObject sound;
	private Vector3 stopPos = Vector3.zero;
	
	private bool playStopJerk;
	private float jerkSpeed = 4.0f;
	private float jerkStartTime;
	
	/// <summary>
	/// Strip index of the sprite assigned most recently; UpdateSprite moves it forward.
	/// </summary>
	private int lastSpriteIndex = 3;
	
	public GameObject[] reelObjects;
	
	int reelIndex;
	string[] myReel;
	
	void Start()
	{
		// Only the tag's last character is parsed, so the tag must end in a digit: Reel3 gives 3,
		// then 2 after the decrement.
		reelIndex = int.Parse(gameObject.tag.Substring(gameObject.tag.Length-1));
		reelIndex--;
	}
	
	string[] GetReel(int value)
	{
		return cSlot.reelsList[value];
	}
	
	public void SetStartSprites()
	{
		// rand is 0 to 14 and each object takes the next strip entry, so with five objects the
		// highest index is 18, and lastSpriteIndex ends at rand plus the last object index.
		int rand = Random.Range(0, 15);
		
		for(int value = 0; value < reelObjects.Length; value++)
		{
			reelObjects[value].GetComponent<UISprite>().spriteName = cSlot.reelsList[reelIndex][rand+value];
			reelObjects[value].GetComponent<UISprite>().MakePixelPerfect();
			lastSpriteIndex = rand+value;
		}
	}
	
	public void StartSpin(float speed, float time)
	{
		startTime = Time.time;
		IsSpining = true;
		
		spinSpeed = speed;
		spinTime = time;
	}
	
	void PlayStoppingJerk()
	{
		if(cMasterPrefs.Instance.AfxSoundOn)
		{
			cAudio.PlaySound(cAudio.Sound.stopSpinSlot);
        }
        playStopJerk = true;
		jerkStartTime = Time.time;
	}
	
	void FixedUpdate()
	{
		if(IsSpining)
		{
			// Once spinTime seconds have passed, spinning stops and the symbols snap to the prize
			// layout.
			if(Time.fixedTime - startTime >= spinTime)
			{
				IsSpining = false;
				AdjustStopPosition();
			}
			else
			{
                for(int value = 0; value < reelObjects.Length; value++)
				{
					// A symbol at y -170 or lower goes back to the top at y 255 and gets the next
					// strip sprite, so the symbols loop.
					if(reelObjects[value].transform.localPosition.y <= -170)
					{
						reelObjects[value].transform.localPosition = new Vector3(reelObjects[value].transform.localPosition.x, 255);
						UpdateSprite(reelObjects[value].GetComponent<UISprite>());
					}
					// Each step moves the symbol down a fixed 10 units, then Translate adds a
					// further drop scaled by spinSpeed.
					reelObjects[value].transform.localPosition = new Vector3(reelObjects[value].transform.localPosition.x, reelObjects[value].transform.localPosition.y - 10, reelObjects[value].transform.localPosition.z);
					reelObjects[value].transform.Translate(-1 * Vector3.up * Time.fixedDeltaTime * spinSpeed);
				}
			}
		}
		// The stop bounce lasts 0.5 s: the whole reel moves down for the first 0.25 s and back up
		// for the rest, then GiveReward starts.
		if (playStopJerk)
        {
            if (Time.time - jerkStartTime <= jerkTime)
            {
                if (Time.time - jerkStartTime <= (jerkTime / 2.0f))
                {
                    gameObject.transform.Translate(-1 * Vector3.up * Time.deltaTime * jerkSpeed);
                }
                else
                {
                    gameObject.transform.Translate(1 * Vector3.up * Time.deltaTime * jerkSpeed);
                }
            }
            else
            {
				playStopJerk = false;
				StartCoroutine("GiveReward");
            }
        }
	}

	void UpdateSprite(UISprite sp)
	{
		// The strip index wraps after 19: from 18 it goes to 19, and from 19 back to 0.
		if(lastSpriteIndex >= 19)
		{
			lastSpriteIndex = 0;
			
			sp.spriteName = cSlot.reelsList[reelIndex][0];
		}
		else
		{
			lastSpriteIndex ++;
			
			sp.spriteName = cSlot.reelsList[reelIndex][lastSpriteIndex];
		}
		
		sp.MakePixelPerfect();
	}
	
	void AdjustStopPosition()
	{
		int value = 0;
	
		// Picks the symbol whose tag matches this reel's prize slot. With no match, value stays 0;
		// with several matches, the last one wins.
		for(int v = 0; v < reelObjects.Length; v ++)
		{
			if(gameObject.tag == "Reel1")
			{
				if(cSlot.prizeSlot1.tag == reelObjects[v].tag)
				{
					value = v;
				}
			}
			else if(gameObject.tag == "Reel2")
			{
				if(cSlot.prizeSlot2.tag == reelObjects[v].tag)
				{
					value = v;
				}
			}
			else if(gameObject.tag == "Reel3")
			{
				if(cSlot.prizeSlot3.tag == reelObjects[v].tag)
				{
					value = v;
				}
			}
		}
		
		// Prize goes to y 0, the one before it to -85, the next three to 85, 170, 255, wrapping
		// after index 4 (assumes five objects). Value 3: 3→0, 2→-85, 4→85, 0→170, 1→255.
		reelObjects[value].transform.localPosition = Vector3.zero;
		
		if(value == 0)
		{
			reelObjects[4].transform.localPosition = new Vector3(0, -85, 0);
		}
		else
		{
			reelObjects[value-1].transform.localPosition = new Vector3(0, -85, 0);
		}
		
		int currentValue = value;
		
		for(int v = 0; v < 3; v++)
		{
			int indexToPlace = currentValue+1;
			
			currentValue++;
			
			if(currentValue > 4)
			{
				indexToPlace = 0;
				currentValue = 0;
			}
			
			reelObjects[indexToPlace].transform.localPosition = new Vector3(0, 85+(v*85), 0);
			
		}
		
		PlayStoppingJerk();
	}
	
	IEnumerator GiveReward()
	{
		playStopJerk = false;
		
        // Only the Reel3 object switches off the rolling sound and, after a further 0.5 s, asks
        // cSlot for the spin reward, so the reward is asked for once and not once per reel.
        if (gameObject.tag == "Reel3")
        {
            NGUITools.SetActive(cAudio.references.ReelRolling, false);
		}
		yield return new WaitForSeconds(0.5f);
        if (gameObject.tag == "Reel3")
        {
			cSlot.GiveSpinReward();            
        }
	}
}
