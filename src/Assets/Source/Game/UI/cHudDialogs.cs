/*
 * Keeps the state of the dialogs over the table in static fields. Initialize looks up the scene's
 * references, hides every dialog and resets the flags, but it leaves the queue alone. ShowDialog
 * either opens a dialog at once through OpenDialog or adds it to a first-in, first-out queue, and
 * OpenQuedDlgIfAny takes the oldest one from that queue. Open shows a group together with the
 * shared blocker and sets dialogBusy. The close methods clear that flag and then call
 * cTable.OpenQuedDlgs. The purchase dialog and the waiter live on the shop scene or the app holder
 * instead of these references.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The dialogs over the table (pUIHudDialogReferences). Dialogs that come by themselves
/// (welcome back, level up, zombie...) wait in a queue while the table is busy.
/// The purchase dialog and the waiter work on every screen.
/// </summary>
public static class cHudDialogs
{
	/// <summary>
	/// Null when the scene has no holder; the public methods check it before they touch a dialog.
	/// </summary>
	public static pUIHudDialogReferences refs = null;

	/// <summary>
	/// The id dialog that is open now, or none; ShowDialog compares against it so it does not show
	/// the same id twice.
	/// </summary>
	public static mHudDialogs.DialogId currentDialogId = mHudDialogs.DialogId.none;
	/// <summary>
	/// While true, ShowDialog queues instead of opening. Open, the potion dialog and the menu set
	/// it; the close methods clear or recompute it.
	/// </summary>
	public static bool dialogBusy = false;
	/// <summary>
	/// Set only by ShowSpecialOfferDialog; cleared by HideSpecialOfferDialog and by Initialize.
	/// </summary>
	public static bool isOfferDialogBeingShown = false;

	// kept across scene loads
	static List<mHudDialogs.DialogId> queuedDialogs = new List<mHudDialogs.DialogId>();

	/// <summary>
	/// Runs on each scene load; refs is nulled first so that a scene without the holder does not
	/// keep the references of the scene before it.
	/// </summary>
	public static void Initialize()
	{
		refs = null;
		GameObject holder = GameObject.Find("UIHudDialogReferences");
		if (holder != null)
		{
			refs = holder.GetComponent<pUIHudDialogReferences>();
		}

		// the scene holds every dialog hidden
		if (refs != null)
		{
			// These groups have close methods of their own; HideDialogs below covers the groups
			// that Open and OpenDialog show.
			GameObject[] groups = {
				refs.menuDlgGroup, refs.instantKarmaDialogGroup, refs.instantKarmaDlgBlocker,
				refs.instantKarmaPowerLockedDialogGroup, refs.specialOfferDlgGroup, refs.scienceEventRewardDialog,
				refs.concertEventRewardDialog, refs.LeaderBoardDlgGroup, refs.dlgWXShareGroup
			};
			foreach (GameObject group in groups)
			{
				NGUITools.SetActive(group, false);
			}
			NGUITools.SetActive(refs.MenuRefs.userProfile, false);
			HideDialogs();
		}

		// The flags are reset even without refs, but the queue is not cleared, so dialogs that
		// were waiting survive into the new scene.
		currentDialogId = mHudDialogs.DialogId.none;
		dialogBusy = false;
		isOfferDialogBeingShown = false;
	}

	#region Queue

	// opens the dialog now if the table is free, otherwise queues it
	public static void ShowDialog(mHudDialogs.DialogId id)
	{
		// An id that is already open is neither reopened nor queued.
		if (currentDialogId == id)
			return;

		// Example: a level up during the tutorial or while a power-up runs is queued once, and
		// later duplicates of it are dropped.
		if (refs == null || dialogBusy || cUI.activeId != cUI.UI.mainMenu
			|| cTutorial.isTutorialMode || cHud.isPowerUpActive())
		{
			if (!queuedDialogs.Contains(id))
			{
				queuedDialogs.Add(id);
			}
			return;
		}

		OpenDialog(id);
	}

	/// <summary>
	/// Opens at most one dialog per call, the oldest. It does not wait for a running power-up the
	/// way ShowDialog does.
	/// </summary>
	public static void OpenQuedDlgIfAny()
	{
		if (refs == null || dialogBusy || cUI.activeId != cUI.UI.mainMenu || cTutorial.isTutorialMode)
			return;

		if (queuedDialogs.Count == 0)
			return;

		// The id is removed before it opens, so a dialog that is closed later is not opened a
		// second time.
		mHudDialogs.DialogId id = queuedDialogs[0];
		queuedDialogs.RemoveAt(0);
		OpenDialog(id);
	}

	/// <summary>
	/// Only removes a waiting id; a dialog that is already open stays open. Each id is queued once,
	/// so a single Remove clears it.
	/// </summary>
	public static void CancelDialogType(mHudDialogs.DialogId id)
	{
		queuedDialogs.Remove(id);
	}

	#endregion

	#region Dialogs with an id

	/// <summary>
	/// Fills the labels and then shows the group through Open. The potion and karma-power-locked
	/// cases bypass Open and return early.
	/// </summary>
	static void OpenDialog(mHudDialogs.DialogId id)
	{
		if (refs == null)
			return;

		GameObject group = null;
		switch (id)
		{
			case mHudDialogs.DialogId.welcomeBack:
				FillWelcomeBackDialog();
				group = refs.welcomeDialogGroup;
				break;
			case mHudDialogs.DialogId.levelUp:
				SetText(refs.lblLevel, cMasterPrefs.Instance.Level);
				SetText(refs.offlineRegen, cData.GetOfflineRegenRate());
				SetText(refs.regenMax, cData.GetRegenMax());
				group = refs.dlgLevelUpGroup;
				break;
			case mHudDialogs.DialogId.zombie:
				group = refs.dlgZombieGroup;
				break;
			case mHudDialogs.DialogId.needKarmaPotion:
				// with a blocker of its own
				NGUITools.SetActive(refs.needKarmaPotionDlgBlocker, true);
				NGUITools.SetActive(refs.needPotionDlgGroup, true);
				// Set here because this case skips Open. HideDialogs lists both its group and its
				// blocker, so CloseDialog closes it.
				dialogBusy = true;
				currentDialogId = id;
				return;
			case mHudDialogs.DialogId.exitGame:
				group = refs.exitGameDlgGroup;
				break;
			case mHudDialogs.DialogId.updateAvailable:
				group = refs.updateDialogGroup;
				break;
			case mHudDialogs.DialogId.hallofFameLogin:
				group = refs.hallOfFameLoginDlgGroup;
				break;
			case mHudDialogs.DialogId.fbRetrieve:
				group = refs.fbRetriveDlgGroup;
				break;
			case mHudDialogs.DialogId.karmaPowerLocked:
				// over the instant karma dialog, which stays open
				NGUITools.SetActive(refs.instantKarmaPowerLockedDialogGroup, true);
				// dialogBusy is left as the instant karma dialog set it. This group is closed only
				// by CloseKarmaPowerLockedDialog.
				currentDialogId = id;
				return;
		}

		Open(group);
		currentDialogId = id;
	}

	static void FillWelcomeBackDialog()
	{
		cMasterPrefs prefs = cMasterPrefs.Instance;
		SetText(refs.level, prefs.Level);
		SetText(refs.currentCoins, prefs.Coins);
		SetText(refs.xpToNextLevel, cData.GetXPToNextLevel());
		SetText(refs.regenLimit, cData.GetRegenMax());
		SetText(refs.bucksWelcomeBack, prefs.Dollars);
		SetText(refs.goldbarsWelcomeBack, prefs.GoldBars);

		// Example: 3 tokens shows spin_reward with the label "3"; 0 shows spin_no_reward instead.
		int spinTokens = gSimulation.dailySpinTokenAwardCount;
		NGUITools.SetActive(refs.spin_reward, spinTokens > 0);
		NGUITools.SetActive(refs.spin_no_reward, spinTokens <= 0);
		SetText(refs.spinCountLbl, spinTokens);
	}

	public static void ShowZombieDialog()
	{
		ShowDialog(mHudDialogs.DialogId.zombie);
	}

	public static void showNeedPotionDialog()
	{
		// Goes past the queue and the busy check, so it opens even over another dialog.
		OpenDialog(mHudDialogs.DialogId.needKarmaPotion);
	}

	public static void ShowExitGameDialog()
	{
		// Goes past the queue and the busy check as well.
		OpenDialog(mHudDialogs.DialogId.exitGame);
	}

	public static void CloseKarmaPowerLockedDialog()
	{
		if (refs != null)
		{
			NGUITools.SetActive(refs.instantKarmaPowerLockedDialogGroup, false);
		}
		currentDialogId = mHudDialogs.DialogId.none;
	}

	// hides every dialog that Open shows
	public static void CloseDialog()
	{
		HideDialogs();

		currentDialogId = mHudDialogs.DialogId.none;
		// the instant-karma dialog may still be open behind
		dialogBusy = refs != null && refs.instantKarmaDialogGroup.activeSelf;

		// Called last, once currentDialogId and dialogBusy describe the closed state.
		cTable.OpenQuedDlgs();
	}

	static void HideDialogs()
	{
		if (refs != null)
		{
			GameObject[] groups = {
				refs.welcomeDialogGroup, refs.dlgLevelUpGroup, refs.dlgZombieGroup, refs.needPotionDlgGroup,
				refs.needKarmaPotionDlgBlocker, refs.exitGameDlgGroup, refs.updateDialogGroup,
				refs.hallOfFameLoginDlgGroup, refs.fbRetriveDlgGroup, refs.dlgNeedCoinsGroup,
				refs.internetAvailableDlgGroup, refs.changeUpcomingPrizeDlg, refs.specialSaleOffer,
				refs.bumperSaleOffer, refs.EventSaleOffer, refs.dialogBlocker
			};
			foreach (GameObject group in groups)
			{
				NGUITools.SetActive(group, false);
			}
		}
	}

	#endregion

	#region Dialogs without an id

	/// <summary>
	/// These dialogs have no id, so ShowDialog cannot see them as open. Open still sets dialogBusy,
	/// which holds back queued dialogs until CloseDialog hides them.
	/// </summary>
	public static void ShowNeedCoinsDialog()
	{
		if (refs != null)
			Open(refs.dlgNeedCoinsGroup);
	}

	public static void ShowInternetRequiredDlg()
	{
		if (refs != null)
			Open(refs.internetAvailableDlgGroup);
	}

	public static void ShowChangeUpcomingDialog()
	{
		if (refs != null)
			Open(refs.changeUpcomingPrizeDlg);
	}

	public static void ShowBumberSaleOfferDialog()
	{
		if (refs != null)
			Open(refs.bumperSaleOffer);
	}

	public static void ShowSpecialSaleOfferDialog()
	{
		if (refs != null)
			Open(refs.specialSaleOffer);
	}

	public static void ShowEventSaleOfferDialog()
	{
		if (refs != null)
			Open(refs.EventSaleOffer);
	}

	/// <summary>
	/// This group is not in HideDialogs; only HideSpecialOfferDialog closes it.
	/// </summary>
	public static void ShowSpecialOfferDialog()
	{
		if (refs == null)
			return;

		Open(refs.specialOfferDlgGroup);
		isOfferDialogBeingShown = true;
	}

	public static void HideSpecialOfferDialog()
	{
		isOfferDialogBeingShown = false;
		if (refs != null)
		{
			NGUITools.SetActive(refs.specialOfferDlgGroup, false);
			NGUITools.SetActive(refs.dialogBlocker, false);
			// Runs after hiding so that the next Open shows the dialog at full size.
			Unfold(refs.specialOfferDlgGroup);
		}
		// Cleared outright, unlike in CloseDialog, which checks the instant karma dialog first.
		dialogBusy = false;

		cTable.OpenQuedDlgs();
	}

	public static void ShowEventRewardsCollectDialog()
	{
		if (refs == null)
			return;

		// Only this exact tag picks the concert dialog; any other tag picks the science dialog.
		if (cEventsManager.eventPrefabTag == "concertEventTag")
			Open(refs.concertEventRewardDialog);
		else
			Open(refs.scienceEventRewardDialog);
	}

	public static void HideEventRewardsCollectDialog()
	{
		if (refs != null)
		{
			NGUITools.SetActive(refs.scienceEventRewardDialog, false);
			NGUITools.SetActive(refs.concertEventRewardDialog, false);
			NGUITools.SetActive(refs.dialogBlocker, false);
		}
		dialogBusy = false;

		cTable.OpenQuedDlgs();
	}

	public static void CloseInstantKarmaDialog()
	{
		if (refs != null)
		{
			NGUITools.SetActive(refs.instantKarmaDialogGroup, false);
			NGUITools.SetActive(refs.instantKarmaDlgBlocker, false);
			Unfold(refs.instantKarmaDialogGroup);
		}
		dialogBusy = false;

		cTable.OpenQuedDlgs();
	}

	public static void UpdateKarmaDlgBuyBtn()
	{
		if (refs == null)
			return;

		int count = cMasterPrefs.Instance.InstantKarmaCount;
		SetText(refs.instantKarmaCount, count);
		// Example: with 0 potions the buy button shows and the count hides; with 2, the count
		// shows "2" and the button hides.
		NGUITools.SetActive(refs.instantKarmaBuyBtn, count <= 0);
		NGUITools.SetActive(refs.instantKarmaDlgCount, count > 0);
	}

	/// <summary>
	/// Callers check refs first. The shared blocker goes up with the group, so every Open must be
	/// undone by a close that hides dialogBlocker.
	/// </summary>
	static void Open(GameObject group)
	{
		NGUITools.SetActive(refs.dialogBlocker, true);
		NGUITools.SetActive(group, true);
		dialogBusy = true;
	}

	// the close buttons fold their dialog to (1,0,1) before it hides; unfold it for the next time
	static void Unfold(GameObject group)
	{
		group.transform.localScale = Vector3.one;
	}

	static void SetText(UILabel label, int value)
	{
		label.text = value.ToString();
	}

	#endregion

	#region Purchase dialog and waiter

	// the shop scene's dialog while the shop is open, the app's own otherwise
	public static void ShowNetworkDialog()
	{
		ShowPurchaseDialog(true, false);
	}

	public static void ShowEnableIOSPaymentsDialog()
	{
		ShowPurchaseDialog(false, true);
	}

	static void ShowPurchaseDialog(bool internet, bool settings)
	{
		// While the shop scene is loaded its dialog wins; otherwise the app holder's dialog is
		// used, with its Google login text hidden.
		if (cShop.refs != null)
		{
			SetPurchaseDialog(cShop.refs.dlgGroup, cShop.refs.txtError, cShop.refs.txtInternet, cShop.refs.txtSettings,
				true, false, internet, settings);
		}
		else if (cUI.appState != null)
		{
			AppstateHelper app = cUI.appState;
			NGUITools.SetActive(app.purchaseTxtLoginGoogle, false);
			SetPurchaseDialog(app.purchaseDlgGroup, app.purchaseTxtError, app.purchaseTxtInternet, app.purchaseTxtSettings,
				true, false, internet, settings);
		}
	}

	// hides the dialog and puts its texts back: the error text on, the others off
	public static void ClosePurchaseDialog()
	{
		if (cShop.refs != null)
		{
			// Both dialogs are reset when present, not only one, so neither keeps the internet or
			// settings text for its next use.
			SetPurchaseDialog(cShop.refs.dlgGroup, cShop.refs.txtError, cShop.refs.txtInternet, cShop.refs.txtSettings,
				false, true, false, false);
		}

		AppstateHelper app = cUI.appState;
		if (app != null)
		{
			NGUITools.SetActive(app.purchaseTxtLoginGoogle, false);
			SetPurchaseDialog(app.purchaseDlgGroup, app.purchaseTxtError, app.purchaseTxtInternet, app.purchaseTxtSettings,
				false, true, false, false);
		}
	}

	static void SetPurchaseDialog(GameObject group, GameObject txtError, GameObject txtInternet, GameObject txtSettings,
		bool show, bool error, bool internet, bool settings)
	{
		// The texts are set before the group's visibility, so the dialog appears already showing
		// the right text.
		NGUITools.SetActive(txtError, error);
		NGUITools.SetActive(txtInternet, internet);
		NGUITools.SetActive(txtSettings, settings);
		NGUITools.SetActive(group, show);
	}

	public static void EnableWaiter()
	{
		SetWaiter(true);
	}

	public static void DisableWaiter()
	{
		SetWaiter(false);
	}

	/// <summary>
	/// The waiter is the app holder's shop blocker; without an app holder this does nothing.
	/// </summary>
	static void SetWaiter(bool on)
	{
		AppstateHelper app = cUI.appState;
		if (app != null)
		{
			NGUITools.SetActive(app.shopDlgBlocker, on);
		}
	}

	#endregion
}
