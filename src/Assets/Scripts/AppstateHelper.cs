using UnityEngine;

/// <summary>
///  Handle the Application Unity events.
///  Primarily involves pausing and restarting the game.
///  This is mutable.
/// </summary>
public class AppstateHelper : MonoBehaviour
{

    // the last time something was "Ticked"
    private float lastTickStamp;

    public GameObject LoadingUI;
    public GameObject ui3DLight;

    #region Data which is Global for this Component
    public GameObject uiLabNotification;   // in game dialogs
    public GameObject purchaseDlgGroup;   // gets shop UI element in Back button handling       
    public GameObject purchaseTxtError;   // allows to restore text to original state in case when customer 
    public GameObject purchaseTxtInternet;  //  changes its for 'Congratulations' or 'Network CONNECTION FAILED!'
    public GameObject purchaseTxtSettings;
    public GameObject purchaseTxtLoginGoogle;
    public GameObject shopDlgBlocker;   // Block the coin shop panel
    public GameObject freeShopDlgBlocker;   // Block the free coin shop panel
    public GameObject FreeShopAdsNotAvailableDlgGrp; // Ads not available message
    public GameObject crashDialogue;   // in game crash dialoge used when crash happense
    public UILabel crashLabel;// label to get thw report crash title


    public GameObject UITutorialPanel;
    #endregion

    /// <summary>
    /// While set, Update and FixedUpdate skip all ticking and back-button handling.
    /// </summary>
    public static bool gameCrshed = false;

    private static bool created = false;

