// Stands in for Unity's message dispatch: finds a script's message methods (Awake, Update, OnClick...)
// by name at any visibility, calls them, and logs what they throw as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		const BindingFlags FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string), MethodInfo> s_zero = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<(Type, string), MethodInfo[]> s_all = new Dictionary<(Type, string), MethodInfo[]>();

		// The most derived method of that name taking no arguments.
		internal static MethodInfo FindZero(Type type, string name)
		{
			lock(s_zero)
			{
				MethodInfo found;
				if(s_zero.TryGetValue((type, name), out found)) return found;
				for(Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				{
					foreach(MethodInfo m in t.GetMethods(FLAGS))
						if(m.Name == name && m.GetParameters().Length == 0 && !m.IsGenericMethodDefinition)
						{
							found = m;
							break;
						}
					if(found != null) break;
				}
				s_zero[(type, name)] = found;
				return found;
			}
		}

		static MethodInfo[] All(Type type, string name)
		{
			lock(s_all)
			{
				MethodInfo[] found;
				if(s_all.TryGetValue((type, name), out found)) return found;
				List<MethodInfo> list = new List<MethodInfo>();
				for(Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
					foreach(MethodInfo m in t.GetMethods(FLAGS))
						if(m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
							list.Add(m);
				found = list.ToArray();
				s_all[(type, name)] = found;
				return found;
			}
		}

		// A method of that name taking the value (or nothing), as SendMessage picks it.
		internal static MethodInfo Find(Type type, string name, object value)
		{
			MethodInfo zero = null, nullable = null;
			foreach(MethodInfo m in All(type, name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if(ps.Length == 1)
				{
					if(value != null && ps[0].ParameterType.IsInstanceOfType(value)) return m;
					if(value == null && nullable == null && !ps[0].ParameterType.IsValueType) nullable = m;
				}
				else if(zero == null)
					zero = m;
			}
			return zero ?? nullable;
		}

		internal static object Invoke(object target, MethodBase m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch(TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		// Calls a lifecycle message; one written as a coroutine is started as one.
		internal static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindZero(b.GetType(), name);
			if(m == null) return;
			IEnumerator routine = Invoke(b, m, null) as IEnumerator;
			if(routine != null && !b.m_destroyed && b.m_go.m_live)
				EngineLoop.StartCoroutine(b, routine, null);
		}

		internal static Action Bind(MonoBehaviour b, string name)
		{
			MethodInfo m = FindZero(b.GetType(), name);
			if(m == null || m.ReturnType != typeof(void)) return EngineLoop.s_none;
			return (Action)m.CreateDelegate(typeof(Action), b);
		}

		// SendMessage to the scripts of one active object; true when one of them had the method.
		internal static bool Send(GameObject go, string name, object value)
		{
			if(go.m_destroyed || !go.activeInHierarchy) return false;
			bool any = false;
			foreach(Component c in go.m_components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if((object)b == null || b.m_destroyed) continue;
				MethodInfo m = Find(b.GetType(), name, value);
				if(m == null) continue;
				any = true;
				IEnumerator routine = Invoke(b, m, m.GetParameters().Length == 0 ? null : new object[] { value }) as IEnumerator;
				if(routine != null && !b.m_destroyed && b.m_go.m_live)
					EngineLoop.StartCoroutine(b, routine, null);
			}
			return any;
		}
	}
}
