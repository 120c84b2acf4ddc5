/*
 * Checks the options scene opened from the table with eOptionsClick. It covers the layout, the
 * sound, music, notification and vibration toggles, the language choice, the stats and what's-new
 * dialogs, and the links to mail, the video and the KTPlay redemption view. Tests assert on
 * pUIOptionReferences objects, saved PlayerPrefs and cMasterPrefs values, and Log output. A toggle
 * is switched off by its own component and switched back on through an eOptionButtons handler
 * named in the command. Taps on buttons that are absent or hidden are logged rather than acted on,
 * and several tests assert those messages.
 */
using UnityEngine;
using Xunit;

public class OptionsTests
{
	[Fact]
	public void O1_OptionsOpenFromTheMenuAndLayThemselvesOut()
	{
		// The second tap comes after the scene has changed and is logged as absent. The layout
		// then shows sound on, with its off button visible, and no dialog open.
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5", "click eOptionsClick");
		Assert.Contains("no eOptionsClick here", Game.Log());
		string shown = Game.Show();
		Assert.Contains("scene: Options", shown);
		Assert.Contains("screen: options", shown);
		Assert.Contains("label lblVersion: Version 4.1.5", shown);
		pUIOptionReferences refs = Game.Find<pUIOptionReferences>();
		Assert.True(refs.btnSoundOff.activeSelf);
		Assert.False(refs.btnSoundOn.activeSelf);
		Assert.False(refs.dialogGroup.activeSelf);
		eMiddlerWidgets widgets = Game.Find<eMiddlerWidgets>();
		Assert.True(widgets.Notch_Middle.activeSelf);
		Assert.True(widgets.Btn_Package.activeSelf);
		Assert.False(widgets.viewMoreGames.activeSelf);
	}

	[Fact]
	public void O1_OptionsRefusedWhileAPowerUpRuns()
	{
		Game.Start("wait 2");
		// With the power-up flag set directly on cTable, the options tap leaves the player on
		// Main.
		cTable.coinQuakeEgyptOn = true;
		Game.Run("click eOptionsClick", "wait 0.5");
		Assert.Contains("scene: Main", Game.Show());
	}

	[Fact]
	public void O2_SoundOffSwapsTheButtonAndIsSaved()
	{
		// The sound-on button is hidden while sound is on. Turning sound off stores 0 under
		// AfxSoundOn, read here with a default of 1.
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5", "click eSoundOn", "click eSoundOff");
		Assert.Contains("eSoundOn is hidden: no tap", Game.Log());
		pUIOptionReferences refs = Game.Find<pUIOptionReferences>();
		Assert.True(refs.btnSoundOn.activeSelf);
		Assert.False(refs.btnSoundOff.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("AfxSoundOn", 1));
		Game.Run("click eOptionButtons@btnSoundOn SoundOnClick");
		Assert.True(cMasterPrefs.Instance.AfxSoundOn);
		Assert.True(refs.btnSoundOff.activeSelf);
	}

	[Fact]
	public void O3_MusicOffStopsTheMusic()
	{
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5");
		pAudioReferences audio = Game.Find<pAudioReferences>();
		Assert.True(audio.BGMusicOcean.isPlaying);
		// Music off stops the ocean background music, and the on-handler starts it again.
		Game.Run("click eMusicOff");
		Assert.False(audio.BGMusicOcean.isPlaying);
		Assert.True(Game.Find<pUIOptionReferences>().btnMusicOn.activeSelf);
		Game.Run("click eOptionButtons@btnMusicOn MusicOnClick");
		Assert.True(audio.BGMusicOcean.isPlaying);
	}

	[Fact]
	public void O4_NotificationsOffSwapsTheButtonAndIsSaved()
	{
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5", "click eNotificationsOff");
		Assert.False(cMasterPrefs.Instance.NotificationsOn);
		Assert.True(Game.Find<pUIOptionReferences>().btnNotificationsOn.activeSelf);
		Game.Run("click eOptionButtons@btnNotificationsOn NotificationOnClick");
		Assert.True(cMasterPrefs.Instance.NotificationsOn);
	}

	[Fact]
	public void O5_VibrationToggleShowsTheStripAndStopsVibrating()
	{
		// With vibration off, cOptions.Vibrate logs nothing; after the toggle it logs
		// Handheld.Vibrate again.
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5", "click eVibration");
		Assert.True(Game.Find<pUIOptionReferences>().vibrationRedStrip.activeSelf);
		Game.Log();
		cOptions.Vibrate();
		Assert.DoesNotContain("Handheld.Vibrate", Game.Log());
		Game.Run("click eOptionButtons@VibrationBtn VibrationClick");
		cOptions.Vibrate();
		Assert.Contains("Handheld.Vibrate", Game.Log());
	}

