// Stand-in for the NGUI library: the base of the tweens, moving a factor from 0 to 1 over duration.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	/// <summary>
	/// NGUI's tweener also offers BounceIn and BounceOut, which this stub lacks.
	/// </summary>
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }

	public delegate void OnFinished(UITweener tween);

	public float duration = 1f;
	public Style style = Style.Once;
	public Method method = Method.Linear;
	public OnFinished onFinished;
	public GameObject eventReceiver;
	public string callWhenFinished;

	float factor;
	float direction = 1f;

	public void Play()
	{
		Play(true);
	}

	public void Play(bool forward)
	{
		direction = forward ? 1f : -1f;
		enabled = true;
	}

	// Back to the start of the current direction.
	public void Reset()
	{
		factor = direction > 0f ? 0f : 1f;
		Sample();
	}

	void Update()
	{
		// Steps by scaled Time.deltaTime only, whereas NGUI's tweener by default ignores the time
		// scale.
		factor += direction * (duration > 0f ? Time.deltaTime / duration : 1f);
		if (style == Style.Loop)
		{
			factor -= (float)Math.Floor(factor);
		}
		else if (style == Style.PingPong && (factor > 1f || factor < 0f))
		{
			factor = factor > 1f ? 2f - factor : -factor;
			direction = -direction;
		}
		if (style == Style.Once && (factor > 1f || factor < 0f))
		{
			factor = Math.Clamp(factor, 0f, 1f);
			Sample();
			enabled = false;
			if (onFinished != null) onFinished(this);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this);
			return;
		}
		Sample();
	}

	void Sample()
	{
		float f = Math.Clamp(factor, 0f, 1f);
		if (method == Method.EaseIn) f = 1f - (float)Math.Sin(0.5 * Math.PI * (1f - f));
		else if (method == Method.EaseOut) f = (float)Math.Sin(0.5 * Math.PI * f);
		else if (method == Method.EaseInOut) f -= (float)(Math.Sin(2 * Math.PI * f) / (2 * Math.PI));
		OnUpdate(f);
	}

	protected abstract void OnUpdate(float factor);
}
