/*
 * Fills the player editor from saved values when its scene object wakes.
 */
using UnityEngine;

public class ePlayerEditorSceneHelper : MonoBehaviour
{
	void Awake()
	{
		cPlayerEditor.OnOpen(gameObject);
	}
}
