/*
 * Holds a quest card's cell list, a fader, and two text panels (congrats and hint), each with its
 * labels.
 */
using UnityEngine;
using System.Collections.Generic;

public class pQuestCardReferences : MonoBehaviour {
	public List<GameObject> cellsList;
	public GameObject paintingFader;
	public GameObject congratsDescription;
	public UILabel congratsTitle;
	public UILabel congratsText;
	public GameObject hintDescription;
	public UILabel hintText;
}
