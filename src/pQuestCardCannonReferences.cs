/*
 * Holds a serialized list of cell GameObjects for other code to read.
 */
using UnityEngine;
using System.Collections.Generic;

public class pQuestCardCannonReferences : MonoBehaviour {
	public List<GameObject> cellsList;
	
	void Start() {

	}
}