    /// <summary>
    /// DontDestroyOnLoad keeps this object across scene loads, so the pause, quit and tick handlers
    /// keep running. The log callback sends every Unity log message to cCrashController.
    /// </summary>
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        Application.RegisterLogCallback(cCrashController.HandleLog);
    }
    /// <summary>
    /// On pause, awakeCalled is cleared. A resume then runs GameResumed here, unless an Awake sets
    /// the flag again before the resume arrives.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            cAppManager.awakeCalled = false;
            GamePaused();
        }

        else
        {
            //When the game is paused immediately trigger Awake then this method.
            //This flag is to stop the Resume called on that time.
            //We've manager the resume in awake->init->initialized
            if (cAppManager.awakeCalled)
            {
                return;
            }

            GameResumed();
        }
    }

    /// <summary>
    /// Does nothing until cAppManager.dataLoaded is set. A pause during loading creates no
    /// notifications and ends no analytics play area.
    /// </summary>
    public static void GamePaused()
    {
        if (!cAppManager.dataLoaded) return;
        cAnalyticsInterface.PlayAreaEnd();
        cNotifications.CreateNotifications();
        cAppManager.GamePaused();
    }

    /// <summary>
    /// Mirror of GamePaused: PlayAreaStart here pairs with PlayAreaEnd on pause. It is also gated
    /// on dataLoaded.
    /// </summary>
    private static void GameResumed()
    {
        if (!cAppManager.dataLoaded) return;
        cAnalyticsInterface.PlayAreaStart();
        cNotifications.ProcessNotifications();
        cData.SetWelcomeBackDialogInfo();
    }

    // Update is called once per frame
    void Update()
    {

        if (!cAppManager.dataLoaded || gameCrshed) return;

        // Check for a tick to trigger actions that require a tick while the app is running
        if (Time.time - lastTickStamp > 1)
        {
            // The stamp is reset to Time.time rather than advanced by one. Ticks therefore run at
            // most once per second of scaled game time, and a long frame drops missed ticks
            // instead of catching up. With the stamp starting at 0, the first tick fires once
            // Time.time passes 1.
            lastTickStamp = Time.time;
            cCoinLab.Tick();
            cBanker.TickRegenCounter();
            cData.ResetPrizeCoinLimit();
            cLeaderboards.Tick();
        }

        // Escape is the Android back key in Unity. It is ignored entirely in tutorial mode.
        if (Input.GetKeyDown(KeyCode.Escape) && cTutorial.isTutorialMode == false)
        {
            HandleBackbutton();
        }
    }

    /// <summary>
    /// Physics-step ticks, gated the same way as Update.
    /// </summary>
    void FixedUpdate()
    {
        if (!cAppManager.dataLoaded || gameCrshed) return;
        // Firework tick
        cFireworks.TickFireWorks();
        // Prize ball ticks
        cSpawner.TickSpawns();
    }

    /// <summary>
    /// Order matters: an open menu wins first, then a spinning wheel swallows the press, then the
    /// active UI screen decides.
    /// </summary>
    void HandleBackbutton()
    {

        if (gSimulation.isMenuOpened)
        {
            cMainMenu.HideUserProfile();
            cMainMenu.CloseMenuDialog();
            return;
        }

        // Check modes to handle back button
        // Each case should handle back execpt for back transitions (as occurs in credits advertisement back button)

        // Special cases : Do direct backbutton actions based on the special case

        if (cWheel.spinOn) return;

        // Table
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            // On the main menu, SDK disable-exit support hands exit to the SDK, and only when the
            // SDK also supports exit. Otherwise the game's own exit dialog is used.
            if (mmSDKDelegate.getInstance().isSupportDsiableExit())
            {
                if (mmSDKDelegate.getInstance().isSupportExit())
                {
                    mmSDKDelegate.getInstance().exit();
                }
            }
            else
            {
                // While a dialog is busy, back closes only the exit dialog or the special offer.
                // Any other busy dialog swallows the press.
                if (cHudDialogs.dialogBusy == true)
                {
                    if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.exitGame)
                    {
                        cHudDialogs.CloseDialog();

                    }
                    // In case of special offer dialog
                    else if (cHudDialogs.isOfferDialogBeingShown)
                    {
                        cHudDialogs.HideSpecialOfferDialog();
                    }
                    else
                    {
                        // if the hud dialog is really busy we do nothing.  
                    }

                    return;
                }

                // A dialog id with no busy flag is treated as out of sync. Back is ignored rather
                // than opening an exit dialog over it.
                if (cHudDialogs.currentDialogId != mHudDialogs.DialogId.none)
                {
                    // If the exit game dialog is actually off (even though dialog busy is false) and we're on the main menu,               
                    // that dialog must be out of sync
                    return;
                }

                cHudDialogs.ShowExitGameDialog();
            }
        }
        // Quest
        else if (cUI.activeId == cUI.UI.quest)
        {
            cQuest.OnClose();
            cUI.SetUI(cUI.UI.mainMenu);
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
        }

        // Shop
        else if (cUI.activeId == cUI.UI.shop)
        {
            // A free shop reached by redirect returns to the main menu. Otherwise only the free
            // shop panel is hidden and the shop stays.
            if (cShop.isFreeShopOpen)
            {
                if (cShop.isFreeShopRedirect)
                    cUI.SetUI(cUI.UI.mainMenu);
                else
                    cShop.HideFreeShopUI();
            }
            else
            {
                // An open purchase-mode panel is closed first, keeping the shop screen.
                if (eSwitchPurchaseMode.getInstance().refs.activeSelf == true)
                {
                    eSwitchPurchaseMode.SetActive(false);
                }
                else
                {
                    cUI.SetUI(cUI.UI.mainMenu);
                }
            }

            // Runs for every shop branch: the purchase dialog is closed and the dialog id reset.
            cHudDialogs.ClosePurchaseDialog();
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
        }
        //
        else if (cUI.activeId == cUI.UI.questCard)
        {
            cQuestCard.CloseCardGoBackToQuest(true);

        }

        // prizeCabinet
        // coinLab
        // grandWheel
        else if (cUI.activeId == cUI.UI.prizeCabinet
                 || cUI.activeId == cUI.UI.coinLab
                 || cUI.activeId == cUI.UI.grandWheel
                 || cUI.activeId == cUI.UI.options)
        {
            cUI.SetUI(cUI.UI.mainMenu);
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
        }

        //slot
        else if (cUI.activeId == cUI.UI.slotMachine && cSlot.isSpinning == false)
        {
            // Back does nothing on the slot machine while it is spinning.
            Debug.LogError(cHudDialogs.currentDialogId);
            cSlot.OnClose();
            cUI.SetUI(cUI.UI.mainMenu);
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
        }

        // leaderboard -> do not have a dialog so nothing happens

    }

    /// <summary>
    /// Mirrors pause: notifications are created before GameQuit, and both are skipped before data
    /// has loaded.
    /// </summary>
    public void OnApplicationQuit()
    {
        if (cAppManager.dataLoaded == false) return;
        cNotifications.CreateNotifications();
        cAppManager.GameQuit();
    } 

}
