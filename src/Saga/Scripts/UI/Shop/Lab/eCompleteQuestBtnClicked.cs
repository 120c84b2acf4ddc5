/*
 * Opens the quest UI, first setting the coin lab as the return screen.
 */
using UnityEngine;

public class eCompleteQuestBtnClicked : MonoBehaviour
{
	void OnClick()
	{
		cUI.redirectOnCloseUI = cUI.UI.coinLab;
		cUI.SetUI(cUI.UI.quest);
	}
}
