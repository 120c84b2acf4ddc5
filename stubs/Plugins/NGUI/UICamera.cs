// Stand-in for NGUI: UICamera, the event camera (the player sends OnClick in its place).
using UnityEngine;

public class UICamera : MonoBehaviour
{
}
