// Stand-in for NGUI: UIButton, a pressable widget (the player sends OnClick in its place).
using UnityEngine;

/// <summary>
/// Empty here: NGUI's UIButton tints on hover and press and has an onClick list.
/// </summary>
public class UIButton : MonoBehaviour
{
}
