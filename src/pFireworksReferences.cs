/*
 * Groups nine firework objects as three colours for each of the three settings its comments name:
 * ocean, quest and slot. It only holds references.
 */
using UnityEngine;

public class pFireworksReferences : MonoBehaviour {
	//ocean
	public GameObject purpleFireworks;
	public GameObject redFireworks;
	public GameObject yellowFireworks;
	//quest
	public GameObject purpleFireworksQuest;
	public GameObject redFireworksQuest;
	public GameObject yellowFireworksQuest;
	//slot
	public GameObject purpleFireworksSlot;
	public GameObject redFireworksSlot;
	public GameObject yellowFireworksSlot;
}
