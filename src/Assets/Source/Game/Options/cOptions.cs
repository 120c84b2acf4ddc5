using UnityEngine;

/// <summary>
/// The options screen (pUIOptionReferences): sound, music, notifications and vibration, kept in cMasterPrefs,
/// and the stats, what's new and language dialogs. The flags are read from the first frame, before any OnOpen.
/// </summary>
public static class cOptions
{
	// the build's version, as in the economy bundle's name (eEconomyUpdate)
	const string version = "4.1.5";

	/// <summary>
	/// Null until OnOpen finds the screen. UpdateButtons and UpdateLabels then do nothing, but the
	/// dialog methods need it set.
	/// </summary>
	static pUIOptionReferences refs = null;

	public static bool isMusicOn
	{
		get { return cMasterPrefs.Instance.MusicOn; }
	}

	public static void Initialize()
	{
		// Forgets the references, so nothing touches the old screen until OnOpen runs again.
		refs = null;
	}

	public static void OnOpen(GameObject root)
	{
		// The references are looked for under root first, then anywhere in the scene by name.
		Transform holder = root.transform.FindChild("UIOptionReferences");
		GameObject holderObject = holder != null ? holder.gameObject : GameObject.Find("UIOptionReferences");
		refs = holderObject != null ? holderObject.GetComponent<pUIOptionReferences>() : null;
		if (refs == null)
			return;

		// Opening always starts with every dialog and the blocker hidden.
		NGUITools.SetActive(refs.dialogBlocker, false);
		NGUITools.SetActive(refs.dialogGroup, false);
		NGUITools.SetActive(refs.whatsNewDialogGroup, false);
		NGUITools.SetActive(refs.selectLanguageDialogueGroup, false);

		// Only one header and footer show: jungle for the JUNGLE table, ocean for any other id.
		bool jungle = cMasterPrefs.Instance.TableId == (int)gConstants.TableId.JUNGLE;
		NGUITools.SetActive(refs.oceanHeaderFooterParent, !jungle);
		NGUITools.SetActive(refs.jungleHeaderFooterParent, jungle);

		UpdateButtons();
		UpdateLabels();
	}

	#region Settings

	public static void SoundOn()
	{
		cMasterPrefs.Instance.AfxSoundOn = true;
		UpdateButtons();
	}

	public static void SoundOff()
	{
		cMasterPrefs.Instance.AfxSoundOn = false;
		UpdateButtons();
	}

	public static void MusicOn()
	{
		cMasterPrefs.Instance.MusicOn = true;
		UpdateButtons();
		cAudio.UpdateMusic();
	}

	public static void MusicOff()
	{
		cMasterPrefs.Instance.MusicOn = false;
		UpdateButtons();
		cAudio.UpdateMusic();
	}

	public static void NotificationsOn()
	{
		cMasterPrefs.Instance.NotificationsOn = true;
		UpdateButtons();
	}

	public static void NotificationsOff()
	{
		cMasterPrefs.Instance.NotificationsOn = false;
		UpdateButtons();
	}

	public static void ToggleVibration()
	{
		cMasterPrefs.Instance.VibrationOn = !cMasterPrefs.Instance.VibrationOn;
		UpdateButtons();
	}

	public static void Vibrate()
	{
		if (cMasterPrefs.Instance.VibrationOn)
		{
			Handheld.Vibrate();
		}
	}

	// each pair shows the button that switches to the other state; the red strip crosses out vibration when it is off
	static void UpdateButtons()
	{
		if (refs == null)
			return;

		cMasterPrefs prefs = cMasterPrefs.Instance;

		NGUITools.SetActive(refs.btnSoundOn, !prefs.AfxSoundOn);
		NGUITools.SetActive(refs.btnSoundOff, prefs.AfxSoundOn);
		NGUITools.SetActive(refs.btnMusicOn, !prefs.MusicOn);
		NGUITools.SetActive(refs.btnMusicOff, prefs.MusicOn);
		NGUITools.SetActive(refs.btnNotificationsOn, !prefs.NotificationsOn);
		NGUITools.SetActive(refs.btnNotifcationsOff, prefs.NotificationsOn);
		NGUITools.SetActive(refs.vibrationRedStrip, !prefs.VibrationOn);
	}

	#endregion

	#region Dialogs

	/// <summary>
	/// The dialog methods use refs without a null check, so OnOpen must have found the screen.
	/// </summary>
	public static void ShowSelectLanguageDialog()
	{
		ShowDialog(refs.selectLanguageDialogueGroup, true);
	}

	public static void CloseLanguageSelect()
	{
		ShowDialog(refs.selectLanguageDialogueGroup, false);
	}

	public static void ShowWhatsNewDialog()
	{
		ShowDialog(refs.whatsNewDialogGroup, true);
	}

	public static void CloseWhatsNewDialog()
	{
		ShowDialog(refs.whatsNewDialogGroup, false);
	}

	public static void ShowStatsDialog(mWelcomeBackDialogInfo info)
	{
		refs.level.text = info.level.ToString();
		refs.currentCoins.text = info.currentCoins.ToString();
		refs.xpToNextLevel.text = info.xpToNextLevel.ToString();
		refs.regenLimit.text = info.regenLimit.ToString();

		// offline regeneration: seconds per coin, shown as minutes and seconds
		int minutes = info.offlineRegenTime / 60;
		// Example: 135 gives 2 min 15 sec. A whole number of minutes, such as 120, hides the
		// seconds group.
		int seconds = info.offlineRegenTime % 60;
		refs.OfflineRegenLabel.text = cLocalization.Get("offlineRegen");
		refs.OfflineRegenMin.text = minutes + " " + cLocalization.Get("min");
		refs.OfflineRegenSec.text = seconds + " " + cLocalization.Get("sec");
		NGUITools.SetActive(refs.SecLabelGrp, seconds > 0);

		ShowDialog(refs.dialogGroup, true);
	}

	static void ShowDialog(GameObject group, bool show)
	{
		// The blocker follows the dialog, so closing any dialog also removes the blocker.
		NGUITools.SetActive(refs.dialogBlocker, show);
		NGUITools.SetActive(group, show);
	}

	#endregion

	#region Links

	public static void SendFeedback()
	{
		string subject = "Coin Party " + version + " feedback";
		// The store id comes from mmSDKDelegate. Subject and body are URI-escaped so that spaces
		// and & cannot break the mailto link.
		string body = "Level " + cMasterPrefs.Instance.Level + ", store " + mmSDKDelegate.getInstance().storeId();
		Application.OpenURL("mailto:?subject=" + System.Uri.EscapeDataString(subject)
			+ "&body=" + System.Uri.EscapeDataString(body));
	}

	// the help is the tutorial video, the only help page the game has
	public static void GotoHelp()
	{
		Application.OpenURL(gSimulation.tutorialVideoUrl);
	}

	#endregion

	// the texts of the screen in the current language (cLocalization)
	public static void UpdateLabels()
	{
		if (refs == null)
			return;

		// The localized version text is a format string with {0} for the version.
		refs.lblVersion.text = string.Format(cLocalization.Get("version"), version);
		refs.currentVersion.text = version;
	}
}
