// Stand-in for NGUI: EventDelegate, a callback in a tween's onFinished list; two are equal when they call the same method on the same target.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback ();

	Callback mCallback;

	public EventDelegate (Callback call)
	{
		mCallback = call;
	}

	public override bool Equals (object obj)
	{
		EventDelegate del = obj as EventDelegate;
		return del != null && Equals(mCallback, del.mCallback);
	}

	/// <summary>
	/// Unlike NGUI, there are no oneShot delegates, so Execute never removes one.
	/// </summary>
	public static void Execute (List<EventDelegate> list)
	{
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			del.mCallback();
			if (i >= list.Count) break;
			if (list[i] != del) continue;
			++i;
		}
	}

	public static void Add (List<EventDelegate> list, Callback callback)
	{
		Add(list, new EventDelegate(callback));
	}

	public static void Add (List<EventDelegate> list, EventDelegate ev)
	{
		for (int i = 0; i < list.Count; ++i)
			if (ev.Equals(list[i])) return;
		list.Add(ev);
	}
}
