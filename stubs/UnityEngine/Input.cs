// Stands in for Unity's UnityEngine.Input: touches, the mouse and keys, fed by the player's commands
// (EngineLoop.QueueTap, EngineLoop.QueueKey) one event at a time over the next frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		class Event
		{
			public bool tap;
			public Vector2 pos;
			public KeyCode key;
			public int stage;
		}

		static readonly Queue<Event> s_queue = new Queue<Event>();
		static readonly List<Touch> s_touches = new List<Touch>();
		static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_up = new HashSet<KeyCode>();
		static Vector3 s_mouse;

		internal static void QueueTap(float x, float y) { s_queue.Enqueue(new Event { tap = true, pos = new Vector2(x, y) }); }
		internal static void QueueKey(KeyCode key) { s_queue.Enqueue(new Event { key = key }); }

		// A tap is a press one frame and a release the next; a key is down one frame and up the next.
		internal static void BeginFrame()
		{
			s_touches.Clear();
			s_down.Clear();
			s_up.Clear();
			foreach(KeyCode k in s_held) s_up.Add(k);
			s_held.Clear();
			if(s_queue.Count == 0) return;
			Event e = s_queue.Peek();
			if(e.tap)
			{
				s_mouse = new Vector3(e.pos.x, e.pos.y, 0f);
				Touch t = new Touch();
				t.position = e.pos;
				t.phase = e.stage == 0 ? TouchPhase.Began : TouchPhase.Ended;
				s_touches.Add(t);
				if(e.stage == 0)
				{
					s_down.Add(KeyCode.Mouse0);
					s_held.Add(KeyCode.Mouse0);
				}
				else
					s_up.Add(KeyCode.Mouse0);
				if(++e.stage == 2) s_queue.Dequeue();
			}
			else
			{
				s_queue.Dequeue();
				s_down.Add(e.key);
				s_held.Add(e.key);
			}
		}

		public static int touchCount { get { return s_touches.Count; } }
		public static Touch GetTouch(int index) { return s_touches[index]; }
		public static Vector3 mousePosition { get { return s_mouse; } }
		public static bool GetMouseButton(int button) { return s_held.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return s_down.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return s_up.Contains(KeyCode.Mouse0 + button); }

		public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
		// The characters of the keys gone down this frame (letters lower case, digits, space, enter, backspace).
		public static string inputString
		{
			get
			{
				string s = "";
				foreach(KeyCode k in s_down)
					if(k >= KeyCode.A && k <= KeyCode.Z) s += (char)('a' + (k - KeyCode.A));
					else if(k >= KeyCode.Alpha0 && k <= KeyCode.Alpha9) s += (char)('0' + (k - KeyCode.Alpha0));
					else if(k == KeyCode.Space) s += ' ';
					else if(k == KeyCode.Return) s += '\n';
					else if(k == KeyCode.Backspace) s += '\b';
				return s;
			}
		}
	}
}
