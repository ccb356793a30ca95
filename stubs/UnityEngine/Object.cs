// Stands in for Unity's UnityEngine.Object: names, instance ids, Instantiate (copies the hierarchy
// and its components), Destroy at the end of the frame, DontDestroyOnLoad, and a destroyed object
// that compares equal to null.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
	public class Object
	{
		static int s_next_id;
		internal int m_id = NextId();
		internal static int NextId() { return Interlocked.Increment(ref s_next_id); }
		internal bool m_destroyed;
		string m_name = "";

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}


		public int GetInstanceID() { return m_id; }

		static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if(an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other)
		{
			if(other == null) return IsNull(this);
			Object o = other as Object;
			if((object)o == null) return false;
			return this == o;
		}
		public override int GetHashCode() { return m_id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original) { return Cloner.Instantiate(original, null, false, null, null); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Instantiate(original, null, false, null, null); }

		// Takes effect at the end of the frame (or t seconds later); until then the object still compares non-null.
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if(IsNull(obj)) return;
			EngineLoop.QueueDestroy(obj, t);
		}

		// No scene is ever unloaded, so every object already outlives its scene.
		public static void DontDestroyOnLoad(Object target) {}

		// Active scene objects, and the enabled components on them.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> res = new List<Object>();
			foreach(GameObject go in EngineLoop.AllSceneObjects())
			{
				if(!go.activeInHierarchy) continue;
				if(type.IsAssignableFrom(typeof(GameObject)))
					res.Add(go);
				foreach(Component c in go.m_components)
				{
					if(!type.IsInstanceOfType(c)) continue;
					Behaviour b = c as Behaviour;
					if((object)b != null && !b.enabled) continue;
					res.Add(c);
				}
			}
			// typed, as Unity makes it, so the code may cast it to T[]
			Object[] typed = (Object[])Array.CreateInstance(type, res.Count);
			res.CopyTo(typed);
			return typed;
		}
	}

}
