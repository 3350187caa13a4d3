/*
 * On click, calls cSlot.HighlightComingSoon; it does not spin the reels.
 */
using UnityEngine;

public class eSpin : MonoBehaviour
{
	void OnClick()
	{
        cSlot.HighlightComingSoon();
    }
}
