using UnityEngine;

/// <summary>
/// The loading overlay of the app (AppstateHelper.LoadingUI); each screen hides it when it opens.
/// </summary>
public static class cLoadingView
{
	public static void Hide()
	{
		AppstateHelper app = cUI.appState;
		if (app == null)
			return;

		NGUITools.SetActive(app.LoadingUI, false);
	}
}
