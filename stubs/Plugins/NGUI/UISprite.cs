// Stand-in for NGUI: UISprite holds its sprite name and fill amount.
using UnityEngine;

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}
