/*
 * Gathers the options screen's button actions as public methods, each forwarding one click to
 * cOptions, cUI, the SDK delegate or an external URL. None keeps state, so they can be called in
 * any order. The sound, music and notification pairs call separate on and off methods, while
 * vibration uses a single toggle.
 */
using UnityEngine;

public class eOptionButtons : MonoBehaviour
{
	public void MusicOffClick ()
	{
		cOptions.MusicOff ();
	}

	public void MusicOnClick ()
	{
		cOptions.MusicOn ();
	}

	public void SoundOnClick ()
	{
		cOptions.SoundOn ();
	}

	public void SoundOffClick ()
	{
		cOptions.SoundOff ();
	}

	public void NotificationOffClick ()
	{
		cOptions.NotificationsOff ();
	}

	public void NotificationOnClick ()
	{
		cOptions.NotificationsOn ();
	}

	public void VibrationClick ()
	{
		cOptions.ToggleVibration ();
	}
	public void WhatsNewClick ()
	{
		cOptions.ShowWhatsNewDialog ();
	}

	public void WhatsNewCloseClick ()
	{
		cOptions.CloseWhatsNewDialog ();
	}

	public void FeedBackClick ()
	{
		cOptions.SendFeedback ();
	}

	public void TutorialClick ()
	{
		// Opens gSimulation.tutorialVideoUrl through Application.OpenURL, outside the game UI.
		Application.OpenURL (gSimulation.tutorialVideoUrl);
	}

	/// <summary>
	/// Leaves the options screen by switching the UI back to the main menu.
	/// </summary>
	public void CloseUIClick ()
	{
		cUI.SetUI (cUI.UI.mainMenu);
	}

	public void SelectLanguageClick ()
	{
		cOptions.ShowSelectLanguageDialog ();
	}

	/// <summary>
	/// Shows the exchanged view.
	/// </summary>
	public void ShowExchangedView ()
	{
		Debug.Log (" show exchange view");
		
		mmSDKDelegate.getInstance ().ShowExchangeView ();
	}
}
