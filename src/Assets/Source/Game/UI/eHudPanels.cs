using UnityEngine;

/// <summary>
/// On the HUD object: the back buttons of the lab and rewards panels (eLabBackClick, eRewardsBackClick)
/// send it which part to show or hide.
/// </summary>
public class eHudPanels : MonoBehaviour
{
	public GameObject lab;
	public GameObject rewards;

	void ShowHud(bool show)
	{
		NGUITools.SetActive(cHud.refs.hudLeftPanel.gameObject, show);
		NGUITools.SetActive(cHud.refs.hudRightPanel.gameObject, show);
	}

	void ShowLab(bool show)
	{
		NGUITools.SetActive(lab, show);
	}

	void ShowRewards(bool show)
	{
		NGUITools.SetActive(rewards, show);
	}
}
