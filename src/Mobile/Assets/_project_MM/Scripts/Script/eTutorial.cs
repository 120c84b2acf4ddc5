/*
 * Advances the tutorial when this object is clicked.
 */
using UnityEngine;

public class eTutorial : MonoBehaviour
{
	public void OnClick ()
	{
		cTutorial.ContinueTutorial();
	}
}
