/*
 * Click handler that opens the language selection dialog; its Start is empty.
 */
using UnityEngine;

public class eLanguageSelectClick : MonoBehaviour
{
	void Start ()
	{
	
	}

	void OnClick ()
	{
		cOptions.ShowSelectLanguageDialog ();
	}
}
