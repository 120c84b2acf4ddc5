using UnityEngine;

public class eQuestIslandClick : MonoBehaviour
{
	void OnClick()
	{
		cQuest.IslandClicked(this);
	}
}
