/*
 * Captures the world rotation once in Start, overwriting any serialized value, and also holds an
 * id, a color and a trigger flag.
 */
using UnityEngine;

public class pOriginalPrizeState : MonoBehaviour {

	public Quaternion originalRotation;
	public int id;
	public int color;
	public bool ignoreTrigger;
	
	void Start() {
		originalRotation = transform.rotation;
	}
}
