// Stand-in for NGUI: UIDraggableCamera, the camera that drags a scrolled list.
using UnityEngine;

public class UIDraggableCamera : MonoBehaviour
{
}
