// Stand-in for the KTPlay SDK's account manager: accounts kept in memory and, with the friends, scores and the signed-in user, in KTPlay.txt under COINPARTY_DATA (read at start, written on each change); the login view and the game-user login sign the player in (the stand-in plays the user).
using System.Collections.Generic;
using UnityEngine;

public class KTAccountManager
{
	internal static Dictionary<string, KTUser> users = new Dictionary<string, KTUser>();
	internal static KTUser current;
	static MonoBehaviour statusObj;
	static KTPlay.Callback statusCallback;
	static int lastUserId = 10000000;

	static KTAccountManager()
	{
		Load();
	}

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
		// With nobody signed in, no login form is shown: an account with an empty game user id and
		// login type ktplay is found or made, then signed in at once.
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
		Save();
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
		// User ids are counted up here from 10000001 rather than given by the service, and Load
		// picks the count up again from the number of saved users.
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
		Save();
		Debug.Log("KTPlay login: " + user.userId + " " + user.nickname);
		// The status-change callback runs inside this call, ahead of the caller's own callback,
		// and only once SetLoginStatusChange has been given a non-null object and callback.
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

	static string FilePath
	{
		get { return System.IO.Path.Combine(Application.persistentDataPath, "KTPlay.txt"); }
	}

	// one line a user, friend, score and the signed-in user, each in the callback strings' form
	internal static void Load()
	{
		if (!System.IO.File.Exists(FilePath))
			return;
		foreach (string line in System.IO.File.ReadAllLines(FilePath))
		{
			KTParams p = KTParams.Parse(line);
			if (p.Get("event") == "user")
				users[p.User("user").userId] = p.User("user");
			else if (p.Get("event") == "friend")
				KTFriendship.Of(p.Get("userId")).Add(p.Get("friendId"));
			else if (p.Get("event") == "score")
				KTPlayLeaderboard.Board(p.Get("leaderboardId")).Add(p.User("user"));
			else if (p.Get("event") == "current")
				current = users[p.Get("userId")];
		}
		lastUserId = 10000000 + users.Count;
	}

	internal static void Save()
	{
		List<string> lines = new List<string>();
		foreach (KTUser user in users.Values)
			lines.Add(new KTParams("user").SetUser("user", user).ToString());
		foreach (KeyValuePair<string, List<string>> friends in KTFriendship.friends)
			foreach (string id in friends.Value)
				lines.Add(new KTParams("friend").Set("userId", friends.Key).Set("friendId", id).ToString());
		foreach (KeyValuePair<string, List<KTUser>> board in KTPlayLeaderboard.boards)
			foreach (KTUser entry in board.Value)
				lines.Add(new KTParams("score").Set("leaderboardId", board.Key).SetUser("user", entry).ToString());
		if (current != null)
			lines.Add(new KTParams("current").Set("userId", current.userId).ToString());
		System.IO.File.WriteAllLines(FilePath, lines.ToArray());
	}
}
