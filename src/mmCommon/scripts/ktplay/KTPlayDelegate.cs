/*
 * Connects the KTPlay SDK to the game's currency, HUD and leaderboard display. Awake records this
 * component as the shared instance and initializes the Android plugin. On Android and iOS, Start
 * registers onKTPlay for the view, reward, activity, availability and deep-link events, and
 * onAccountManager for login status changes. Each SDK callback arrives as a string, which is
 * parsed into a params object and handled according to its event kind. Dispatched rewards credit
 * currencies through cData and refresh the HUD and shop. Account events report the coin score or
 * request the friends leaderboard, and onLeaderboard turns the returned entries into rank rows
 * under the HUD references it looks up.
 */
using System.Collections;
using UnityEngine;

public class KTPlayDelegate : MonoBehaviour
{
	#region ********** 参数设置区域 ***********
	/// <summary>
	/// Assigned by onLeaderboard each time it runs. onAccountManager reads it after a login-view
	/// login, so an earlier onLeaderboard call must have set it.
	/// </summary>
	public static pUIHudDialogReferences refs = null;
	/// <summary>
	/// Reward type IDs that onKTPlay compares with each dispatched reward's typeId to pick the
	/// currency to credit. A reward that matches none of them credits nothing.
	/// </summary>
	private static string _CoinId = "com.raldetro.tang.guo.coin";
	private static string _GoldId = "com.raldetro.tang.guo.gold";
	private static string _PotionId = "com.raldetro.tang.guo.potion";
	private static string _BuckId = "com.raldetro.tang.guo.buck";
	private static string _TokenId = "com.raldetro.tang.guo.token";


	/// <summary>
	/// Set in Awake to the component that awoke most recently and returned by getInstance, so
	/// getInstance returns null before any Awake has run.
	/// </summary>
	static KTPlayDelegate m_intance;

	/// <summary>
	/// Collect the instantiated leaderboard rows. onLeaderboard adds friend rows to GlobalObjList
	/// and global rows to FriendObjList.
	/// </summary>
	public static ArrayList GlobalObjList = new ArrayList();
	public static ArrayList FriendObjList = new ArrayList();
	#endregion

	#region ********** ktplay4.1 代码区域  ***********

	public static KTPlayDelegate getInstance()
	{
		return m_intance;
	}

	void Awake()
	{
		m_intance = this;
		#region ktplay4.1 初始化
		// Only Android gets the explicit KTPlayAndroid.Init call; other platforms skip it.
		if (Application.platform == RuntimePlatform.Android)
		{
			KTPlayAndroid.Init();
		}
		#endregion

		// This check only logs. It does not stop Start from registering the callbacks.
		if (!mmSDKDelegate.getInstance().IsKTPlayEnabled)
		{
			Debug.Log("ktplay is disable");
		}
	}

