/*
 * Opens the quest screen by calling cQuest.OnOpen when it starts.
 */
using UnityEngine;

public class eQuestSceneHelper : MonoBehaviour
{
	void Start()
	{
		cQuest.OnOpen();
	}
}
