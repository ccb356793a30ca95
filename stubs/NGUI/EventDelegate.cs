// Stands in for NGUI's EventDelegate: a callback kept in a list (a button's onClick, a tween's
// onFinished, an input's onSubmit ...) and run by Execute.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;
	/// <summary>Removed from its list after it ran once.</summary>
	public bool oneShot;

	public EventDelegate() { }
	public EventDelegate(Callback call) { mCallback = call; }

	public bool Execute()
	{
		if (mCallback == null)
			return false;
		mCallback();
		return true;
	}

	public override bool Equals(object obj)
	{
		if (obj is Callback cb)
			return mCallback == cb;
		if (obj is EventDelegate ed)
			return ReferenceEquals(this, ed) || (mCallback != null && mCallback == ed.mCallback);
		return false;
	}

	public override int GetHashCode() { return mCallback != null ? mCallback.GetHashCode() : 0; }

	/// <summary>Runs every delegate of the list; the one-shot ones leave the list.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
			return;
		// Delegates added to the list while it runs wait for the next call in this stub; NGUI
		// walks the live list and runs them in the same call.
		var copy = list.ToArray();
		foreach (var ed in copy)
		{
			if (ed == null)
				continue;
			ed.Execute();
			if (ed.oneShot)
				list.Remove(ed);
		}
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null)
			return;
		list.Clear();
		if (callback != null)
			list.Add(new EventDelegate(callback));
	}

	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		if (list == null)
			return;
		list.Clear();
		if (del != null)
			list.Add(del);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null || callback == null)
			return null;
		foreach (var ed in list)
			if (ed != null && ed.Equals(callback))
				return ed;
		var del = new EventDelegate(callback);
		del.oneShot = oneShot;
		list.Add(del);
		return del;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		Add(list, ev, ev != null && ev.oneShot);
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null || ev == null)
			return;
		foreach (var ed in list)
			if (ed != null && ed.Equals(ev))
				return;
		ev.oneShot = oneShot;
		list.Add(ev);
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null)
			return false;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i] != null && list[i].Equals(callback))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

	public static bool Remove(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null || ev == null)
			return false;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i] != null && list[i].Equals(ev))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}
}
