/*
 * Drives a leaderboard dialog built on the KTPlay SDK. LeaderBoardInit opens the dialog on the
 * global tab and requests the global board. If the player is logged in, it also reports the coin
 * score and requests the friends board. OnClick, attached to each tab button, switches the visible
 * list, the highlight sprites and the title, or opens the login view. onLeaderboard parses a
 * KTPlay callback string and builds one rank row per returned user. The static refs is set only by
 * LeaderBoardInit, so that call must come before OnClick or onLeaderboard.
 */
using System;
using UnityEngine;
using System.Collections;

public class eHudDlgLeaderBoard : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance; OnClick and onLeaderboard read it without checking for null.
    /// </summary>
    public static pUIHudDialogReferences refs = null;
    public enum LeaderBoardChange { Global, Friend, Login }
    public LeaderBoardChange type;
    /// <summary>
    /// Holds every rank row that onLeaderboard creates, for both lists, so the rows can later be
    /// destroyed with ClearObj.
    /// </summary>
    public static ArrayList ObjList = new ArrayList();
    public static bool HadLogin = false;
    static bool isLoggedIn = false;

    /// <summary>
    /// Looks up the shared references by GameObject name, so an object named UIHudDialogReferences
    /// carrying pUIHudDialogReferences must exist, or the Find and GetComponent chain throws.
    /// </summary>
    public static void LeaderBoardInit()
    {
        refs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
        refs.LeaderBoardDlgGroup.SetActive(true);

        // Asks for up to 100 entries starting at index 0; the result is delivered later to the
        // KTPlayDelegate callback, not returned here.
        KTPlayLeaderboard.GlobalLeaderboard("tgqlb_android", 0, 100, KTPlayDelegate.getInstance(), KTPlayDelegate.getInstance().onLeaderboard);


        // Starts in the same state as OnClick's Global branch: the global list is shown, the
        // friend list and login prompt are hidden, and the Bg and Bg1 sprite pairs are swapped to
        // mark the global tab.
        refs.LeaderBoardTitle.text = "世界排行榜";
        refs.LeaderBoardGlobalRankList.SetActive(true);
        refs.LeaderBoardFriendRankList.SetActive(false);
        refs.Btn_GlobalBg.SetActive(false);
        refs.Btn_GlobalBg1.SetActive(true);
        refs.Btn_FriendBg.SetActive(true);
        refs.Btn_FriendBg1.SetActive(false);
        
        refs.FriendLogin.SetActive(false);
        // Marks the HUD dialogs busy; eLeaderBoardClose clears the flag again.
        cHudDialogs.dialogBusy = true;

        isLoggedIn = KTAccountManager.IsLoggedIn();
        if (isLoggedIn)
        {
            // Score reporting and the friends board both need a logged-in account, so a guest only
            // gets the global request.
            KTPlayLeaderboard.ReportScore(cMasterPrefs.Instance.CoinScore, "tgqlb_android", "金币", KTPlayDelegate.getInstance(), KTPlayDelegate.getInstance().onLeaderboard);
            KTPlayLeaderboard.FriendsLeaderboard("tgqlb_android", 0, 100, KTPlayDelegate.getInstance(), KTPlayDelegate.getInstance().onLeaderboard);
        }
        
    }

    void OnClick()
    {
        // Both lists go back to the same local position (4, -17, 0) before switching, so an
        // earlier drag offset does not carry over.
        refs.LeaderBoardGlobalRankList.transform.localPosition = new Vector3(4f, -17f, 0f);
        refs.LeaderBoardFriendRankList.transform.localPosition = new Vector3(4f, -17f, 0f);
        if (type == LeaderBoardChange.Global)
        {
            refs.LeaderBoardTitle.text = "世界排行榜";
            refs.LeaderBoardGlobalRankList.SetActive(true);
            refs.LeaderBoardFriendRankList.SetActive(false);
            refs.Btn_GlobalBg.SetActive(false);
            refs.Btn_GlobalBg1.SetActive(true);
            refs.Btn_FriendBg.SetActive(true);
            refs.Btn_FriendBg1.SetActive(false);
            refs.FriendLogin.SetActive(false);
        }
        else if (type == LeaderBoardChange.Friend)
        {
            refs.LeaderBoardTitle.text = "好友排行榜";
            refs.LeaderBoardGlobalRankList.SetActive(false);
            refs.LeaderBoardFriendRankList.SetActive(true);
            refs.Btn_GlobalBg.SetActive(true);
            refs.Btn_GlobalBg1.SetActive(false);
            refs.Btn_FriendBg.SetActive(false);
            refs.Btn_FriendBg1.SetActive(true);

            // Login state is read again on every click, so a login made through the Login button
            // is picked up without reopening the dialog.
            isLoggedIn = KTAccountManager.IsLoggedIn();
            if (isLoggedIn)
            {
                refs.FriendLogin.SetActive(false);
            }
            else
            {
                refs.FriendLogin.SetActive(true);
            }
        }
        else if (type == LeaderBoardChange.Login)
        {
            // Only opens the login view; no list is requested again here.
            KTPlayDelegate.getInstance().ShowLoginView();
        }
    }
    
    /// <summary>
    /// Destroys each GameObject in the list, last first, then empties it. An empty list returns
    /// early, and any entry that is not a GameObject makes the cast throw.
    /// </summary>
    public static void ClearObj(ArrayList lis)
    {
        Debug.Log("ClearObj = " + lis.Count);
        if (lis.Count == 0)
            return;
        for (int i = lis.Count - 1; i >= 0; i--)
        {
            GameObject obj = (GameObject)lis[i];
            Destroy(obj);
        }
        lis.Clear();
    }

    /// <summary>
    /// Parses the raw callback string into KTLeaderboardCallbackParams and branches on its event
    /// type; events not listed here are ignored.
    /// </summary>
    public void onLeaderboard(string param)
    {
        KTPlayLeaderboard.KTLeaderboardCallbackParams callbackParams = new KTPlayLeaderboard.KTLeaderboardCallbackParams(param);
        switch (callbackParams.leaderboardEventResult)
        {
            case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventFriendsLeaderboard:
            {
                ArrayList friendItems = callbackParams.friendLeaderboardPaginator.items;
                int friendCount = friendItems.Count;
                // The drag collider scales with the row count: the centre moves down by the count,
                // and the height is this object's world y plus twice the count. For 10 friends,
                // the centre drops by 10 and the height gains 20.
                refs.LeaderBoardFriendDragCollider.center = new Vector3(transform.localPosition.x, transform.localPosition.y - friendCount, transform.localPosition.z);
                refs.LeaderBoardFriendDragCollider.size = new Vector3(transform.localPosition.x, transform.position.y + 2 * friendCount, transform.localPosition.z);
                for (int i = 0; i < friendCount; i++)
                {
                    KTUser user = (KTUser)friendItems[i];
                    // Rank is the 1-based position in the returned page and overwrites whatever
                    // the SDK set; eLeaderBoardSetRank chooses its sprite from this value.
                    user.rank = i + 1;
                    // Local position and scale are set after parenting, because assigning parent
                    // keeps the world transform.
                    GameObject rankItem = (GameObject)Instantiate(refs.LeaderBoardRank, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    rankItem.transform.parent = refs.LeaderBoardFriendRankList.transform;
                    // Rows stack downward 55 units apart: rank 1 at y 0, rank 3 at y -110.
                    rankItem.transform.localPosition = new Vector3(0f, i * -55f, 0f);
                    rankItem.transform.localScale = new Vector3(1f, 1f, 1f);
                    rankItem.name = "Rank" + user.rank.ToString();
                    rankItem.GetComponent<eLeaderBoardSetRank>().SetRankList(user);
                    ObjList.Add(rankItem);
                }
                break;
            }
            // Same layout as the friends branch, but under the global list and its collider.
            case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventGlobalLeaderboard:
            {
                ArrayList globalItems = callbackParams.globalLeaderboardPaginator.items;
                int globalCount = globalItems.Count;
                refs.LeaderBoardGlobalDragCollider.center = new Vector3(transform.localPosition.x, transform.localPosition.y - globalCount, transform.localPosition.z);
                refs.LeaderBoardGlobalDragCollider.size = new Vector3(transform.localPosition.x, transform.position.y + 2 * globalCount, transform.localPosition.z);
                for (int i = 0; i < globalCount; i++)
                {
                    KTUser user = (KTUser)globalItems[i];
                    user.rank = i + 1;
                    GameObject rankItem = (GameObject)Instantiate(refs.LeaderBoardRank, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    rankItem.transform.parent = refs.LeaderBoardGlobalRankList.transform;
                    rankItem.transform.localPosition = new Vector3(0f, i * -55f, 0f);
                    rankItem.transform.localScale = new Vector3(1f, 1f, 1f);
                    rankItem.name = "Rank" + user.rank.ToString();
                    rankItem.GetComponent<eLeaderBoardSetRank>().SetRankList(user);
                    ObjList.Add(rankItem);
                }
                break;
            }
            // A successful score report is only logged.
            case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventReportScore:
                KTInfoWindow.Info("[------Unity------] Leaderboard KTPlayParams.KTPlayLeaderboardEventReportScore:::: success!");
                KTInfoWindow.Info("[------Unity------] Leaderboard KTPlayParams.KTPlayLeaderboardEventReportScore:::: LeaderboardID:" + callbackParams.leaderboardId + "   Score:" + callbackParams.score + "   ScoreTag:" + callbackParams.scoreTag);
                Debug.Log("上传KTPlay分数成功");
                break;
            // Errors are logged with their code and description; the dialog is left as it is.
            case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.OnKTError:
                KTError playError = callbackParams.playError;
                KTInfoWindow.Info("[------Unity------] Leaderboard KTPlayParams.OnKTPlayError::::   code:" + playError.code + "    description:" + playError.description + " leaderboardId:" + callbackParams.leaderboardId + " score:" + callbackParams.score);
                break;
        }
    }
}
