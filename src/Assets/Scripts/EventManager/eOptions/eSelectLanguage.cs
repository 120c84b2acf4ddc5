/*
 * Closes the language picker, then applies this component's language id.
 */
using UnityEngine;

public class eSelectLanguage : MonoBehaviour
{
	public string id;

	void OnClick ()
	{
		cOptions.CloseLanguageSelect ();
		cLocalization.SetNewLanguage (id);
	}
}