	void Start()
	{
		#region ktplay4.0 用户状态相关和奖励回调
		// Callbacks are registered only on Android and iOS, so on other platforms this component
		// subscribes to nothing.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// All six KTPlay events share onKTPlay, which tells them apart by the parsed event
			// kind.
			KTPlay.SetViewDidAppearCallback(this, onKTPlay);
			KTPlay.SetViewDidDisappearCallback(this, onKTPlay);

			KTPlay.SetDidDispatchRewardsCallback(this, onKTPlay);

			KTPlay.SetActivityStatusChangedCallback(this, onKTPlay);

			KTPlay.SetAvailabilityChangedCallback(this, onKTPlay);

			KTPlay.SetDeepLinkCallback(this, onKTPlay);

			KTAccountManager.SetLoginStatusChange(this, onAccountManager);
		}
		#endregion

	}

	public bool IsKTPlayEnabled()
	{
		return KTPlay.IsEnabled();
	}

	public void ShowKTPlay()
	{
		// Calls Show only when the KTPlay view is not already displayed.
		if(!KTPlay.IsShowing())
		{
			KTPlay.Show();
		}

	}

	public void ShowLoginView()
	{
		// The login view's result comes back through onAccountManager, the same handler that Start
		// registers for login status changes.
		KTAccountManager.ShowLoginView(true, this, onAccountManager);
	}

	public void ShowExchangeView()
	{
		KTPlay.ShowRedemptionView();
	}

	public void ReportWithMail()
	{
	}
	#endregion

	#region ++++++++++ Ktplay 4.0新功能回调处理 ++++++++++++

	//ktplay 内部状态回调
	void onKTPlay(string param)
	{
		KTPlay.KTPlayCallbackParams callbackParams = new KTPlay.KTPlayCallbackParams(param);
		Debug.Log("KTPlay : " + param);
		// Only OnDispatchRewards has an effect; every other event just falls through after the log
		// above.
		switch (callbackParams.KTPlayEventResult)
		{
			case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnAppear:
				break;
			case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnDisappear:
				break;
			case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnActivityStatusChanged:
				break;
			case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnDispatchRewards:
				foreach (KTPlay.KTPlayRewardsItem item in callbackParams.rewards)
				{
					int value = (int)item.value;
					if (item.typeId.Equals(_CoinId))
					{
						cData.AddCoins(value);
						// The coin label is refreshed only when cMasterPrefs.Instance exists, and
						// it shows the total read after AddCoins.
						if (cMasterPrefs.Instance != null)
						{
							int coins = cMasterPrefs.Instance.Coins;
							cHud.SetCoinText(coins.ToString());
						}
					}
					else if (item.typeId.Equals(_GoldId))
					{
						cData.AddGoldbars(value);
					}
					else if (item.typeId.Equals(_PotionId))
					{
						cData.AddPotions(value);
						cHud.UpdatePotionCount();
					}
					else if (item.typeId.Equals(_BuckId))
					{
						cData.AddDollars(value);
					}
					else if (item.typeId.Equals(_TokenId))
					{
						cData.AddSpinTokens(value);
						cHud.UpdateSpinTokenOnHud();
					}
					// Runs once for each reward item, matched or not, so three rewards with the
					// shop open refresh the labels three times.
					if (cUI.activeId == cUI.UI.shop)
				{
					cShop.RefreshLabels();
				}
			}
				break;
			case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnAvailabilityChanged:
				break;
			case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnDeepLink:
				break;
			case KTPlay.KTPlayCallbackParams.KTPlayEvent.OnKTError:
				break;
			default:
				break;
		}
	}
	//ktplay 登录系统回调
	void onAccountManager(string param)
	{
		KTAccountManager.KTAccountManagerCallbackParams callbackParams = new KTAccountManager.KTAccountManagerCallbackParams(
			param);
		switch (callbackParams.accountManagerEventResult)
		{
			// When a profile arrives with a user, the current CoinScore is reported to leaderboard
			// "tgqlb_android". The reply is routed through the shared instance's onLeaderboard,
			// which also sets refs.
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventUserProfile:
				{
					KTUser user = callbackParams.oneUser;
					if (user != null)
					{
						KTPlayLeaderboard.ReportScore(cMasterPrefs.Instance.CoinScore, "tgqlb_android", "金币", getInstance(),
						getInstance().onLeaderboard);
					}
				}
				break;
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventStatusChange:
				{
					KTUser user = callbackParams.statusUser;
				}
				break;

			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventLoginViewLogin:
				{
					KTUser user = callbackParams.oneUser;
					if (user != null)
					{
						// Requests the friends leaderboard with arguments 0 and 100, then hides
						// FriendLogin. The rows are built later, when the result reaches
						// onLeaderboard.
						KTPlayLeaderboard.FriendsLeaderboard("tgqlb_android",
					0, 100, this, onLeaderboard);
						refs.FriendLogin.SetActive(false);
					}
				}
				break;
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventLoginWhithGameUser:
				{
					KTUser user = callbackParams.oneUser;
				}
				break;
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventSetNickName:
				{
					KTUser user = callbackParams.oneUser;
				}
				break;
			// Errors are only logged, together with the code, the description and the user
			// identifiers carried by the params.
			case KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.OnKTError:
				KTError error = callbackParams.playError;
				Debug.Log(
						"[------Unity------] AccountManager KTPlayParams.OnKTPlayError::::   " + "code:" + error.code +
						"    description:" + error.description + "  gameUserId:" + callbackParams.gameUserId +
						"  nickName:" + callbackParams.nickName + "  userId:" + callbackParams.userId);
				break;
			default:
				break;
		}
	}
	//ktplay Friendship 好友系统
	void onFriendShip(string param)
	{
		// Parses friendship callbacks. The friend-list branch casts each entry to KTUser and does
		// nothing further.
		KTFriendship.KTFriendShipCallbackParams callbackParams = new KTFriendship.KTFriendShipCallbackParams(param);

		switch (callbackParams.friendshipEventResult)
		{
			case KTFriendship.KTFriendShipCallbackParams.KTFriendshipEvent.KTPlayFriendShipEventFriendRequest:
				break;
			case KTFriendship.KTFriendShipCallbackParams.KTFriendshipEvent.KTPlayFriendShipEventFriendList:
				ArrayList items = callbackParams.friendList;
				int count = items.Count;
				for (int i = 0; i < count; i++)
				{
					KTUser user = (KTUser)items[i];
				}
				break;
			case KTFriendship.KTFriendShipCallbackParams.KTFriendshipEvent.OnKTError:
				KTError error = callbackParams.playError;
				break;
			default:
				break;
		}
	}
	//ktplay Leaderboard 排行榜
	public void onLeaderboard(string param)
	{
		// GameObject.Find returns only active objects, so an active object named
		// UIHudDialogReferences must be present whenever a leaderboard result arrives.
		refs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		KTPlayLeaderboard.KTLeaderboardCallbackParams callbackParams = new KTPlayLeaderboard.KTLeaderboardCallbackParams(param);
		switch (callbackParams.leaderboardEventResult)
		{
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventFriendsLeaderboard:
				KTPlayLeaderboard.KTLeaderboardPaginator friendsPaginator = callbackParams.friendLeaderboardPaginator;

				ArrayList items1 = friendsPaginator.items;
				int count1 = items1.Count;
				// The drag collider is sized by row count. For 10 rows the center y is 50 + 1 - 10
				// = 41 and the height is 2 * 10 = 20, so the top edge stays at 51 whatever the
				// count.
				refs.LeaderBoardFriendDragCollider.center = new Vector3(0.423f, (50f + 1 - count1), -50f);
				refs.LeaderBoardFriendDragCollider.size = new Vector3(1.15f, 0f + 2 * count1, 0f);
				for (int i = 0; i < count1; i++)
				{
					KTUser user = (KTUser)items1[i];
					// Rank comes from each entry's position in the returned list, starting at 1,
					// and overwrites the user's rank field before the row is filled.
					user.rank = i + 1;
					GameObject LeaderBoardFriendRank = (GameObject)Instantiate(refs.LeaderBoardRank, new Vector3(0, 0, 0), Quaternion.identity);
					// The row is parented first so that the position and scale set next are
					// relative to the list. Resetting the scale to 1 undoes any scale change from
					// reparenting.
					LeaderBoardFriendRank.transform.parent = refs.LeaderBoardFriendRankList.transform;
					// Rows stack downward 55 local units apart; for example, the third entry (i =
					// 2) sits at y = -110 and is named Rank3.
					LeaderBoardFriendRank.transform.localPosition = new Vector3(0f, i * -55, 0f);
					LeaderBoardFriendRank.transform.localScale = new Vector3(1f, 1f, 1f);
					LeaderBoardFriendRank.name = "Rank" + user.rank.ToString();
					LeaderBoardFriendRank.GetComponent<eLeaderBoardSetRank>().SetRankList(user);
					GlobalObjList.Add(LeaderBoardFriendRank);
				}
				break;
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventGlobalLeaderboard:
				KTPlayLeaderboard.KTLeaderboardPaginator globalPaginator = callbackParams.globalLeaderboardPaginator;

				ArrayList items = globalPaginator.items;

				int count = items.Count;
				// Same sizing as the friends collider, with the rows placed under the global list
				// instead.
				refs.LeaderBoardGlobalDragCollider.center = new Vector3(0.423f, (50f + 1 - count), -50f);
				refs.LeaderBoardGlobalDragCollider.size = new Vector3(1.15f, 0f + 2 * count, 0f);

                for (int i = 0; i < count; i++)
				{
					KTUser user = (KTUser)items[i];
					user.rank = i + 1;

					GameObject LeaderBoardGlobalRank = (GameObject)Instantiate(refs.LeaderBoardRank, new Vector3(0, 0, 0), Quaternion.identity);
					LeaderBoardGlobalRank.transform.parent = refs.LeaderBoardGlobalRankList.transform;
					LeaderBoardGlobalRank.transform.localPosition = new Vector3(0f, i * -55, 0f);
					LeaderBoardGlobalRank.transform.localScale = new Vector3(1f, 1f, 1f);
					LeaderBoardGlobalRank.name = "Rank" + user.rank.ToString();
					LeaderBoardGlobalRank.GetComponent<eLeaderBoardSetRank>().SetRankList(user);
					FriendObjList.Add(LeaderBoardGlobalRank);
				}
				break;
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventLastFriendsLeaderboard:
				KTPlayLeaderboard.KTLeaderboardPaginator lastFriendsPaginator = callbackParams.lastFriendLeaderboardPaginator;

				ArrayList itemsLastFriends = lastFriendsPaginator.items;
				int count2 = itemsLastFriends.Count;
				// The last-friends and last-global branches read the paginator items without using
				// them.
				for (int i = 0; i < count2; i++)
				{
					KTUser user = (KTUser)itemsLastFriends[i];
				}
				break;
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventLastGlobalLeaderboard:
				KTPlayLeaderboard.KTLeaderboardPaginator lastGlobalPaginator = callbackParams.lastGlobalLeaderboardPaginator;

				ArrayList itemsLastGlobal = lastGlobalPaginator.items;

				int count3 = itemsLastGlobal.Count;
				for (int i = 0; i < count3; i++)
				{
					KTUser user = (KTUser)itemsLastGlobal[i];
				}
				break;
			// A score report result needs no action here; errors are read but not acted on.
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.KTPlayLeaderboardEventReportScore:
				break;
			case KTPlayLeaderboard.KTLeaderboardCallbackParams.KTLeaderboardEvent.OnKTError:
				KTError error = callbackParams.playError;
				break;
			default:
				break;
		}
	}
	//ktplay Interstitial 插页界面
	public void onInterstitialState(string param)
	{
		KTPlay.KTPlayCallbackParams callbackParams = new KTPlay.KTPlayCallbackParams(param);
		KTPlay.KTPlayCallbackParams.KTPlayEvent eventParame = callbackParams.KTPlayEventResult;
		// Only OnInterstitialShow events go on to the state switch, and none of its three states
		// has any action.
		if (eventParame != KTPlay.KTPlayCallbackParams.KTPlayEvent.OnInterstitialShow)
		{
			return;
		}
		switch (callbackParams.interstitialState)
		{
			case KTPlay.KTPlayCallbackParams.KTInterstitialState.OnInterstitialNotificationWillAppear:
				break;
			case KTPlay.KTPlayCallbackParams.KTInterstitialState.OnInterstitialNotificationDidFinish:
				break;
			case KTPlay.KTPlayCallbackParams.KTInterstitialState.OnInterstitialNotificationDidCancel:
				break;
			default:
				break;
		}
	}
	#endregion
}
