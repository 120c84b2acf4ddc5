// Stand-in for NGUI: UIPanel, the container that draws its widgets.
using UnityEngine;

/// <summary>
/// Empty here: no clipping or alpha, unlike NGUI's UIPanel.
/// </summary>
public class UIPanel : MonoBehaviour
{
}
