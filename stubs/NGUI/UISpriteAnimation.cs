// Stand-in for the NGUI library: a sprite animation, with no frames to show, plays for a second.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	float left;

	public bool isPlaying { get { return left > 0f; } }

	// Plays the animation from its first frame.
	public void Reset()
	{
		left = 1f;
	}

	void Update()
	{
		if (left > 0f) left -= Time.deltaTime;
	}
}
