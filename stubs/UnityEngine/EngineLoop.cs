// Stands in for the Unity engine's player loop: the scene's objects, the lifecycle messages,
// coroutines, Invoke and deferred Destroy, run once a frame. The player (stubs/UnityPlayer) and tests
// call Frame(); the rest is the engine's own bookkeeping.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		// Seconds of game time each frame advances.
		public static float step = 1f / 30f;

		internal static readonly Action s_none = () => {};
		internal static int s_building_asset;
		internal static bool building_asset { get { return s_building_asset > 0; } }
		internal static int s_suspend;
		static readonly List<GameObject> s_refresh_later = new List<GameObject>();
		internal static bool placeholder_scene = true;
		static bool s_in_end_of_frame;

		static readonly List<GameObject> s_roots = new List<GameObject>();
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<InvokeCall> s_invokes = new List<InvokeCall>();
		static readonly List<KeyValuePair<Object, double>> s_destroy = new List<KeyValuePair<Object, double>>();
		internal static Action s_end_of_frame_jobs;

		class InvokeCall
		{
			public MonoBehaviour owner;
			public string method;
			public double time;
			public float rate;
			public bool cancelled;
		}

		// --- frames -------------------------------------------------------------------------------

		public static void Frames(int n)
		{
			for(int i = 0; i < n && !Application.s_quit; i++)
				Frame();
		}

		public static void Frame()
		{
			Time.BeginFrame(step);
			WWW.WaitPending();
			Input.BeginFrame();

			while(Time.s_fixed_time + Time.fixedDeltaTime <= Time.s_time)
			{
				Time.s_fixed_time += Time.fixedDeltaTime;
				Time.inFixedTimeStep = true;
				foreach(MonoBehaviour b in s_behaviours.ToArray())
					if(Runs(b))
						Run(b, ref b.m_fixed_update, "FixedUpdate");
				Time.inFixedTimeStep = false;
			}

			StartPass();
			foreach(MonoBehaviour b in s_behaviours.ToArray())
				if(Runs(b))
					Run(b, ref b.m_update, "Update");
			InvokePass();
			Resume(Coroutine.Wait.NextFrame);
			Resume(Coroutine.Wait.Seconds);
			Resume(Coroutine.Wait.Operation);
			foreach(MonoBehaviour b in s_behaviours.ToArray())
				if(Runs(b))
					Run(b, ref b.m_late_update, "LateUpdate");

			s_in_end_of_frame = true;
			Resume(Coroutine.Wait.EndOfFrame);
			s_in_end_of_frame = false;
			Action jobs = s_end_of_frame_jobs;
			s_end_of_frame_jobs = null;
			if(jobs != null) jobs();
			DestroyPass();
			Compact();
		}

		static bool Runs(MonoBehaviour b)
		{
			return b.m_started && !b.m_destroyed && b.m_enabled && b.m_go.m_live;
		}

		static void Run(MonoBehaviour b, ref Action bound, string name)
		{
			if(bound == null) bound = Messages.Bind(b, name);
			if(bound == s_none) return;
			try
			{
				bound();
			}
			catch(Exception e)
			{
				Debug.LogException(e);
			}
		}

		static void StartPass()
		{
			for(int round = 0; round < 8; round++)
			{
				bool any = false;
				foreach(MonoBehaviour b in s_behaviours.ToArray())
				{
					if(b.m_started || b.m_destroyed || !b.m_enabled || !b.m_go.m_live) continue;
					b.m_started = true;
					any = true;
					Messages.Call(b, "Start");
				}
				if(!any) break;
			}
		}

		static void Compact()
		{
			s_behaviours.RemoveAll(b => b.m_destroyed);
			s_coroutines.RemoveAll(c => c.done);
			s_invokes.RemoveAll(i => i.cancelled);
		}

		// --- objects ------------------------------------------------------------------------------

		internal static void RegisterObject(GameObject go)
		{
			if(go.m_in_scene)
				s_roots.Add(go);
			Refresh(go);
		}

		internal static void AddRoot(GameObject go)
		{
			if(go.m_in_scene && !go.m_destroyed && !s_roots.Contains(go))
				s_roots.Add(go);
		}
		internal static void RemoveRoot(GameObject go) { s_roots.Remove(go); }

		// The scene's root objects, in the order they were made.
		public static GameObject[] Roots()
		{
			return s_roots.FindAll(g => !g.m_destroyed).ToArray();
		}

		internal static List<GameObject> AllSceneObjectsSnapshot() { return new List<GameObject>(AllSceneObjects()); }

		// Application.Quit was called.
		public static bool quitRequested { get { return Application.s_quit; } }

		internal static IEnumerable<GameObject> AllSceneObjects()
		{
			Stack<Transform> stack = new Stack<Transform>();
			GameObject[] roots = Roots();
			for(int i = roots.Length - 1; i >= 0; i--)
				stack.Push(roots[i].m_transform);
			while(stack.Count > 0)
			{
				Transform t = stack.Pop();
				if(t.m_destroyed) continue;
				yield return t.m_go;
				for(int i = t.m_children.Count - 1; i >= 0; i--)
					stack.Push(t.m_children[i]);
			}
		}

		// "name" anywhere, or a path "a/b/c" ("/a/b" from a root); active objects only.
		internal static GameObject FindByPath(string path)
		{
			if(string.IsNullOrEmpty(path)) return null;
			bool from_root = path.StartsWith("/");
			string[] parts = path.Trim('/').Split('/');
			string rest = string.Join("/", parts, 1, parts.Length - 1);
			List<GameObject> starts = new List<GameObject>();
			foreach(GameObject r in Roots())
				if(r.name == parts[0]) starts.Add(r);
			if(!from_root)
				foreach(GameObject g in AllSceneObjects())
					if(g.name == parts[0] && (object)g.m_transform.m_parent != null) starts.Add(g);
			foreach(GameObject s in starts)
			{
				Transform t = rest.Length == 0 ? s.m_transform : s.m_transform.FindPath(rest);
				if((object)t != null && t.m_go.activeInHierarchy)
					return t.m_go;
			}
			return null;
		}

		internal static Component AddComponent(GameObject go, Type type, bool fill, bool fill_fields = false)
		{
			if(type == null || !typeof(Component).IsAssignableFrom(type))
				throw new ArgumentException("AddComponent asking for invalid type " + type);
			if(type == typeof(Transform))
				return go.m_transform;
			if(type.IsAbstract)
			{
				Debug.LogError("Cannot add component of type '" + type.Name + "' because it is abstract.");
				return null;
			}
			if(fill)
				foreach(RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
					foreach(Type r in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
						if(r != null && (object)go.FindComponent(r) == null)
							AddComponent(go, r, fill);
			Component c = Create(type, go);
			go.m_components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if((object)b != null)
				s_behaviours.Add(b);
			if(fill_fields && go.IsPlaceholder)
				Placeholders.FillFields(c);
			if(go.m_live && s_suspend == 0 && !c.m_destroyed)
				c.OnLive();
			return c;
		}

		// Unity sets a component's gameObject before its constructor runs.
		static Component Create(Type type, GameObject go)
		{
			Component c = (Component)RuntimeHelpers.GetUninitializedObject(type);
			c.m_go = go;
			ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(ctor != null)
				Messages.Invoke(c, ctor, null);
			return c;
		}

		// Runs the activation messages of an object and its children whose active state changed.
		internal static void Refresh(GameObject go)
		{
			if(s_suspend > 0)
			{
				s_refresh_later.Add(go);
				return;
			}
			bool live = go.m_in_scene && !go.m_destroyed && go.activeInHierarchy;
			if(live != go.m_live)
			{
				go.m_live = live;
				foreach(Component c in go.m_components.ToArray())
				{
					if(go.m_live != live) break;
					if(c.m_destroyed) continue;
					try
					{
						if(live) c.OnLive();
						else c.OnDead();
					}
					catch(Exception e)
					{
						Debug.LogException(e);
					}
				}
			}
			foreach(Transform t in go.m_transform.m_children.ToArray())
				Refresh(t.m_go);
		}

		// Ends a stretch in which activation messages wait (while Instantiate copies objects).
		internal static void EndSuspend()
		{
			if(--s_suspend > 0) return;
			GameObject[] later = s_refresh_later.ToArray();
			s_refresh_later.Clear();
			foreach(GameObject go in later)
				Refresh(go);
		}

		// --- destroy ------------------------------------------------------------------------------

		internal static void QueueDestroy(Object obj, float delay)
		{
			s_destroy.Add(new KeyValuePair<Object, double>(obj, Time.s_time + delay));
		}

		static void DestroyPass()
		{
			for(int round = 0; round < 8 && s_destroy.Count > 0; round++)
			{
				List<KeyValuePair<Object, double>> due = s_destroy.FindAll(p => p.Value <= Time.s_time + 1e-9);
				if(due.Count == 0) break;
				s_destroy.RemoveAll(p => p.Value <= Time.s_time + 1e-9);
				foreach(KeyValuePair<Object, double> p in due)
					DestroyNow(p.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if((object)obj == null || obj.m_destroyed) return;
			GameObject go = obj as GameObject;
			if((object)go != null)
			{
				DestroyObject(go);
				if((object)go.m_transform.m_parent != null)
					go.m_transform.m_parent.m_children.Remove(go.m_transform);
				s_roots.Remove(go);
				return;
			}
			Transform tr = obj as Transform;
			if((object)tr != null)
			{
				Debug.LogError("Can't destroy Transform component of '" + tr.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
				return;
			}
			Component c = obj as Component;
			if((object)c != null)
			{
				DestroyComponent(c);
				c.m_go.m_components.Remove(c);
				return;
			}
			obj.m_destroyed = true;
		}

		static void DestroyComponent(Component c)
		{
			if(c.m_destroyed) return;
			try
			{
				if(c.m_go.m_live) c.OnDestroyed();
				else if(c is MonoBehaviour && ((MonoBehaviour)c).m_awoken) c.OnDestroyed();
			}
			catch(Exception e)
			{
				Debug.LogException(e);
			}
			c.m_destroyed = true;
		}

		static void DestroyObject(GameObject go)
		{
			if(go.m_destroyed) return;
			foreach(Component c in go.m_components.ToArray())
				if(!(c is Transform))
					DestroyComponent(c);
			foreach(Transform t in go.m_transform.m_children.ToArray())
				DestroyObject(t.m_go);
			go.m_live = false;
			go.m_destroyed = true;
			go.m_transform.m_destroyed = true;
		}

		// --- coroutines ---------------------------------------------------------------------------

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			if(owner.m_destroyed || !owner.m_go.m_live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.m_go.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routine = routine;
			co.method_name = method;
			s_coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			if(co.done) return;
			co.wait = Coroutine.Wait.None;
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch(Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if(co.done) return;
			if(!more)
			{
				Finish(co);
				return;
			}
			object y = co.routine.Current;
			co.resume_frame = Time.frameCount + 1;
			if(y is WaitForSeconds)
			{
				co.wait = Coroutine.Wait.Seconds;
				co.resume_time = Time.s_time + ((WaitForSeconds)y).m_Seconds;
			}
			else if(y is WaitForEndOfFrame)
			{
				co.wait = Coroutine.Wait.EndOfFrame;
				if(!s_in_end_of_frame) co.resume_frame = Time.frameCount;
			}
			else if(y is Coroutine)
				WaitFor(co, (Coroutine)y);
			else if(y is IEnumerator)
			{
				if(co.owner.m_destroyed || !co.owner.m_go.m_live)
					return;
				Coroutine inner = new Coroutine();
				inner.owner = co.owner;
				inner.routine = (IEnumerator)y;
				s_coroutines.Add(inner);
				WaitFor(co, inner);
				Step(inner);
			}
			else if(y is AsyncOperation)
			{
				co.wait = Coroutine.Wait.Operation;
				co.wait_op = (AsyncOperation)y;
			}
			else
				co.wait = Coroutine.Wait.NextFrame;
		}

		static void WaitFor(Coroutine co, Coroutine inner)
		{
			if(inner.done)
			{
				co.wait = Coroutine.Wait.NextFrame;
				return;
			}
			co.wait = Coroutine.Wait.Routine;
			co.wait_for = inner;
			inner.waiters.Add(co);
		}

		static void Finish(Coroutine co)
		{
			co.done = true;
			foreach(Coroutine w in co.waiters.ToArray())
				if(!w.done && w.wait == Coroutine.Wait.Routine && w.wait_for == co)
					Step(w);
			co.waiters.Clear();
		}

		static void Resume(Coroutine.Wait kind)
		{
			foreach(Coroutine co in s_coroutines.ToArray())
			{
				if(co.done || co.wait != kind || Time.frameCount < co.resume_frame) continue;
				if(kind == Coroutine.Wait.Seconds && Time.s_time + 1e-9 < co.resume_time) continue;
				if(kind == Coroutine.Wait.Operation && !co.wait_op.isDone) continue;
				Step(co);
			}
		}

		internal static void StopCoroutine(MonoBehaviour owner, object routine)
		{
			if(routine == null) return;
			foreach(Coroutine co in s_coroutines)
				if(co.owner == owner && (co == routine || co.routine == routine))
					co.done = true;
		}

		// All of the owner's coroutines, or those started by that method name.
		internal static void StopCoroutines(MonoBehaviour owner, string method)
		{
			foreach(Coroutine co in s_coroutines)
				if(ReferenceEquals(co.owner, owner) && (method == null || co.method_name == method))
					co.done = true;
		}

		// --- invoke -------------------------------------------------------------------------------

		internal static void Invoke(MonoBehaviour owner, string method, float time, float rate)
		{
			InvokeCall call = new InvokeCall();
			call.owner = owner;
			call.method = method;
			call.time = Time.s_time + time;
			call.rate = rate;
			s_invokes.Add(call);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			foreach(InvokeCall c in s_invokes)
				if(ReferenceEquals(c.owner, owner) && (method == null || c.method == method))
					c.cancelled = true;
		}

		static void InvokePass()
		{
			foreach(InvokeCall c in s_invokes.ToArray())
			{
				if(c.cancelled || Time.s_time + 1e-9 < c.time) continue;
				if(c.owner.m_destroyed)
				{
					c.cancelled = true;
					continue;
				}
				if(c.rate > 0f) c.time += c.rate;
				else c.cancelled = true;
				MethodInfo m = Messages.FindZero(c.owner.GetType(), c.method);
				if(m == null)
				{
					Debug.LogError("Trying to Invoke method: " + c.owner.GetType().Name + "." + c.method + " couldn't be called.");
					continue;
				}
				Messages.Invoke(c.owner, m, null);
			}
		}

		// --- input from the player ----------------------------------------------------------------

		// A press and release at screen coordinates (pixels from the bottom left), over the next frames.
		public static void QueueTap(float x, float y) { Input.QueueTap(x, y); }
		// The key reads as pressed (GetKeyDown) for the next frame.
		public static void QueueKey(KeyCode key) { Input.QueueKey(key); }

		// The app goes to the background (true) or comes back (false): the scripts get OnApplicationPause.
		public static void ApplicationPause(bool paused)
		{
			foreach(GameObject go in AllSceneObjectsSnapshot())
				go.SendMessage("OnApplicationPause", paused, SendMessageOptions.DontRequireReceiver);
		}
	}
}
