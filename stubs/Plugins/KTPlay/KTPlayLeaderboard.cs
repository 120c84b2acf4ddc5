// Stand-in for the KTPlay SDK's leaderboards: reported scores kept per leaderboard id (saved with the accounts), best score first; the "last" (previous period) boards are empty.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KTPlayLeaderboard
{
	// leaderboard id -> entries (userId, score, originScore, scoreTag), best first, earlier report first on a tie
	internal static Dictionary<string, List<KTUser>> boards = new Dictionary<string, List<KTUser>>();

	public class KTLeaderboardPaginator
	{
		public ArrayList items;
		public int total;
		public string nextCursor;
		public long myRank;
		public string myScore;
		public string myScoreTag;
		public long myOriginScore;
	}

	public class KTLeaderboardCallbackParams
	{
		public enum KTLeaderboardEvent { KTPlayLeaderboardEventFriendsLeaderboard, KTPlayLeaderboardEventGlobalLeaderboard, KTPlayLeaderboardEventLastFriendsLeaderboard, KTPlayLeaderboardEventLastGlobalLeaderboard, KTPlayLeaderboardEventReportScore, OnKTError }

		public KTLeaderboardEvent leaderboardEventResult;
		public KTLeaderboardPaginator friendLeaderboardPaginator;
		public KTLeaderboardPaginator globalLeaderboardPaginator;
		public KTLeaderboardPaginator lastFriendLeaderboardPaginator;
		public KTLeaderboardPaginator lastGlobalLeaderboardPaginator;
		public string leaderboardId;
		public long score;
		public string scoreTag;
		public KTError playError;

		public KTLeaderboardCallbackParams(string param)
		{
			KTParams p = KTParams.Parse(param);
			leaderboardEventResult = (KTLeaderboardEvent)p.Enum("event", typeof(KTLeaderboardEvent));
			leaderboardId = p.Get("leaderboardId");
			score = p.Long("score");
			scoreTag = p.Get("scoreTag");
			playError = p.PlayError();
			if (!p.Has("total"))
				return;
			KTLeaderboardPaginator page = new KTLeaderboardPaginator();
			page.items = p.Users("items");
			page.total = (int)p.Long("total");
			page.nextCursor = p.Get("nextCursor");
			page.myRank = p.Long("myRank");
			page.myScore = p.Get("myScore");
			page.myScoreTag = p.Get("myScoreTag");
			page.myOriginScore = p.Long("myOriginScore");
			switch (leaderboardEventResult)
			{
				case KTLeaderboardEvent.KTPlayLeaderboardEventFriendsLeaderboard:
					friendLeaderboardPaginator = page;
					break;
				case KTLeaderboardEvent.KTPlayLeaderboardEventGlobalLeaderboard:
					globalLeaderboardPaginator = page;
					break;
				case KTLeaderboardEvent.KTPlayLeaderboardEventLastFriendsLeaderboard:
					lastFriendLeaderboardPaginator = page;
					break;
				case KTLeaderboardEvent.KTPlayLeaderboardEventLastGlobalLeaderboard:
					lastGlobalLeaderboardPaginator = page;
					break;
			}
		}
	}

	public static void GlobalLeaderboard(string leaderboardId, int startIndex, int count, MonoBehaviour obj, KTPlay.Callback callback)
	{
		Answer("KTPlayLeaderboardEventGlobalLeaderboard", leaderboardId, startIndex, count, false, false, obj, callback);
	}

	public static void FriendsLeaderboard(string leaderboardId, int startIndex, int count, MonoBehaviour obj, KTPlay.Callback callback)
	{
		Answer("KTPlayLeaderboardEventFriendsLeaderboard", leaderboardId, startIndex, count, true, false, obj, callback);
	}

	public static void LastGlobalLeaderboard(string leaderboardId, int startIndex, int count, MonoBehaviour obj, KTPlay.Callback callback)
	{
		Answer("KTPlayLeaderboardEventLastGlobalLeaderboard", leaderboardId, startIndex, count, false, true, obj, callback);
	}

	public static void LastFriendsLeaderboard(string leaderboardId, int startIndex, int count, MonoBehaviour obj, KTPlay.Callback callback)
	{
		Answer("KTPlayLeaderboardEventLastFriendsLeaderboard", leaderboardId, startIndex, count, true, true, obj, callback);
	}

	public static void ReportScore(long score, string leaderboardId, string scoreTag, MonoBehaviour obj, KTPlay.Callback callback)
	{
		KTUser me = KTAccountManager.current;
		KTParams error = Refusal(leaderboardId, true);
		if (error != null)
		{
			error.Set("score", score).SendTo(obj, callback);
			return;
		}
		List<KTUser> board = Board(leaderboardId);
		int old = board.FindIndex(delegate(KTUser e) { return e.userId == me.userId; });
		if (old < 0 || board[old].originScore < score)
		{
			if (old >= 0)
				board.RemoveAt(old);
			KTUser entry = new KTUser();
			entry.userId = me.userId;
			entry.originScore = score;
			entry.score = score.ToString();
			entry.scoreTag = scoreTag ?? "";
			int at = board.FindIndex(delegate(KTUser e) { return e.originScore < score; });
			board.Insert(at < 0 ? board.Count : at, entry);
			KTAccountManager.Save();
		}
		new KTParams("KTPlayLeaderboardEventReportScore").Set("leaderboardId", leaderboardId).Set("score", score).Set("scoreTag", scoreTag).SendTo(obj, callback);
	}

	static void Answer(string eventName, string leaderboardId, int startIndex, int count, bool friendsOnly, bool lastPeriod, MonoBehaviour obj, KTPlay.Callback callback)
	{
		KTUser me = KTAccountManager.current;
		KTParams error = Refusal(leaderboardId, friendsOnly);
		if (error != null)
		{
			error.SendTo(obj, callback);
			return;
		}
		List<KTUser> ranked = new List<KTUser>();
		if (!lastPeriod)
		{
			foreach (KTUser entry in Board(leaderboardId))
			{
				if (friendsOnly && entry.userId != me.userId && !KTFriendship.Of(me.userId).Contains(entry.userId))
					continue;
				KTUser user = KTAccountManager.users[entry.userId].Copy();
				user.score = entry.score;
				user.originScore = entry.originScore;
				user.scoreTag = entry.scoreTag;
				user.rank = ranked.Count + 1;
				ranked.Add(user);
			}
		}
		KTParams p = new KTParams(eventName).Set("leaderboardId", leaderboardId).Set("total", ranked.Count);
		int start = Mathf.Max(0, startIndex);
		int end = Mathf.Min(ranked.Count, start + Mathf.Max(0, count));
		p.SetUsers("items", start < end ? ranked.GetRange(start, end - start) : new List<KTUser>());
		p.Set("nextCursor", end < ranked.Count ? end.ToString() : "");
		KTUser mine = me == null ? null : ranked.Find(delegate(KTUser u) { return u.userId == me.userId; });
		if (mine != null)
			p.Set("myRank", mine.rank).Set("myScore", mine.score).Set("myScoreTag", mine.scoreTag).Set("myOriginScore", mine.originScore);
		p.SendTo(obj, callback);
	}

	static KTParams Refusal(string leaderboardId, bool needsLogin)
	{
		if (needsLogin && KTAccountManager.current == null)
			return KTParams.Error(102, "not logged in").Set("leaderboardId", leaderboardId);
		if (leaderboardId == null)
			return KTParams.Error(106, "no leaderboard id").Set("leaderboardId", leaderboardId);
		return null;
	}

	internal static List<KTUser> Board(string leaderboardId)
	{
		List<KTUser> board;
		if (!boards.TryGetValue(leaderboardId, out board))
		{
			board = new List<KTUser>();
			boards[leaderboardId] = board;
		}
		return board;
	}
}
