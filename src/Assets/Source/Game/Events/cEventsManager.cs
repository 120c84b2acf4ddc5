using System;
using UnityEngine;

public static class cEventsManager
{
	// Events run in weekly rounds from Monday 00:00, Concert and Science in turn.
	// The event sale runs in the last saleDays of each round.
	const int eventDays = 7;
	const int saleDays = 3;

	// Game clock: the launch date moved on by game time
	static DateTime clockStart = DateTime.Now;

	static DateTime firstMonday = new DateTime(2001, 1, 1);

	static DateTime Now
	{
		get
		{
			return clockStart.AddSeconds(Time.time);
		}
	}

	static DateTime EventStart
	{
		get
		{
			int days = (Now.Date - firstMonday).Days;
			return firstMonday.AddDays(days - days % eventDays);
		}
	}

	static DateTime EventEnd
	{
		get
		{
			return EventStart.AddDays(eventDays);
		}
	}

	public static EventTypes eventType
	{
		get
		{
			int round = (EventStart - firstMonday).Days / eventDays;
			return (round % 2 == 0) ? EventTypes.Concert : EventTypes.Science;
		}
	}

	// Tag of the running event's prize (cSpawner.eventPrefab), checked by the collect zone
	public static string eventPrefabTag
	{
		get
		{
			return (eventType == EventTypes.Science) ? "scienceEventTag" : "concertEventTag";
		}
	}

	static TimeSpan EventTimeLeft()
	{
		return EventEnd - Now;
	}

	public static bool IsEventRewardValid()
	{
		return EventTimeLeft().TotalSeconds > 0;
	}

	public static bool IsEventSaleValid()
	{
		TimeSpan left = EventTimeLeft();
		return left.TotalSeconds > 0 && left.TotalDays <= saleDays;
	}
}
