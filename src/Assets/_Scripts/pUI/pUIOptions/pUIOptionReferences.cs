/*
 * Holds inspector-assigned references for the options screen: on and off buttons for sound, music
 * and notifications, a vibration strip, version and what's-new dialogs, and player stat labels
 * including offline regen minutes and seconds. It also holds the language dialog, button
 * backgrounds, and ocean and jungle header and footer variants.
 */
using UnityEngine;

public class pUIOptionReferences : MonoBehaviour {
	//--------------------------------------------------------------------------
	// On off buttons
	public GameObject btnSoundOn;
	public GameObject btnSoundOff;
	public GameObject btnMusicOn;
	public GameObject btnMusicOff;
	public GameObject btnNotificationsOn;
	public GameObject btnNotifcationsOff;
	public GameObject vibrationRedStrip;
	//--------------------------------------------------------------------------
	// Text for version and current version
	public UILabel lblVersion;
	public GameObject dialogGroup;
	public GameObject whatsNewDialogGroup;
	public GameObject whatsNewDialogDetail;
	public UILabel currentVersion;
	//--------------------------------------------------------------------------
	// General dialog blocker
	public GameObject dialogBlocker;
	
	public UILabel level;
	public UILabel currentCoins;
	public UILabel xpToNextLevel;
	public UILabel regenLimit;
	public UILabel OfflineRegenMin;
	public UILabel OfflineRegenSec;
	public UILabel OfflineRegenLabel;
	public GameObject SecLabelGrp;
	
	public GameObject selectLanguageDialogueGroup;
	public UISprite feedbackBtnBg;
	public UISprite helpBtnBg;
	public UISprite whatsnewBtnBg;
	//--------------------------------------------------------------------------
	// Header and footer elements
	public GameObject oceanHeaderFooterParent;
	public GameObject jungleHeaderFooterParent;
	public GameObject backBtn;
	public Camera bgCamera;
	public UISprite menuGlowL;
	public UISprite menuGlowR;
}
