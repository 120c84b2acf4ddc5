/*
 * Click handler that finds the options references by name, then hides the dialog group and its
 * blocker.
 */
using UnityEngine;

public class eStatsDialogOk : MonoBehaviour
{
	void OnClick ()
	{
		pUIOptionReferences refs = GameObject.Find ("UIOptionReferences").GetComponent<pUIOptionReferences> ();
		NGUITools.SetActive (refs.dialogGroup, false);
		NGUITools.SetActive (refs.dialogBlocker, false);
	}
}
