/*
 * Tells cCoinLab that its dialog was closed when clicked.
 */
using UnityEngine;

public class eDialogClosed : MonoBehaviour
{
	void OnClick()
	{
		cCoinLab.DialogClosed();
	}
}
