/*
 * Holds a quest card's cell list, painting fader, congrats and hint panels, and two tutorial
 * arrows.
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
	public GameObject TutorialArrowQuestStep1;
	public GameObject TutorialArrowQuestStep2;
}
