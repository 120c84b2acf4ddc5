// Stand-in for NGUI: UIWidget, the base of labels, sprites and textures; it holds colour and alpha.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	public void SetDimensions (int w, int h)
	{
	}

	public void MakePixelPerfect () { }
}
