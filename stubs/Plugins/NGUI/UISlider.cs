// Stand-in for NGUI: UISlider, a progress bar.
using UnityEngine;

/// <summary>
/// Empty here, with no value, unlike NGUI's UISlider.
/// </summary>
public class UISlider : MonoBehaviour
{
}
