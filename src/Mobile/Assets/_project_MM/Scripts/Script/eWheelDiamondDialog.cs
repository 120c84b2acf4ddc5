/*
 * Hides the wheel's diamond dialog on an okay click.
 */
using UnityEngine;

public class eWheelDiamondDialog : MonoBehaviour
{
	public void OkayClick ()
	{	
		cWheel.HideDiamondDialog();
	}
}
