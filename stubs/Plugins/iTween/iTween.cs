// Stand-in for iTween: MoveTo along "path" (world space, linear), FadeTo as a timed no-op, Hash, StopByName.
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
	}

	public enum LoopType
	{
		none,
		pingPong,
	}

	static List<iTween> tweens = new List<iTween>();

	string _name;
	string type;
	Vector3[] points;
	float time = 1f;
	float delay = 0f;
	float elapsed = 0f;
	LoopType loopType = LoopType.none;
	string onComplete;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable(args.Length / 2);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		args = CleanArgs(args);
		// Needs a "path" array, with no check: iTween's MoveTo also takes a "position" or x, y, z
		// target.
		Vector3[] path = (Vector3[])args["path"];

		// like iTween's "movetopath": the way starts where the object is
		Vector3[] pts = new Vector3[path.Length + 1];
		pts[0] = target.transform.position;
		Array.Copy(path, 0, pts, 1, path.Length);
		Launch(target, args, "move").points = pts;
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		// Only waits out delay and time, then sends oncomplete; iTween's FadeTo changes the
		// object's alpha.
		Launch(target, CleanArgs(args), "fade");
	}

	public static void StopByName (string name)
	{
		for (int i = tweens.Count - 1; i >= 0; --i)
		{
			iTween t = tweens[i];
			if (t == null)
				tweens.RemoveAt(i);
			else if (t._name == name)
				t.Stop();
		}
	}

	static Hashtable CleanArgs (Hashtable args)
	{
		Hashtable clean = new Hashtable(args.Count);
		foreach (DictionaryEntry e in args)
		{
			string key = e.Key as string;
			clean[key != null ? key.ToLower() : e.Key] = e.Value;
		}
		return clean;
	}

	static iTween Launch (GameObject target, Hashtable args, string type)
	{
		// a new tween of the same kind replaces the old one on that object
		for (int i = tweens.Count - 1; i >= 0; --i)
		{
			iTween old = tweens[i];
			if (old == null) tweens.RemoveAt(i);
			else if (old.gameObject == target && old.type == type) old.Stop();
		}

		iTween t = target.AddComponent<iTween>();
		t.type = type;
		t._name = args["name"] as string;
		if (args.Contains("time")) t.time = Convert.ToSingle(args["time"]);
		if (args.Contains("delay")) t.delay = Convert.ToSingle(args["delay"]);
		if (args.Contains("looptype")) t.loopType = (LoopType)args["looptype"];
		t.onComplete = args["oncomplete"] as string;
		tweens.Add(t);
		return t;
	}

	void Stop ()
	{
		tweens.Remove(this);
		enabled = false;
		Destroy(this);
	}

	void OnDestroy ()
	{
		tweens.Remove(this);
	}

	void Update ()
	{
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			return;
		}
		elapsed += Time.deltaTime;
		float percent = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
		if (points != null) transform.position = PointOnPath(percent);
		if (percent < 1f) return;

		if (loopType == LoopType.none)
		{
			Stop();
			if (!string.IsNullOrEmpty(onComplete)) gameObject.SendMessage(onComplete, SendMessageOptions.DontRequireReceiver);
			return;
		}
		elapsed = 0f;
		if (loopType == LoopType.pingPong && points != null) Array.Reverse(points);
	}

	/// <summary>
	/// Walks straight segments at an even pace with no easing; iTween's path moves follow a curve
	/// through the points, eased by default.
	/// </summary>
	Vector3 PointOnPath (float percent)
	{
		if (percent >= 1f) return points[points.Length - 1];
		float total = 0f;
		for (int i = 0; i + 1 < points.Length; ++i)
			total += Vector3.Distance(points[i], points[i + 1]);

		float d = percent * total;
		for (int i = 0; i + 1 < points.Length; ++i)
		{
			float seg = Vector3.Distance(points[i], points[i + 1]);
			if (seg > 0f && d <= seg) return Vector3.Lerp(points[i], points[i + 1], d / seg);
			d -= seg;
		}
		return points[points.Length - 1];
	}
}
