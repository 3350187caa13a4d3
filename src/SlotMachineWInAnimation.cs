/*
 * Plays the slot machine's win effect with NGUI tweens on the assigned objects. Enabling the
 * component restarts the win sprite's scale tween, and other code calls ShowWinLabel,
 * PlayWinRotation and ShowBoxes. PlayWinRotation chains two coroutines: after 0.4 s the rotation
 * stops and the alpha tween plays, then after 0.2 s more the alpha is set back to 1 and the
 * position tween plays. resetStates hides the label, boxes and shine and puts the sprite back at
 * (0, 80, 0) with no rotation.
 */
using UnityEngine;
using System.Collections;

public class SlotMachineWInAnimation : MonoBehaviour
{
	public GameObject winSprite;
	public GameObject boxes;
	public GameObject label;
	public GameObject winShine;
	public UISprite winBoxLeft;
	public UISprite winBoxRight;
	
	void OnEnable()
	{
		winSprite.SetActive(true);
		winSprite.GetComponent<TweenScale>().Reset();
		winSprite.GetComponent<TweenScale>().Play(true);
	}
	
	public void ShowWinLabel()
	{
		NGUITools.SetActive(label, true);
		NGUITools.SetActive(winShine, true);
		// The star animation starts 0.3 s after the label and shine appear; Invoke finds the
		// method by its name, so renaming PlayDelayedStarAnim breaks this without a compile error.
		Invoke("PlayDelayedStarAnim", 0.3f);
	}
	
	void PlayDelayedStarAnim()
	{
		cSlot.PlayStarAnim();
	}
	
	public void PlayWinRotation()
	{
		winSprite.GetComponent<TweenRotation>().Reset();		
        winSprite.GetComponent<TweenRotation>().Play(true);
		StartCoroutine("UpdateAlpha");
	}
	
	public void ShowBoxes()
	{
		NGUITools.SetActive(boxes, true);
		winBoxLeft.GetComponent<TweenAlpha>().Reset();
		winBoxLeft.GetComponent<TweenAlpha>().Play(true);
		winBoxRight.GetComponent<TweenAlpha>().Reset();
		winBoxRight.GetComponent<TweenAlpha>().Play(true);
	}
	
	IEnumerator UpdateAlpha()
	{
		yield return new WaitForSeconds(0.4f);
		winSprite.GetComponent<TweenRotation>().Play(false);
		// The tween is switched off and the rotation zeroed so the sprite is upright before it
		// fades.
		winSprite.GetComponent<TweenRotation>().enabled = false;
		
		winSprite.transform.localRotation = Quaternion.identity;
		
		winSprite.GetComponent<TweenAlpha>().Play(true);
		StartCoroutine("UpdatePosition");
	}
	
	IEnumerator UpdatePosition()
	{
		yield return new WaitForSeconds(0.2f);
		winSprite.GetComponent<TweenAlpha>().Play(false);
		winSprite.GetComponent<TweenAlpha>().enabled = false;
		
		winSprite.GetComponent<UISprite>().alpha = 1.0f;
		
		winSprite.GetComponent<TweenPosition>().Play(true);
	}
	
	public void resetStates()
    {
        NGUITools.SetActive(label, false);
        NGUITools.SetActive(boxes, false);
        NGUITools.SetActive(winShine, false);
        
		winSprite.transform.localPosition = new Vector3(0, 80, 0);
        winSprite.transform.localRotation = Quaternion.identity;
    }
}
