// Stand-in for the KTPlay SDK's friendship API: a request to a known user is accepted at once (the stand-in plays the other side).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KTFriendship
{
	internal static Dictionary<string, List<string>> friends = new Dictionary<string, List<string>>();

	public class KTFriendShipCallbackParams
	{
		public enum KTFriendshipEvent { KTPlayFriendShipEventFriendRequest, KTPlayFriendShipEventFriendList, OnKTError }

		public KTFriendshipEvent friendshipEventResult;
		public ArrayList friendList;
		public int friendRequestCount;
		public KTError playError;

		public KTFriendShipCallbackParams(string param)
		{
			KTParams p = KTParams.Parse(param);
			friendshipEventResult = (KTFriendshipEvent)p.Enum("event", typeof(KTFriendshipEvent));
			friendList = p.Users("friendList");
			friendRequestCount = (int)p.Long("friendRequestCount");
			playError = p.PlayError();
		}
	}

	public static void SendFriendRequests(string userIds, MonoBehaviour obj, KTPlay.Callback callback)
	{
		KTUser me = KTAccountManager.current;
		if (me == null)
		{
			KTParams.Error(102, "not logged in").SendTo(obj, callback);
			return;
		}
		int count = 0;
		foreach (string id in (userIds ?? "").Split(','))
		{
			// Ids that are the player's own, unknown here or already friends are skipped and left
			// out of friendRequestCount, so a repeated request gives 0.
			if (id == me.userId || !KTAccountManager.users.ContainsKey(id) || Of(me.userId).Contains(id))
				continue;
			Of(me.userId).Add(id);
			Of(id).Add(me.userId);
			count++;
		}
		KTAccountManager.Save();
		new KTParams("KTPlayFriendShipEventFriendRequest").Set("friendRequestCount", count).SendTo(obj, callback);
	}

	public static void ShowFriendRequestsView()
	{
		KTPlay.Show();
	}

	public static void FriendList(MonoBehaviour obj, KTPlay.Callback callback)
	{
		KTUser me = KTAccountManager.current;
		if (me == null)
		{
			KTParams.Error(102, "not logged in").SendTo(obj, callback);
			return;
		}
		ArrayList list = new ArrayList();
		foreach (string id in Of(me.userId))
		{
			list.Add(KTAccountManager.users[id]);
		}
		new KTParams("KTPlayFriendShipEventFriendList").SetUsers("friendList", list).SendTo(obj, callback);
	}

	internal static List<string> Of(string userId)
	{
		List<string> list;
		if (!friends.TryGetValue(userId, out list))
		{
			list = new List<string>();
			friends[userId] = list;
		}
		return list;
	}
}
