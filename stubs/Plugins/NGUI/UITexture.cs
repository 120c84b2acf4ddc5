// Stand-in for NGUI: UITexture holds the texture it shows.
using UnityEngine;

public class UITexture : UIWidget
{
	public Texture mainTexture;
}
