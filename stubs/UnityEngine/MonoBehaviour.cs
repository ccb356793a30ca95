// Stands in for Unity's UnityEngine.MonoBehaviour: the lifecycle messages (Awake, OnEnable, Start,
// Update, LateUpdate, OnDisable, OnDestroy), coroutines and Invoke.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken;
		internal bool m_started;
		internal bool m_enable_called;
		internal Action m_update;
		internal Action m_late_update;
		internal Action m_fixed_update;


		internal override void OnLive()
		{
			if(!m_awoken)
			{
				m_awoken = true;
				Messages.Call(this, "Awake");
				if(m_destroyed || !m_go.m_live) return;
			}
			if(m_enabled && !m_enable_called)
			{
				m_enable_called = true;
				Messages.Call(this, "OnEnable");
			}
		}

		internal override void OnDead()
		{
			if(m_enable_called)
			{
				m_enable_called = false;
				Messages.Call(this, "OnDisable");
			}
			EngineLoop.StopCoroutines(this, null);
		}

		internal override void OnEnabledChanged()
		{
			if(m_enabled && !m_enable_called)
			{
				m_enable_called = true;
				Messages.Call(this, "OnEnable");
			}
			else if(!m_enabled && m_enable_called)
			{
				m_enable_called = false;
				Messages.Call(this, "OnDisable");
			}
		}

		internal override void OnDestroyed()
		{
			if(m_enable_called)
			{
				m_enable_called = false;
				Messages.Call(this, "OnDisable");
			}
			if(m_awoken)
				Messages.Call(this, "OnDestroy");
			EngineLoop.StopCoroutines(this, null);
			EngineLoop.CancelInvoke(this, null);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if(routine == null)
				throw new NullReferenceException("routine is null");
			return EngineLoop.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Messages.Find(GetType(), methodName, value);
			if(m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			return EngineLoop.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutine(this, routine); }
		public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutine(this, routine); }
		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, methodName); }

		public void Invoke(string methodName, float time) { EngineLoop.Invoke(this, methodName, time, -1f); }
	}
}
