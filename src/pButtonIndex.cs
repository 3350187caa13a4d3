/*
 * Stores one public integer on a GameObject; this class neither sets it nor checks its range.
 */
using UnityEngine;

public class pButtonIndex : MonoBehaviour {
	public int index;
}
