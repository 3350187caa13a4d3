/*
 * Makes the parent object blink by flipping its active state every 0.2 seconds, timed from when
 * this component is enabled.
 */
using UnityEngine;

public class eAnimateBoxes : MonoBehaviour
{
	private float startTime;
	public GameObject parent;

	void OnEnable()
    {
        startTime = Time.time;
    }
	
	void Update()
	{
		if(Time.time - startTime >= 0.2f)
		{
			startTime = Time.time;
			NGUITools.SetActive(parent, !parent.activeSelf);
		}
	}
}
