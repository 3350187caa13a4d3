	/*
	 * Moves two bats across the screen in opposite directions with 10 second NGUI position tweens.
	 * Start places the left bat at y 250 and the right bat at y 350, then calls AnimationEnd,
	 * which sets up each bat's next pass.
	 */
	using UnityEngine;

public class eAnimateBats : MonoBehaviour
{
	private const float Y1 = 250.0f;
	private const float Y2 = 350.0f;
	private const float Xvalue = 500.0f;
	
	public GameObject leftBat;
	public GameObject rightBat;
	
	// Use this for initialization
	void Start ()
	{
		leftBat.transform.localPosition = new Vector3(0, Y1);
		rightBat.transform.localPosition = new Vector3(0 , Y2);
		AnimationEnd();
	}
	
	public void AnimationEnd()
	{
		// Swaps lanes. A bat at y 250 gets a pass along y 350, and a bat at any other y gets a
		// pass along 250, so the bats swap lanes. The left bat moves from x -500 to 500, the right
		// from 500 to -500.
		if(leftBat.transform.localPosition.y == Y1)
		{
			leftBat.GetComponent<TweenPosition>().from = new Vector3(-Xvalue, Y2, 0);
			leftBat.GetComponent<TweenPosition>().to = new Vector3(Xvalue, Y2, 0);
		}
		else
		{
			leftBat.GetComponent<TweenPosition>().from = new Vector3(-Xvalue, Y1, 0);
			leftBat.GetComponent<TweenPosition>().to = new Vector3(Xvalue, Y1, 0);
		}
		
		if(rightBat.transform.localPosition.y == Y1)
		{
			rightBat.GetComponent<TweenPosition>().from = new Vector3(Xvalue, Y2, 0);
			rightBat.GetComponent<TweenPosition>().to = new Vector3(-Xvalue, Y2, 0);
		}
		else{
			rightBat.GetComponent<TweenPosition>().from = new Vector3(Xvalue, Y1, 0);
			rightBat.GetComponent<TweenPosition>().to = new Vector3(-Xvalue, Y1, 0);
		}
		
		rightBat.GetComponent<TweenPosition>().duration = 10.0f;
		rightBat.GetComponent<TweenPosition>().Reset();		
		rightBat.GetComponent<TweenPosition>().Play(true);
		
		leftBat.GetComponent<TweenPosition>().duration = 10.0f;
		leftBat.GetComponent<TweenPosition>().Reset();		
		leftBat.GetComponent<TweenPosition>().Play(true);
	}
}
