/*
 * Stores an integer set in the Inspector on a GameObject, for other scripts to read.
 */
using UnityEngine;

public class pButtonIndex : MonoBehaviour
{
    public int index;
}
