/*
 * Drives an immediate-mode GUI test screen for the KTPlay SDK wrappers. Start registers callbacks
 * and sends a few requests straight away, and after that OnGUI redraws whichever screen the
 * integer menuState selects. Menu screens fill the shared text fields tf01 to tf06 with prompt
 * text and switch menuState. Form screens let the user edit those fields and, when a commit button
 * is clicked, check numeric fields with IsInt or IsLong before parsing them and calling the SDK.
 * Asynchronous answers arrive as strings in onKTPlay, onAccountManager, onFriendShip,
 * onLeaderboard and onInterstitialState, which each parse the string, switch on the event kind and
 * write a readable summary through KTInfoWindow.Info, while tagging calls return a bool that the
 * form shows at once.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// As a MonoBehaviour it acts only when attached to a scene object. Unity calls Start once before
/// the first frame and OnGUI for each GUI event after that. The SDK calls back into the handler
/// methods that Start and the forms pass along with this.
/// </summary>
public class KTPlayTest : MonoBehaviour {
	/// <summary>
	/// Selects the screen OnGUI draws. 0 is the main menu and the thousands pick a section: 1000
	/// KTPlay, 2000 data API, 3000, 4000, 5000 and 6000 tagging. The low digits pick a form inside
	/// a section, and each form's Return button writes back its section value. A value with no case
	/// in OnGUI draws nothing, and the field starts at 0 because int fields default to zero.
	/// </summary>
	private int menuState;
	
	/// <summary>
	/// Text buffers shared by the form screens. A menu button writes prompt text into them before
	/// switching menuState, and each form's GUI.TextField calls read and write them on every OnGUI
	/// call. Edits therefore persist until another menu button overwrites them, and a field that a
	/// menu button does not set keeps whatever the last screen left in it.
	/// </summary>
	private string tf01;
	private string tf02;
	private string tf03;
	private string tf04;
	private string tf05;
	private string tf06;

    /// <summary>
    /// Counts OnGUI calls made on the KTPlay or Specifical screen while isCountDismiss is set.
    /// Unity can call OnGUI several times per frame, once per GUI event, so this counts calls, not
    /// frames. It is reset to 0 whenever the main menu draws and when the timed dismissal fires.
    /// </summary>
    private int dismissTimes;
    /// <summary>
    /// Arms the show-then-dismiss sequence. The Dismiss button on the KTPlay screen and the
    /// IsKTPlayViewShowing button on the Specifical screen set it. It is cleared when the dismissal
    /// fires or on any call that draws the main menu.
    /// </summary>
    private bool isCountDismiss;

	// Use this for initialization
	void Start () {
		//1.init KTPlay
		KTPlay.SetViewDidAppearCallback(this, onKTPlay);
		// Each of the eight callbacks registered in Start is routed to the same onKTPlay handler,
		// which tells them apart by the event value it parses from the callback string.
		KTPlay.SetViewDidDisappearCallback(this, onKTPlay);
		KTPlay.SetDidDispatchRewardsCallback(this, onKTPlay);
		KTPlay.SetActivityStatusChangedCallback(this, onKTPlay);
		KTPlay.SetAvailabilityChangedCallback(this, onKTPlay);
		KTPlay.SetDeepLinkCallback(this, onKTPlay);
        // Sound start and stop are the only events that onKTPlay also writes to the Unity console
        // with Debug.Log. The profile, login-status and friend-request calls that follow in Start
        // reuse the handlers the forms use, so their results reach the info window as soon as the
        // scene starts.
        KTPlay.SetOnSoundStartCallback(this, onKTPlay);
        KTPlay.SetOnSoundStopCallback(this, onKTPlay);

		
		//2.UserProfile
		KTAccountManager.UserProfile("10213403", this, onAccountManager);
				
		//3.LoginStatusChange
		KTAccountManager.SetLoginStatusChange(this, onAccountManager);
		
		//4.SendFriendRequests
		KTFriendship.SendFriendRequests("20609440,20547104,20082777", this, onFriendShip);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Runs once per GUI event (layout, repaint, input). GUI.Button returns true only on the input
	/// event where the click lands, so each screen method must be safe to run many times per frame.
	/// </summary>
	void OnGUI () {
		// Dispatches on menuState only. A screen method that changes menuState during a call still
		// finishes drawing its own screen, and the new screen appears from the next OnGUI call.
		switch (menuState)
		{
		case 0:
			onMenuMain ();
			break;
		case 1000:
			onMenuKTPlay ();
			break;
		case 2000:
			onMenuDataAPI ();
			break;
		case 2010:
			onMenuDataAPIUserProfile ();
			break;
		case 2020:
			onMenuDataAPIReportScore ();
			break;
		case 2030:
			onMenuDataAPIFriendLeaderboard ();
			break;
		case 2040:
			onMenuDataAPIGameLeaderboard ();
			break;
		case 2035:
			onMenuDataAPILastFriendLeaderboard ();
			break;
		case 2045:
			onMenuDataAPILastGameLeaderboard ();
			break;
		case 2050:
			onMenuDataAPIFriendList ();
			break;
		case 2051:
			onMenuDataAPILoginWithGameUser ();
			break;
		case 2052:
			onMenuDataAPISetNickName ();
			break;
		case 2060:
			onMenuDataAPIAddFriend ();
			break;
		case 2070:
			onMenuDataAPISetScreenshotRotation ();
			break;
		case 2090:
			onMenuDataAPISetNotificationEnabled ();
			break;
		case 2091:
			onMenuDataAPIShareImageToKT ();
			break;
		case 3000:
			onMenuSpecifical ();
			break;
		case 4000:
			onMenuInterstital ();
			break;
		case 5000:
			onMenuGroupChat ();
			break;
        case 6000:
            onMenuTagging();
            break;
        case 6001:
            onMenuChargeRequest();
            break;
        case 6002:
            onMenuChargeSuccess();
            break;
        case 6003:
            onMenuStageStart();
            break;
        case 6004:
            onMenuStagePass();
            break;
        case 6005:
            onMenuStageFailed();
            break;
        case 6006:
            onMenuLevelUp();
            break;
        case 6007:
            onMenuSetUserProfile();
            break;
        case 6008:
            // onMenuEvent serves two states: 6008 passes false and sends a text value, and 6009
            // passes true and sends an integer value.
            onMenuEvent(false);
            break;
        case 6009:
            onMenuEvent(true);
            break;
		}
	}
	
	/// <summary>
	/// Draws the six section buttons. Because it runs on every OnGUI call while menuState is 0, it
	/// also clears the dismiss counter and flag, so a timed sequence left armed on another screen
	/// stops once the user returns here.
	/// </summary>
	void onMenuMain ()
	{
        dismissTimes = 0;
        isCountDismiss = false;

		// Layout used by each screen method below. Rows are a twentieth of the screen high and
		// half its width, and they start a quarter of the way in, which centres them. Row n starts
		// at gapY + n * (buttonGap + buttonHeight). On a 1080-pixel-high screen buttonHeight is 54
		// and the gap and top margin are 18, so row 0 starts at y 18 and row 3 at 18 + 3 * 72 =
		// 234. Integer division truncates, so a 1000-pixel screen gives 50 and 16.
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "KTPlay")) {
			menuState = 1000;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), "DataAPI")) {
			menuState = 2000;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Specifical")) {
			menuState = 3000;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "Interstital Notice")) {
            // The interstitial and group-chat forms show a single field, so these two buttons fill
            // only tf01. The other sections fill their fields in their own menu methods.
            tf01 = "Input point";
			menuState = 4000;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "Group Chat")) {
			tf01 = "Input Group Id";
			menuState = 5000;
		}
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*5, buttonWidth, buttonHeight), "KTTagging")) {
            menuState = 6000;
        }
	}	

    /// <summary>
    /// Draws the KTPlay view controls and drives the timed show/dismiss sequence. The counter
    /// advances before any button is read, so the call on which Dismiss is clicked does not count
    /// itself.
    /// </summary>
    void onMenuKTPlay () {	
        if (isCountDismiss) {
            dismissTimes++;
        }
		
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 0;
		}
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), "Show")) {
            // Show is requested only when the SDK reports itself enabled and its view is not
            // already up, so repeated clicks do not stack calls on an open view.
            if (KTPlay.IsEnabled() && !KTPlay.IsShowing()) {
                KTPlay.Show();
            }
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Dismiss")) {
            // Only arms the sequence. The checks below do the showing and dismissing over later
            // OnGUI calls, and clicking again while armed does not restart the count.
            isCountDismiss = true;
        }
        
        // Once the counter passes 50 with the view hidden, the view is shown. Once it passes 100
        // with the view showing, the view is dismissed and the sequence ends. Armed with the view
        // closed, the view opens on the 51st counted call and closes on the 101st. Armed with the
        // view already open, the view simply closes on the 101st. If the SDK reports itself
        // disabled, neither branch fires and the counter keeps climbing until the main menu resets
        // it.
        if (isCountDismiss) {
            if (KTPlay.IsEnabled() && !KTPlay.IsShowing()) {
                if (dismissTimes > 50) {
                    KTPlay.Show();
                }
            }
            if(KTPlay.IsEnabled() && KTPlay.IsShowing()) {
                if (dismissTimes > 100) {
                    dismissTimes = 0;
                    KTPlay.Dismiss();
                    isCountDismiss = false;
                }
            }
        }     

		// With no user signed in, this opens the SDK's login view, and the outcome comes back
		// through onAccountManager's login-view case. With a user signed in, it prints that
		// account's fields instead of opening anything.
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "ShowLoginView")) {
			if (!KTAccountManager.IsLoggedIn())
			{
				KTAccountManager.ShowLoginView(true, this, onAccountManager);
			}
			else
			{
				KTUser currentUser = KTAccountManager.CurrentAccount();
				string user = "[------Unity------]currentUser:" + 
					currentUser.userId + "  headerUrl:" + currentUser.headerUrl + 
					"   nickname:" + currentUser.nickname + "   gender:" + currentUser.gender +
					"   score:" + currentUser.score + "  rank:" + currentUser.rank +
					"   snsUserId:" + currentUser.snsUserId + "    loginType:" + currentUser.loginType +
					" gameUserId:" + currentUser.gameUserId + "   tag:" + currentUser.scoreTag +
					"   originScore:" + currentUser.originScore;
				KTInfoWindow.Info(user);
			}
		}
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "ShowRequestFriendView")) {
			KTFriendship.ShowFriendRequestsView();
		}
        // Unlike ShowLoginView, this does nothing at all when no user is logged in, so a click
        // with no visible message means nobody is signed in.
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*5, buttonWidth, buttonHeight), "currentUser")) {
            if (KTAccountManager.IsLoggedIn())
            {
                KTUser currentUser = KTAccountManager.CurrentAccount();
                string user = "[------Unity------]currentUser:" +
                    currentUser.userId + "  headerUrl:" + currentUser.headerUrl +
                    "   nickname:" + currentUser.nickname + "   gender:" + currentUser.gender +
                    "   score:" + currentUser.score + "  rank:" + currentUser.rank +
                    "   snsUserId:" + currentUser.snsUserId + "    loginType:" + currentUser.loginType +
                    " gameUserId:" + currentUser.gameUserId + "   tag:" + currentUser.scoreTag +
                    "   originScore:" + currentUser.originScore;
                KTInfoWindow.Info(user);
            }
		}
		// Opening the redemption view depends only on KTPlay.IsEnabled, not on a logged-in user.
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*6, buttonWidth, buttonHeight), "ShowRedemptionView")) {
			if (KTPlay.IsEnabled()) {
				KTPlay.ShowRedemptionView();
			}
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*7, buttonWidth, buttonHeight), "ShareImageToKT")) {
			// The image and video shares use fixed file names under
			// Application.persistentDataPath, the app's writable data folder. Nothing in this
			// class writes those files.
			string imagePath = Application.persistentDataPath + "/pic_share.png";
			if (KTPlay.IsEnabled()) {
				KTPlay.ShareImageToKT(imagePath,"This is my unity picture!");
			}
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*8, buttonWidth, buttonHeight), "ShareScreenshotToKT")) {
			if (KTPlay.IsEnabled()) {
				KTPlay.ShareScreenshotToKT("ShareScreenshotToKT Title", "This is my unity screenshot picture!");
			}
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*9, buttonWidth, buttonHeight), "ShareVideoToKT")) {
			string videoPath = Application.persistentDataPath + "/video_share.mp4";
			if (KTPlay.IsEnabled()) {
				KTPlay.ShareVideoToKT(videoPath, "This is my unity video!");
			}
		}
		// Uses the three-argument ShareVideoToKT with string.Empty in the path slot, where the
		// ShareVideoToKT button above passes a file path and a single text.
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*10, buttonWidth, buttonHeight), "ShareAlbumVideoToKT")) {
			if (KTPlay.IsEnabled()) {
				KTPlay.ShareVideoToKT(string.Empty, "ShareVideoToKT Title", "This is my unity album!");
			}
		}
	}
	
	/// <summary>
	/// Sends tf01 exactly as typed. The Start call shows that the SDK takes several ids as one
	/// comma-separated string, so the field can hold one id or a list. The answer is handled in
	/// onFriendShip.
	/// </summary>
	void onMenuDataAPIAddFriend () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Commit AddFriend")) {
			KTFriendship.SendFriendRequests(tf01, this, onFriendShip);
		}
	}
	
	/// <summary>
	/// Takes no input. The list arrives in onFriendShip's friend-list case, one info line per user.
	/// </summary>
	void onMenuDataAPIFriendList () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), "Commit FriendList")) {
			KTFriendship.FriendList(this, onFriendShip);
		}
	}
	
	/// <summary>
	/// tf01 is sent unchecked as the game user id, including its prompt text if the user never
	/// edits it. The outcome is shown by onAccountManager's login-with-game-user case, which stays
	/// silent when no user comes back.
	/// </summary>
	void onMenuDataAPILoginWithGameUser () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Commit LoginWithGameUser")) {
			KTAccountManager.loginWithGameUser(tf01, this, onAccountManager);
		}
	}
	
	/// <summary>
	/// Sends tf01 unchecked as the new nickname. onAccountManager shows the updated user, or a "no
	/// user" note when the callback carries none.
	/// </summary>
	void onMenuDataAPISetNickName () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Commit SetNickName")) {
			KTAccountManager.setNickname(tf01, this, onAccountManager);
		}
	}
		
	/// <summary>
	/// As filled in by onMenuDataAPI, tf01 is the leaderboard id, tf02 the start index and tf03 the
	/// count. The answer arrives in onLeaderboard's friends case.
	/// </summary>
	void onMenuDataAPIFriendLeaderboard () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), tf03);
		// GUI.Button must stay first in this condition. The && operator evaluates left to right
		// and stops at the first false, so if the IsInt checks came first, a field still holding
		// "StartIndex" would keep the button from being drawn at all. As written, the button
		// always draws, a click with a non-numeric index or count sends nothing, and int.Parse
		// only ever sees text that has already parsed.
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "Commit FriendLeaderboard") && IsInt(tf02) && IsInt(tf03)) {
			KTPlayLeaderboard.FriendsLeaderboard(tf01, int.Parse(tf02), int.Parse(tf03), this, onLeaderboard);
		}
	}
	
	/// <summary>
	/// Same three-field form and checks as the friend leaderboard, sent to GlobalLeaderboard and
	/// reported in onLeaderboard's global case.
	/// </summary>
	void onMenuDataAPIGameLeaderboard () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), tf03);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "Commit GameLeaderboard") && IsInt(tf02) && IsInt(tf03)) {
			KTPlayLeaderboard.GlobalLeaderboard(tf01, int.Parse(tf02), int.Parse(tf03), this, onLeaderboard);
		}
	}
	
	/// <summary>
	/// Same form again for LastFriendsLeaderboard. The result lands in the separate
	/// lastFriendLeaderboardPaginator field of the callback.
	/// </summary>
	void onMenuDataAPILastFriendLeaderboard () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), tf03);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "Commit LastFriendLeaderboard") && IsInt(tf02) && IsInt(tf03)) {
			KTPlayLeaderboard.LastFriendsLeaderboard(tf01, int.Parse(tf02), int.Parse(tf03), this, onLeaderboard);
		}
	}
	
	/// <summary>
	/// Same form for LastGlobalLeaderboard, reported through lastGlobalLeaderboardPaginator in
	/// onLeaderboard.
	/// </summary>
	void onMenuDataAPILastGameLeaderboard () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), tf03);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "Commit LastGameLeaderboard") && IsInt(tf02) && IsInt(tf03)) {
			KTPlayLeaderboard.LastGlobalLeaderboard(tf01, int.Parse(tf02), int.Parse(tf03), this, onLeaderboard);
		}
	}
	
	/// <summary>
	/// Looks up whatever user id is typed in tf01, the same request Start makes for a fixed id. A
	/// successful answer prints the user's fields plus the echoed userId, and a null user prints
	/// nothing.
	/// </summary>
	void onMenuDataAPIUserProfile () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Commit UserProfile")) {
			KTAccountManager.UserProfile(tf01, this, onAccountManager);
		}
	}
	
	/// <summary>
	/// The field order differs from the leaderboard forms: tf01 is the score, tf02 the leaderboard
	/// id and tf03 the tag.
	/// </summary>
	void onMenuDataAPIReportScore () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
		tf03 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), tf03);
		// Only the score is checked, as a long, so 9999999999 is accepted although it would not
		// fit an int. The id and tag go through as typed, prompt text included if left unchanged.
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "Commit ReportScore") && IsLong(tf01)) {
			KTPlayLeaderboard.ReportScore(long.Parse(tf01), tf02, tf03, this, onLeaderboard);
		}
	}
	
	void onMenuDataAPISetScreenshotRotation () {
	}

	void onMenuDataAPISetNotificationEnabled () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 2000;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Commit SetNotificationEnabled")) {
			// Any "1" anywhere in the text enables notifications. "1" and "10" give true, "0" and
			// an empty field give false, and the prompt "0 or 1" itself gives true if committed
			// unchanged.
			bool enb = tf01.Contains("1") ? true : false;
			KTPlay.SetNotificationEnabled (enb);
		}
	}
	
	void onMenuDataAPIShareImageToKT () {
	}

	/// <summary>
	/// Each button fills tf01 to tf03 for its form and switches to it. One-field forms clear tf02
	/// and tf03, so leaderboard prompts from an earlier visit do not remain in the shared buffers.
	/// </summary>
	void onMenuDataAPI () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;

		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 0;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), "[FriendShip]Add Friend")) {
			tf01 = "Input userId";
            tf02 = string.Empty;
            tf03 = string.Empty;
			
			menuState = 2060;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "[FriendShip]FriendList")) {
            // The friend list form has no fields, so all three buffers are cleared.
            tf01 = string.Empty;
            tf02 = string.Empty;
            tf03 = string.Empty;
			
			menuState = 2050;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "[AccountManager]Login With Game User")) {
            tf01 = "Input userId";
            tf02 = string.Empty;
            tf03 = string.Empty;
			
			menuState = 2051;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "[AccountManager]Set Nick Name")) {
            tf01 = "Input nickname";
            tf02 = string.Empty;
            tf03 = string.Empty;
			
			menuState = 2052;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*5, buttonWidth, buttonHeight), "[AccountManager]UserProfile")) {
			tf01 = "Input userId";
            tf02 = string.Empty;
            tf03 = string.Empty;
			
			menuState = 2010;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*6, buttonWidth, buttonHeight), "[Leaderboard]FriendLeaderboard")) {
			// The prompts here are also what int.Parse would see, so "StartIndex" and "Count" must
			// be replaced by numbers before the commit sends anything.
			tf01 = "Input leaderboardID";
			tf02 = "StartIndex";
			tf03 = "Count";
			
			menuState = 2030;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*7, buttonWidth, buttonHeight), "[Leaderboard]GlobalLeaderboard")) {
			tf01 = "Input leaderboardID";
			tf02 = "StartIndex";
			tf03 = "Count";
			
			menuState = 2040;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*8, buttonWidth, buttonHeight), "[Leaderboard]lastFriendLeaderboard")) {
			tf01 = "Input leaderboardID";
			tf02 = "StartIndex";
			tf03 = "Count";
			
			menuState = 2035;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*9, buttonWidth, buttonHeight), "[Leaderboard]lastGlobalLeaderboard")) {
			tf01 = "Input leaderboardID";
			tf02 = "StartIndex";
			tf03 = "Count";
			
			menuState = 2045;
		}
		// The score prompt goes first to match the report form's field order, where tf01 is the
		// one field parsed as a long.
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*10, buttonWidth, buttonHeight), "[Leaderboard]ReportScore")) {
			tf01 = "Input score";
			tf02 = "Input leaderboardID";
			tf03 = "Input tag";
			
			menuState = 2020;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*11, buttonWidth, buttonHeight), "SetNotificationEnabled")) {
			// The prompt contains a "1", so committing it unchanged enables notifications (see the
			// Contains check in the form).
			tf01 = "0 or 1";
            tf02 = string.Empty;
            tf03 = string.Empty;
			
			menuState = 2090;
		}
	}
	
	/// <summary>
	/// Runs the same counted sequence as onMenuKTPlay, armed here by IsKTPlayViewShowing, and also
	/// reports IsShowing right after each Show and Dismiss. Both screens return to menu state 0,
	/// whose first draw clears the counter, so a sequence never carries over from one screen to the
	/// other.
	/// </summary>
	void onMenuSpecifical () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
        if (isCountDismiss) {
            dismissTimes++;
        } 
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 0;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), "KTIsEnable")) {
			string enb = "[------Unity------]KTIsEnable:" + KTPlay.IsEnabled();
			KTInfoWindow.Info(enb);
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "IsKTPlayViewShowing")) {
            isCountDismiss = true;
		}
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "IsLoggedIn")) {
			string isLoggedIn = "[------Unity------]isLogin:" + KTAccountManager.IsLoggedIn();
			KTInfoWindow.Info(isLoggedIn);
		}
        
        if (isCountDismiss) {
            if (KTPlay.IsEnabled() && !KTPlay.IsShowing()) {
                if (dismissTimes > 50) {
                    KTPlay.Show();
                    // IsShowing is read immediately after Show, so the message reports the SDK's
                    // answer at that moment.
                    string isShowing = "[------Unity------]KT_IsKTPlayViewShowing:" + KTPlay.IsShowing();
                    KTInfoWindow.Info(isShowing);
                }
            }
            if(KTPlay.IsEnabled() && KTPlay.IsShowing()) {
                if (dismissTimes > 100) {
                    dismissTimes = 0;
                    KTPlay.Dismiss();
                    string notShowing = "[------Unity------]KT_IsKTPlayViewShowing:" + KTPlay.IsShowing();
                    KTInfoWindow.Info(notShowing);
                    isCountDismiss = false;
                }
            }
        }     
	}
	
	/// <summary>
	/// tf01, whose prompt is "Input point", is passed as the third argument of
	/// ShowInterstitialNotification. Progress comes back through onInterstitialState, not onKTPlay.
	/// </summary>
	void onMenuInterstital () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 0;
		}
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Interstitial Notice")) {
			KTPlay.ShowInterstitialNotification(this, onInterstitialState, tf01);
		}
	}
	
	/// <summary>
	/// Opens the group chat view for the id typed in tf01. The id is not checked and no callback is
	/// registered for this call.
	/// </summary>
	void onMenuGroupChat () {
		int buttonHeight = Screen.height/20;
		int buttonWidth = Screen.width/2;
		int buttonGap = buttonHeight/3;
		int gapY = buttonHeight/3;
		
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
			menuState = 0;
		}
		tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
		if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "GroupChat")) {
			KTChat.ShowGroupChatView(tf01);
		}
	}

    /// <summary>
    /// Each button fills only the fields its form shows. A prompt ending in "(number)" marks a
    /// field that must parse as an integer before that form's commit sends anything, and fields a
    /// form does not show keep their previous contents.
    /// </summary>
    void onMenuTagging () {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;

        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 0;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), "OnChargeRequest")) {
            tf01 = "orderId";
            tf02 = "currencyType";
            tf03 = "currencyAmount(number)";
            tf04 = "productId";
            tf05 = "productAmount(number)";
            tf06 = "paymentChannel";

            menuState = 6001;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "OnChargeSuccess")) {
            tf01 = "orderId";
            
            menuState = 6002;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "OnStageStart")) {
            tf01 = "stage(number)";
            
            menuState = 6003;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "OnStagePass")) {
            tf01 = "stage(number)";
            tf02 = "duration(number)";
            
            menuState = 6004;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*5, buttonWidth, buttonHeight), "OnStageFailed")) {
            tf01 = "stage(number)";
            tf02 = "duration(number)";
            
            menuState = 6005;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*6, buttonWidth, buttonHeight), "OnLevelUp")) {
            tf01 = "newLevel(number)";
            tf02 = "duration(number)";
            
            menuState = 6006;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*7, buttonWidth, buttonHeight), "SetUserProfile")) {
            tf01 = "username";
            tf02 = "age(number)";
            tf03 = "gender(number)";
            
            menuState = 6007;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*8, buttonWidth, buttonHeight), "OnEvent")) {
            tf01 = "key";
            tf02 = "value";
            
            menuState = 6008;
        }
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*9, buttonWidth, buttonHeight), "OnNumericalEvent")) {
            tf01 = "key";
            tf02 = "value(number)";
            
            menuState = 6009;
        }
    }
    
    /// <summary>
    /// Six free fields. Only currencyAmount (tf03, int) and productAmount (tf05, long) are parsed,
    /// and the rest are sent as strings.
    /// </summary>
    private void onMenuChargeRequest () {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;
        
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 6000;
        }
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
        tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
        tf03 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), tf03);
        tf04 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), tf04);
        tf05 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*5, buttonWidth, buttonHeight), tf05);
        tf06 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*6, buttonWidth, buttonHeight), tf06);
        // As in the leaderboard forms, GUI.Button comes first so the button always draws.
        // KTTagging answers synchronously with a bool that is shown at once, unlike the
        // callback-based calls in the other sections.
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*7, buttonWidth, buttonHeight), "Commit ChargeRequest") && IsInt(tf03) && IsLong(tf05)) {
            bool isReq = KTTagging.OnChargeRequest(tf01, tf02, int.Parse(tf03), tf04, long.Parse(tf05), tf06);
            if (isReq) {
                KTInfoWindow.Info("[------Unity------] onMenuChargeRequest is TRUE");
            } else {
                KTInfoWindow.Info("[------Unity------] onMenuChargeRequest is FALSE");
            }
        }
    }
    
    /// <summary>
    /// No numeric field, so a click always sends tf01 as the order id.
    /// </summary>
    private void onMenuChargeSuccess () {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;
        
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 6000;
        }
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Commit ChargeSuccess")) {
            bool isSuccess = KTTagging.OnChargeSuccess(tf01);
            if (isSuccess) {
                KTInfoWindow.Info("[------Unity------] onMenuChargeSuccess is TRUE");
            } else {
                KTInfoWindow.Info("[------Unity------] onMenuChargeSuccess is FALSE");
            }
        }
    }
    private void onMenuStageStart () {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;
        
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 6000;
        }
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
        // The stage must parse as an int, so the unchanged prompt "stage(number)" sends nothing.
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), "Commit StageStart") && IsInt(tf01)) {
            bool isStageStart = KTTagging.OnStageStart(int.Parse(tf01));
            if (isStageStart) {
                KTInfoWindow.Info("[------Unity------] onMenuStageStart is TRUE");
            } else {
                KTInfoWindow.Info("[------Unity------] onMenuStageStart is FALSE");
            }
        }
    }
    
    private void onMenuStagePass () {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;
        
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 6000;
        }
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
        tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
        // The stage must fit an int and the duration a long. With "3" and "120" this sends
        // OnStagePass(3, 120L), and leaving "duration(number)" unchanged fails IsLong, so nothing
        // is sent.
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "Commit StagePass") && IsInt(tf01) && IsLong(tf02)) {
            bool isStagePass = KTTagging.OnStagePass(int.Parse(tf01), long.Parse(tf02));
            if (isStagePass) {
                KTInfoWindow.Info("[------Unity------] onMenuStagePass is TRUE");
            } else {
                KTInfoWindow.Info("[------Unity------] onMenuStagePass is FALSE");
            }
        }
    }
    
    private void onMenuStageFailed () {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;
        
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 6000;
        }
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
        tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
        // Same checks as the stage-pass form, sent to OnStageFailed.
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "Commit StageFailed") && IsInt(tf01) && IsLong(tf02)) {
            bool isStageFailed = KTTagging.OnStageFailed(int.Parse(tf01), long.Parse(tf02));
            if (isStageFailed) {
                KTInfoWindow.Info("[------Unity------] onMenuStageFailed is TRUE");
            } else {
                KTInfoWindow.Info("[------Unity------] onMenuStageFailed is FALSE");
            }
        }
    }
    
    private void onMenuLevelUp() {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;
        
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 6000;
        }
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
        tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
        // The new level is checked as an int and the duration as a long before OnLevelUp is
        // called.
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "Commit newLevel") && IsInt(tf01) && IsLong(tf02)) {
            bool isLevelUp = KTTagging.OnLevelUp(int.Parse(tf01), long.Parse(tf02));
            if (isLevelUp) {
                KTInfoWindow.Info("[------Unity------] onMenuLevelUp is TRUE");
            } else {
                KTInfoWindow.Info("[------Unity------] onMenuLevelUp is FALSE");
            }
        }
    }
    
    private void onMenuSetUserProfile() {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;
        
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 6000;
        }
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
        tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
        tf03 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), tf03);
        // Age and gender are both parsed as int, and the username is free text. Gender must be a
        // number here, unlike the gender strings printed from KTUser elsewhere.
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*4, buttonWidth, buttonHeight), "Commit SetUserProfile") && IsInt(tf02) && IsInt(tf03)) {
            bool isSetting = KTTagging.SetUserProfile(tf01, int.Parse(tf02), int.Parse(tf03));
            if (isSetting) {
                KTInfoWindow.Info("[------Unity------] onMenuSetUserProfile is TRUE");
            } else {
                KTInfoWindow.Info("[------Unity------] onMenuSetUserProfile is FALSE");
            }
        }
    }
    
    private void onMenuEvent (bool isNumberical) {
        int buttonHeight = Screen.height/20;
        int buttonWidth = Screen.width/2;
        int buttonGap = buttonHeight/3;
        int gapY = buttonHeight/3;
        
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*0, buttonWidth, buttonHeight), "Return")) {
            menuState = 6000;
        }
        tf01 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*1, buttonWidth, buttonHeight), tf01);
        tf02 = GUI.TextField(new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*2, buttonWidth, buttonHeight), tf02);
        // Text events go through with any value, while numeric events need tf02 to parse as an
        // int. For 6008 with value "abc" the check is true. For 6009 with "value(number)" it is
        // false and nothing is sent, and "42" sends SetNumericalValue(key, 42).
        if (GUI.Button (new Rect (Screen.width/4, gapY + (buttonGap+buttonHeight)*3, buttonWidth, buttonHeight), "Commit Event") && (!isNumberical || IsInt(tf02))) {
            if (isNumberical) {
                bool isOnNumberical = KTTagging.SetNumericalValue(tf01, int.Parse(tf02));
                if (isOnNumberical) {
                    KTInfoWindow.Info("[------Unity------] OnNumericalEvent is TRUE");
                } else {
                    KTInfoWindow.Info("[------Unity------] OnNumericalEvent is FALSE");
                }
            } else {
                bool isOnEvent = KTTagging.SetValue(tf01, tf02);
                if (isOnEvent) {
                    KTInfoWindow.Info("[------Unity------] OnEvent is TRUE");
                } else {
                    KTInfoWindow.Info("[------Unity------] OnEvent is FALSE");
                }
            }
        }
    }
    
	// a number field that still holds its placeholder words sends nothing
	static bool IsInt (string text) {
		// int.TryParse with the current culture accepts surrounding whitespace and a leading sign,
		// so " -7 " passes, while "3.5", "" and "2147483648" (one past int.MaxValue) fail. A null
		// string returns false rather than throwing.
		int value;
		return int.TryParse(text, out value);
	}

	/// <summary>
	/// Same rule over the long range, so "2147483648" passes here although IsInt rejects it.
	/// </summary>
	static bool IsLong (string text) {
		long value;
		return long.TryParse(text, out value);
	}

	/// <summary>
	/// Shared handler for the eight KTPlay callbacks registered in Start. It parses the raw
	/// callback string into KTPlayCallbackParams and reports by event kind. Event kinds without a
	/// case here, such as OnInterstitialShow, produce no output.
	/// </summary>
	void onKTPlay (string param)
	{
        KTPlay.KTPlayCallbackParams kTPlayCallbackParams = new KTPlay.KTPlayCallbackParams(param);
        switch (kTPlayCallbackParams.KTPlayEventResult) 
        {
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnAppear:
            {
                string kTPlayDidAppear = "[------Unity------]KTPlay callback,KTPlay status = DidAppear";
                KTInfoWindow.Info(kTPlayDidAppear);
            }
            break;
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnDisappear:
            {
                string kTPlayDidDisappear = "[------Unity------]KTPlay callback,KTPlay status = DidDisappear";
                KTInfoWindow.Info(kTPlayDidDisappear);
            }
            break;
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnSoundStart:
            {
                string kTPlaySoundStart = "[------Unity------]KTPlay callback,KTPlay sOnSoundStart";
                Debug.Log(kTPlaySoundStart);
                KTInfoWindow.Info(kTPlaySoundStart);
            }
            break;
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnSoundStop:
            {
                string kTPlaySoundStop = "[------Unity------]KTPlay callback,KTPlay OnSoundStop";
                Debug.Log(kTPlaySoundStop);
                KTInfoWindow.Info(kTPlaySoundStop);
            }
            break;
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnActivityStatusChanged:
            {
                // hasNewActivity is appended straight after the status text, so the flag appears
                // as a bare true or false at the end of the message.
                string kTPlayHasNewActivity = "[------Unity------]KTPlay callback,KTPlay status = ActivityStatusChanged" + kTPlayCallbackParams.hasNewActivity;
                KTInfoWindow.Info(kTPlayHasNewActivity);
            }
            break;
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnDispatchRewards:
            {
                KTInfoWindow.Info("[------Unity------]KTPlay callback,KTPlay status = DidDispatchReward");
                // One header line is followed by one line per reward, each element cast to
                // KTPlayRewardsItem, so three rewards give four messages and none gives only the
                // header.
                int count = kTPlayCallbackParams.rewards.Count;
                for (int i = 0; i < count; i++) {
                    KTPlay.KTPlayRewardsItem rewardsItem = (KTPlay.KTPlayRewardsItem)kTPlayCallbackParams.rewards[i];
                    KTInfoWindow.Info("[------Unity------]KTPlay OnDispatchRewoards:::::   callback, DispatchRewoards  = "+rewardsItem.name
                                      +", TypeId = "+rewardsItem.typeId
                                      +", Value = " + rewardsItem.value);
                }
            }
            break;
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnAvailabilityChanged:
            {
                // isEnabled carries the SDK's new availability. The Show and share buttons read
                // KTPlay.IsEnabled on each click, so they follow this change without any state
                // kept here.
                string kTPlayEnabled = "[------Unity------]KTPlay callback,KTPlay status = OnAvailabilityChanged " + kTPlayCallbackParams.isEnabled;
                KTInfoWindow.Info(kTPlayEnabled);
            }
            break;
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnDeepLink:
            {
                string deepLink = "[------Unity------]KTPlay callback,KTPlay DeepLink = " + kTPlayCallbackParams.linkScheme;
                KTInfoWindow.Info(deepLink);
            }
            break;
        case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnKTError:
            {
                // Errors from any KTPlay event registered in Start land here with only the code
                // and description, not which request failed.
                KTError kTError = kTPlayCallbackParams.playError;
                string onKTPlayError = "[------Unity------]KTPlay KTPlayParams.OnKTPlayError::::   code:" + kTError.code +
                    "    description:" + kTError.description;
                KTInfoWindow.Info(onKTPlayError);
            }
            break;
        }
	}
	
    /// <summary>
    /// Handles answers to UserProfile, the login view, login with game user, set nickname and login
    /// status changes. Each answer is parsed from the callback string and switched on its event
    /// kind. Most cases print the user's full field list, and when the user is null they either
    /// print nothing or print a short note, depending on the case.
    /// </summary>
    void onAccountManager (string param)
	{
		KTAccountManager.KTAccountManagerCallbackParams accountManagerCallbackParams 
			= new KTAccountManager.KTAccountManagerCallbackParams(param);
		switch (accountManagerCallbackParams.accountManagerEventResult) 
			{
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventUserProfile:
				{
					KTUser user = accountManagerCallbackParams.oneUser;
					if (user != null) {
						string user1 = "[------Unity------] AccountManager.UserProfile(): success ! currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(user1);
						string ua = "[------Unity------] AccountManager.UserProfile(): userId = " + 
                            accountManagerCallbackParams.userId;
						KTInfoWindow.Info(ua);
					}
				}
				break;
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventStatusChange:
				{
					// Status changes carry their user in statusUser rather than oneUser. When that
					// user is null, the change is still reported with only the isLogin flag.
					KTUser user = accountManagerCallbackParams.statusUser;
					if (user != null) {
						string text = "[------Unity------] AccountManager KTPlayAccountEventStatusChange:::   islogin:" + accountManagerCallbackParams.isLogin +
							"   currentUser:" + user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(text);
					} else {
						string islogin = "[------Unity------] AccountManager KTPlayAccountEventStatusChange:::   islogin:" + accountManagerCallbackParams.isLogin;
						KTInfoWindow.Info(islogin);
					}
				}
				break;
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventLoginViewLogin:
				{
					// A null user on the login-view event is reported as a failed login, while the
					// game-user login case below stays silent on null.
					KTUser user = accountManagerCallbackParams.oneUser;
					if (user != null) {
						string text = "[------Unity------] AccountManager KTPlayAccountEventLoginViewLogin:::   currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(text);
					}
					else
					{
						string loginfail = "[------Unity------] AccountManager KTPlayAccountEventLoginViewLogin:::loginfailer";
						KTInfoWindow.Info(loginfail);
					}
				}
				break;
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventLoginWhithGameUser:
				{
					KTUser user = accountManagerCallbackParams.oneUser;
					if (user != null) {
						string text = "[------Unity------] AccountManager KTPlayAccountEventLoginWhithGameUser:::   currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(text);
					}
				}
				break;
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventSetNickName:
				{
					KTUser user = accountManagerCallbackParams.oneUser;
					if (user != null) {
						string text = "[------Unity------] AccountManager KTPlayAccountEventSetNickName:::   currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(text);
					}
					else
					{
						string nouser = "[------Unity------] AccountManager KTPlayAccountEventSetNickName::: no user ";
						KTInfoWindow.Info(nouser);
					}
				}
				break;
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.OnKTError:
				{
					// The error line also echoes gameUserId, nickName and userId from the
					// callback, so the failing request can be matched to what was typed in the
					// form.
					KTError kTPlayError = accountManagerCallbackParams.playError;
					string kTPlayErrorStr = "[------Unity------] AccountManager KTPlayParams.OnKTPlayError::::   code:" + kTPlayError.code +
						"    description:" + kTPlayError.description +
						"  gameUserId:" + accountManagerCallbackParams.gameUserId +
						"  nickName:" + accountManagerCallbackParams.nickName +
						"  userId:" + accountManagerCallbackParams.userId;
					KTInfoWindow.Info(kTPlayErrorStr);
				}
				break;
			}
	}
	
	/// <summary>
	/// Handles the friend-request count, the friend list and errors from the friendship calls made
	/// in Start and in the add-friend and friend-list forms.
	/// </summary>
	void onFriendShip (string param)
	{
		KTFriendship.KTFriendShipCallbackParams friendShipCallbackParams
			= new KTFriendship.KTFriendShipCallbackParams(param);
		switch (friendShipCallbackParams.friendshipEventResult) 
			{
			case KTFriendship.KTFriendShipCallbackParams.KTFriendshipEvent.KTPlayFriendShipEventFriendRequest:
				{
					string friendRequestCount = "[------Unity------] FriendShip KTPlayParams.friendRequestCount::::" + friendShipCallbackParams.friendRequestCount;
					KTInfoWindow.Info(friendRequestCount);
				}
				break;
			case KTFriendship.KTFriendShipCallbackParams.KTFriendshipEvent.KTPlayFriendShipEventFriendList:
				{
					// Each list entry is cast to KTUser and shown on its own line. An empty list
					// shows nothing at all, since there is no header line.
					ArrayList userList = friendShipCallbackParams.friendList;
					int count = userList.Count;
					for (int i = 0; i < count; i++) {
						KTUser user = (KTUser)userList[i];
						string text = "[------Unity------] FriendShip KTPlayFriendShipEventFriendList:::   currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(text);
					}
					
				}
				break;
			case KTFriendship.KTFriendShipCallbackParams.KTFriendshipEvent.OnKTError:
				{
					KTError kTPlayError = friendShipCallbackParams.playError;
					string errorString = "[------Unity------] FriendShip KTPlayParams.OnKTPlayError::::   code:" + kTPlayError.code +
						"    description:" + kTPlayError.description;
					KTInfoWindow.Info(errorString);
				}
				break;
			}
	}
	
	/// <summary>
	/// The four leaderboard cases follow one pattern. Each reads its own paginator field from the
	/// callback and prints one summary line with total, nextCursor and the caller's rank and
	/// scores. It then prints one line per KTUser in items, so a page of 10 users produces 11
	/// messages.
	/// </summary>
	void onLeaderboard (string param)
	{
		KTPlayLeaderboard.KTLeaderboardCallbackParams kTPlayLeaderboardCallbackParams = new KTPlayLeaderboard.KTLeaderboardCallbackParams(param);
		switch (kTPlayLeaderboardCallbackParams.leaderboardEventResult) 
			{
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventFriendsLeaderboard:
				{
					KTPlayLeaderboard.KTLeaderboardPaginator friendLeaderboardPaginator = kTPlayLeaderboardCallbackParams.friendLeaderboardPaginator;
					string friendLeaderboardTotal = "[------Unity------] Leaderboard KTPlayParams.KTPlayLeaderboardEventFriendsLeaderboard::::  total:" + friendLeaderboardPaginator.total +
						"   nextCursor" + friendLeaderboardPaginator.nextCursor + 
						" myRank:" + friendLeaderboardPaginator.myRank +
						" myScore:" + friendLeaderboardPaginator.myScore +
						"   myScoreTag:" + friendLeaderboardPaginator.myScoreTag +
						"   myOriginScore:" + friendLeaderboardPaginator.myOriginScore; 
					
					KTInfoWindow.Info(friendLeaderboardTotal);
					
					ArrayList items = friendLeaderboardPaginator.items;
					int count = items.Count;
					for (int i = 0; i < count; i++) {
						KTUser user = (KTUser) items[i];
						string user1 = "[------Unity------] Leaderboard KTPlayLeaderboardEventFriendsLeaderboard:::   currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(user1);
					}
				}
				break;
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventGlobalLeaderboard:
				{
					KTPlayLeaderboard.KTLeaderboardPaginator globalLeaderboardPaginator = kTPlayLeaderboardCallbackParams.globalLeaderboardPaginator;
					string globalLeaderboardTotal = "[------Unity------] Leaderboard KTPlayParams.KTPlayLeaderboardEventGlobalLeaderboard::::  total:" + globalLeaderboardPaginator.total +
						"   nextCursor" + globalLeaderboardPaginator.nextCursor + 
						" myRank:" + globalLeaderboardPaginator.myRank +
						" myScore:" + globalLeaderboardPaginator.myScore +
						"   myScoreTag:" + globalLeaderboardPaginator.myScoreTag +
						"   myOriginScore:" + globalLeaderboardPaginator.myOriginScore; 
					
					KTInfoWindow.Info(globalLeaderboardTotal);
					
					ArrayList items = globalLeaderboardPaginator.items;
					int count = items.Count;
					for (int i = 0; i < count; i++) {
						KTUser user = (KTUser) items[i];
						string user1 = "[------Unity------] Leaderboard KTPlayLeaderboardEventGlobaleaderboard:::   currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(user1);
					}
				}
				break;
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventLastFriendsLeaderboard:
				{
					KTPlayLeaderboard.KTLeaderboardPaginator lastFriendLeaderboardPaginator = kTPlayLeaderboardCallbackParams.lastFriendLeaderboardPaginator;
					string lastFriendLeaderboardTotal = "[------Unity------] Leaderboard KTPlayParams.KTPlayLeaderboardEventLastFriendsLeaderboard::::  total:" + lastFriendLeaderboardPaginator.total +
						"   nextCursor" + lastFriendLeaderboardPaginator.nextCursor + 
						" myRank:" + lastFriendLeaderboardPaginator.myRank +
						" myScore:" + lastFriendLeaderboardPaginator.myScore +
						"   myScoreTag:" + lastFriendLeaderboardPaginator.myScoreTag +
						"   myOriginScore:" + lastFriendLeaderboardPaginator.myOriginScore; 
					
					KTInfoWindow.Info(lastFriendLeaderboardTotal);
					
					ArrayList items = lastFriendLeaderboardPaginator.items;
					int count = items.Count;
					for (int i = 0; i < count; i++) {
						KTUser user = (KTUser) items[i];
						string user1 = "[------Unity------] Leaderboard KTPlayLeaderboardEventLastFriendsLeaderboard:::   currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(user1);
					}
				}
				break;
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventLastGlobalLeaderboard:
				{
					KTPlayLeaderboard.KTLeaderboardPaginator lastGlobalLeaderboardPaginator = kTPlayLeaderboardCallbackParams.lastGlobalLeaderboardPaginator;
					string lastGlobalLeaderboardTotal = "[------Unity------] Leaderboard KTPlayParams.KTPlayLeaderboardEventLastGlobalLeaderboard::::  total:" + lastGlobalLeaderboardPaginator.total +
						"   nextCursor" + lastGlobalLeaderboardPaginator.nextCursor + 
						" myRank:" + lastGlobalLeaderboardPaginator.myRank +
						" myScore:" + lastGlobalLeaderboardPaginator.myScore +
						"   myScoreTag:" + lastGlobalLeaderboardPaginator.myScoreTag +
						"   myOriginScore:" + lastGlobalLeaderboardPaginator.myOriginScore; 
					
					KTInfoWindow.Info(lastGlobalLeaderboardTotal);
					
					ArrayList items = lastGlobalLeaderboardPaginator.items;
					int count = items.Count;
					for (int i = 0; i < count; i++) {
						KTUser user = (KTUser) items[i];
						string user1 = "[------Unity------] Leaderboard KTPlayLeaderboardEventLastGlobalLeaderboard:::   currentUser:" + 
							user.userId + "  headerUrl:" + user.headerUrl + 
							"   nickname:" + user.nickname + "   gender:" + user.gender +
							"   score:" + user.score + "  rank:" + user.rank +
							"   snsUserId:" + user.snsUserId + "    loginType:" + user.loginType +
							" gameUserId:" + user.gameUserId + "   tag:" + user.scoreTag +
							"   originScore:" + user.originScore;
						KTInfoWindow.Info(user1);
					}
				}
				break;
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventReportScore:
				{
					// The report-score answer is shown as two messages: a success line, then the
					// leaderboard id, score and tag echoed back in the callback.
					string reportScore1 = "[------Unity------] Leaderboard KTPlayParams.KTPlayLeaderboardEventReportScore:::: success!";
					KTInfoWindow.Info(reportScore1);
					
					string reportScore2 = "[------Unity------] Leaderboard KTPlayParams.KTPlayLeaderboardEventReportScore:::: LeaderboardID:" + kTPlayLeaderboardCallbackParams.leaderboardId +
						"   Score:" + kTPlayLeaderboardCallbackParams.score +
						"   ScoreTag:" + kTPlayLeaderboardCallbackParams.scoreTag;
					KTInfoWindow.Info(reportScore2);
				}
				break; 
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.OnKTError:
				{
					// Leaderboard errors include the leaderboard id and score from the callback,
					// which covers both the report form and the four leaderboard queries.
					KTError kTPlayError = kTPlayLeaderboardCallbackParams.playError;
					string errorStr = "[------Unity------] Leaderboard KTPlayParams.OnKTPlayError::::   code:" + kTPlayError.code +
						"    description:" + kTPlayError.description +
						" leaderboardId:" + kTPlayLeaderboardCallbackParams.leaderboardId +
						" score:" + kTPlayLeaderboardCallbackParams.score;
					KTInfoWindow.Info(errorStr);
				}
				break; 
			}
		
	}
	
	/// <summary>
	/// Callback passed to ShowInterstitialNotification. It returns at once for any event other than
	/// OnInterstitialShow. Otherwise it reports will-appear, did-finish or did-cancel from
	/// interstitialState, and any other state falls to default and is dropped.
	/// </summary>
	public void onInterstitialState (string param)
	{
		KTPlay.KTPlayCallbackParams kTPlayCallbackParams = new KTPlay.KTPlayCallbackParams(param);
        KTPlay.KTPlayCallbackParams.KTInterstitialState kTPlayInterstitialState;
        KTPlay.KTPlayCallbackParams.KTPlayEvent kTPlayEvent = kTPlayCallbackParams.KTPlayEventResult;
		if (kTPlayEvent != KTPlay.KTPlayCallbackParams.KTPlayEvent.OnInterstitialShow) {
			return;
		}
		
		kTPlayInterstitialState = kTPlayCallbackParams.interstitialState;
		switch (kTPlayInterstitialState) {
		case KTPlay.KTPlayCallbackParams.KTInterstitialState.OnInterstitialNotificationWillAppear:
			{
				string showString = "[------Unity------]KTPlay callback,KTPlay InterstitialState = OnInterstitialNotificationWillAppear";
				KTInfoWindow.Info(showString);
			}
			break;
		case KTPlay.KTPlayCallbackParams.KTInterstitialState.OnInterstitialNotificationDidFinish:
			{
                string finishResult = "[------Unity------]KTPlay callback,KTPlay InterstitialState = OnInterstitialNotificationDidFinish";
                KTInfoWindow.Info(finishResult);
            }
			break;
		case KTPlay.KTPlayCallbackParams.KTInterstitialState.OnInterstitialNotificationDidCancel:
			{
                string cancelResult = "[------Unity------]KTPlay callback,KTPlay InterstitialState = OnInterstitialNotificationDidCancel";
                KTInfoWindow.Info(cancelResult);
            }
			break;
        default:
            break;
		}
	}
}
