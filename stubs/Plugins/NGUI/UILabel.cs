// Stand-in for NGUI: UILabel holds its text.
using UnityEngine;

public class UILabel : UIWidget
{
	public string text = "";
}
