// Stand-in for the NGUI library: eases an object onto a target position, slowing as it nears it.
using System;
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;
	/// <summary>
	/// ignoreTimeScale is never read here; NGUI's SpringPosition then steps by unscaled time
	/// instead.
	/// </summary>
	public bool ignoreTimeScale;
	public bool worldSpace;

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 pos = worldSpace ? transform.position : transform.localPosition;
		Vector3 d = target - pos;
		pos = pos + d * (1f - (float)Math.Exp(-strength * Time.deltaTime));
		d = target - pos;
		if (d.x * d.x + d.y * d.y + d.z * d.z < 0.000001f)
		{
			pos = target;
			enabled = false;
		}
		if (worldSpace) transform.position = pos;
		else transform.localPosition = pos;
	}
}
