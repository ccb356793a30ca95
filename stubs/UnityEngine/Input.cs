// Stands in for Unity's UnityEngine.Input: touches, the mouse and keys, fed by the player's commands
// (EngineLoop.QueueTap, EngineLoop.QueueKey) one event at a time over the next frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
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
				t.rawPosition = e.pos;
				t.tapCount = 1;
				t.deltaTime = Time.deltaTime;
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
		public static Touch[] touches { get { return s_touches.ToArray(); } }
		public static bool touchSupported { get { return true; } }
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool simulateMouseWithTouches { get; set; } = true;

		public static Vector3 mousePosition { get { return s_mouse; } }
		public static Vector2 mouseScrollDelta { get { return Vector2.zero; } }
		public static bool mousePresent { get { return true; } }
		public static bool GetMouseButton(int button) { return s_held.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return s_down.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return s_up.Contains(KeyCode.Mouse0 + button); }

		public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
		public static bool GetKey(string name) { return GetKey(Parse(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(Parse(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(Parse(name)); }
		public static bool anyKey { get { return s_held.Count > 0; } }
		public static bool anyKeyDown { get { return s_down.Count > 0; } }
		public static string inputString { get { return ""; } }

		static KeyCode Parse(string name)
		{
			switch(name)
			{
				case "escape": return KeyCode.Escape;
				case "return": case "enter": return KeyCode.Return;
				case "space": return KeyCode.Space;
				case "backspace": return KeyCode.Backspace;
				case "tab": return KeyCode.Tab;
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
			}
			KeyCode k;
			if(name != null && name.Length == 1 && char.IsDigit(name[0])) return KeyCode.Alpha0 + (name[0] - '0');
			if(Enum.TryParse(name, true, out k)) return k;
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}

		public static float GetAxis(string axisName) { return 0f; }
		public static float GetAxisRaw(string axisName) { return 0f; }
		public static bool GetButton(string buttonName) { return false; }
		public static bool GetButtonDown(string buttonName) { return false; }
		public static bool GetButtonUp(string buttonName) { return false; }
		public static Vector3 acceleration { get { return new Vector3(0f, 0f, -1f); } }
	}
}
