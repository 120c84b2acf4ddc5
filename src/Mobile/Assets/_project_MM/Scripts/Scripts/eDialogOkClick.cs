using UnityEngine;

/// <summary>
/// <para>This script handles the OK button</para>
/// <para>of the wheel prize dialog</para>
/// </summary>
public class eDialogOkClick : MonoBehaviour
{
	/// <summary>
	/// Click event handler
	/// </summary>
	void OnClick ()
	{
		// OK button handler that closes the wheel prize dialog.
		cWheel.PrizeDialogClosed();
	}
}
