// Stand-in for the NGUI library: widgets keep their text, sprite name, colour and alpha; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f);
	public float alpha = 1f;

	// Sizes the widget to its sprite; with no atlas there is nothing to size.
	public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UIFilledSprite : UISprite { }
