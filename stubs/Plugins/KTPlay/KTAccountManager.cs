// Stand-in for the KTPlay SDK's account manager: accounts kept in memory; the login view and the game-user login sign the player in (the stand-in plays the user).
using System.Collections.Generic;
using UnityEngine;

public class KTAccountManager
{
	internal static Dictionary<string, KTUser> users = new Dictionary<string, KTUser>();
	internal static KTUser current;
	static MonoBehaviour statusObj;
	static KTPlay.Callback statusCallback;
	static int lastUserId = 10000000;

	public class KTAccountManagerCallbackParams
	{
		public enum KTAccountManagerEvent { KTPlayAccountEventUserProfile, KTPlayAccountEventStatusChange, KTPlayAccountEventLoginViewLogin, KTPlayAccountEventLoginWhithGameUser, KTPlayAccountEventSetNickName, OnKTError }

		public KTAccountManagerEvent accountManagerEventResult;
		public KTUser oneUser;
		public KTUser statusUser;
		public bool isLogin;
		public string userId;
		public string gameUserId;
		public string nickName;
		public KTError playError;

		public KTAccountManagerCallbackParams(string param)
		{
			KTParams p = KTParams.Parse(param);
			accountManagerEventResult = (KTAccountManagerEvent)p.Enum("event", typeof(KTAccountManagerEvent));
			oneUser = p.User("oneUser");
			statusUser = p.User("statusUser");
			isLogin = p.Bool("isLogin");
			userId = p.Get("userId");
			gameUserId = p.Get("gameUserId");
			nickName = p.Get("nickName");
			playError = p.PlayError();
		}
	}

	public static void SetLoginStatusChange(MonoBehaviour obj, KTPlay.Callback callback)
	{
		statusObj = obj;
		statusCallback = callback;
	}

	public static bool IsLoggedIn()
	{
		return current != null;
	}

	public static KTUser CurrentAccount()
	{
		return current == null ? null : current.Copy();
	}

	public static void ShowLoginView(bool closeable, MonoBehaviour obj, KTPlay.Callback callback)
	{
		if (current == null)
			Login(FindGameUser("", "ktplay"));
		new KTParams("KTPlayAccountEventLoginViewLogin").SetUser("oneUser", current).SendTo(obj, callback);
	}

	public static void loginWithGameUser(string gameUserId, MonoBehaviour obj, KTPlay.Callback callback)
	{
		Login(FindGameUser(gameUserId, "game"));
		new KTParams("KTPlayAccountEventLoginWhithGameUser").SetUser("oneUser", current).Set("gameUserId", gameUserId).SendTo(obj, callback);
	}

	public static void setNickname(string nickname, MonoBehaviour obj, KTPlay.Callback callback)
	{
		if (current == null)
		{
			KTParams.Error(102, "not logged in").Set("nickName", nickname).SendTo(obj, callback);
			return;
		}
		current.nickname = nickname;
		new KTParams("KTPlayAccountEventSetNickName").SetUser("oneUser", current).Set("nickName", nickname).SendTo(obj, callback);
	}

	public static void UserProfile(string userId, MonoBehaviour obj, KTPlay.Callback callback)
	{
		KTUser user;
		if (userId == null || !users.TryGetValue(userId, out user))
		{
			KTParams.Error(103, "no such user").Set("userId", userId).SendTo(obj, callback);
			return;
		}
		new KTParams("KTPlayAccountEventUserProfile").SetUser("oneUser", user).Set("userId", userId).SendTo(obj, callback);
	}

	static KTUser FindGameUser(string gameUserId, string loginType)
	{
		foreach (KTUser user in users.Values)
		{
			if (user.gameUserId == gameUserId && user.loginType == loginType)
				return user;
		}
		lastUserId++;
		KTUser created = new KTUser();
		created.userId = lastUserId.ToString();
		created.nickname = gameUserId != "" ? gameUserId : "Player" + created.userId;
		created.gameUserId = gameUserId;
		created.loginType = loginType;
		users[created.userId] = created;
		return created;
	}

	static void Login(KTUser user)
	{
		current = user;
		Debug.Log("KTPlay login: " + user.userId + " " + user.nickname);
		new KTParams("KTPlayAccountEventStatusChange").SetUser("statusUser", user).Set("isLogin", true).SendTo(statusObj, statusCallback);
	}

	internal static void Reset()
	{
		users.Clear();
		current = null;
		lastUserId = 10000000;
		statusObj = null;
		statusCallback = null;
	}
}