	[Fact]
	public void O6_PickingALanguageClosesTheDialogAndRewritesTheTexts()
	{
		// The language button is hidden until the select dialog opens. Picking LanguageZh closes
		// the dialog, rewrites the version label and stores 1 under Language.
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5", "click eSelectLanguage@LanguageZh", "click eLanguageSelectClick");
		Assert.Contains("eSelectLanguage@LanguageZh is hidden: no tap", Game.Log());
		pUIOptionReferences refs = Game.Find<pUIOptionReferences>();
		Assert.True(refs.selectLanguageDialogueGroup.activeSelf);
		Game.Run("click eSelectLanguage@LanguageZh");
		Assert.False(refs.selectLanguageDialogueGroup.activeSelf);
		Assert.Contains("label lblVersion: 版本 4.1.5", Game.Show());
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
	}

	[Fact]
	public void O2_O6_SettingsAreKeptOverASecondStart()
	{
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5", "click eSoundOff", "click eMusicOff", "click eNotificationsOff", "click eVibration",
			"click eLanguageSelectClick", "click eSelectLanguage@LanguageZh");
		// Restart keeps the save, so each setting from the first run is shown again.
		Game.Restart("wait 2", "click eOptionsClick", "wait 0.5");
		pUIOptionReferences refs = Game.Find<pUIOptionReferences>();
		Assert.True(refs.btnSoundOn.activeSelf);
		Assert.True(refs.btnMusicOn.activeSelf);
		Assert.False(Game.Find<pAudioReferences>().BGMusicOcean.isPlaying);
		Assert.True(refs.btnNotificationsOn.activeSelf);
		Assert.True(refs.vibrationRedStrip.activeSelf);
		Assert.Contains("label lblVersion: 版本 4.1.5", Game.Show());
	}

	[Fact]
	public void O7_StatsDialogShowsThePlayerAndOkClosesIt()
	{
		// The stats OK tap is logged as absent on the table, and as hidden in options until
		// eStatsTapped opens the dialog. OK then closes both the dialog and its blocker.
		Game.Start("wait 2", "click eStatsDialogOk", "click eOptionsClick", "wait 0.5", "click eStatsDialogOk", "click eStatsTapped");
		string log = Game.Log();
		Assert.Contains("no eStatsDialogOk here", log);
		Assert.Contains("eStatsDialogOk is hidden: no tap", log);
		string shown = Game.Show();
		Assert.Contains("label level: 1", shown);
		Assert.Contains("label currentCoins: 100", shown);
		Assert.DoesNotContain("label OfflineRegenSec", shown);
		pUIOptionReferences refs = Game.Find<pUIOptionReferences>();
		Assert.True(refs.dialogGroup.activeSelf);
		Game.Run("click eStatsDialogOk");
		Assert.False(refs.dialogGroup.activeSelf);
		Assert.False(refs.dialogBlocker.activeSelf);
	}

	[Fact]
	public void O8_WhatsNewOpensAndCloses()
	{
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5", "click eOptionButtons@Btn_Whats_New WhatsNewClick");
		pUIOptionReferences refs = Game.Find<pUIOptionReferences>();
		Assert.True(refs.whatsNewDialogGroup.activeSelf);
		Game.Run("click eOptionButtons@WhatsNewClose WhatsNewCloseClick");
		Assert.False(refs.whatsNewDialogGroup.activeSelf);
	}

	[Fact]
	public void O9_FeedbackOpensAMail()
	{
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5");
		Game.Log();
		Game.Run("click eFeedback");
		Assert.Contains("OpenURL: mailto:?subject=Coin%20Party", Game.Log());
	}

	[Fact]
	public void O10_O11_HelpAndTutorialOpenTheVideo()
	{
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5");
		Game.Log();
		Game.Run("click eHelpTapped", "click eOptionButtons@TutorialBtn TutorialClick");
		string url = "OpenURL: " + gSimulation.tutorialVideoUrl + "\n";
		// Both buttons open the same video URL, so the log must be exactly that line twice and
		// nothing else.
		Assert.Equal(url + url, Game.Log());
	}

	[Fact]
	public void O12_ExchangeCodeShowsTheSdkView()
	{
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5");
		Game.Log();
		Game.Run("click eOptionButtons@Btn_Package ShowExchangedView", "back", "wait 0.5");
		// The redemption view appears, and back dismisses it, leaving the options screen.
		Assert.Contains("KTPlay redemption view shown\nKTPlay : event=OnAppear\nKTPlay view dismissed\n", Game.Log());
		Assert.Contains("screen: options", Game.Show());
	}

	[Fact]
	public void O13_CloseGoesBackToTheTable()
	{
		Game.Start("wait 2", "click eOptionsClick", "wait 0.5", "click eOptionsClose", "wait 0.5");
		string shown = Game.Show();
		Assert.Contains("scene: Main", shown);
		Assert.Contains("screen: mainMenu", shown);
	}
}
