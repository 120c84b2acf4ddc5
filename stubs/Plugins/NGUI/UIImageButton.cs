// Stand-in for NGUI: UIImageButton, a button that swaps sprites (the player sends OnClick in its place).
using UnityEngine;

/// <summary>
/// Empty here: no normalSprite or hoverSprite swap, unlike NGUI's UIImageButton.
/// </summary>
public class UIImageButton : MonoBehaviour
{
}
