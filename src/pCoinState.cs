/*
 * Holds per-coin flags, a renderer and two materials for other code to read and switch.
 */
using UnityEngine;

public class pCoinState : MonoBehaviour {
	public bool touchingMagnet;
	public bool playLongDropSound;
	public bool canPlaySound;
	
	public Renderer rendererRef;
	public Material redMaterial;
	public Material regularMaterial;
}
