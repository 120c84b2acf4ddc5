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

	public bool Execute ()
	{
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	public override bool Equals (object obj)
	{
		if (obj == null) return mCallback == null;
		if (obj is Callback) return Equals(mCallback, obj);
		EventDelegate del = obj as EventDelegate;
		return del != null && Equals(mCallback, del.mCallback);
	}

	public override int GetHashCode ()
	{
		return mCallback != null ? mCallback.GetHashCode() : 0;
	}

	public static void Execute (List<EventDelegate> list)
	{
		if (list == null) return;

		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];

			if (del != null)
			{
				del.Execute();
				if (i >= list.Count) break;
				if (list[i] != del) continue;
			}
			++i;
		}
	}

	public static void Add (List<EventDelegate> list, Callback callback)
	{
		Add(list, new EventDelegate(callback));
	}

	public static void Add (List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null || ev == null) return;
		for (int i = 0; i < list.Count; ++i)
			if (ev.Equals(list[i])) return;
		list.Add(ev);
	}
}
