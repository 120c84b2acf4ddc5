using UnityEngine;
using Utilities;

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
