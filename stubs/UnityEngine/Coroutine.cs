// Stands in for Unity's coroutine types: Coroutine, YieldInstruction, WaitForSeconds,
// WaitForEndOfFrame, WaitForFixedUpdate, CustomYieldInstruction and AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction {}

	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait { None, NextFrame, Seconds, RealSeconds, EndOfFrame, FixedUpdate, Routine, Operation }

		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string method_name;
		internal bool done;
		internal Wait wait;
		internal int resume_frame;
		internal double resume_time;
		internal Coroutine wait_for;
		internal AsyncOperation wait_op;
		internal readonly List<Coroutine> waiters = new List<Coroutine>();

		internal Coroutine() {}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		double m_until;
		public WaitForSecondsRealtime(float time) { m_until = Time.s_unscaled_time + time; }
		public override bool keepWaiting { get { return Time.s_unscaled_time < m_until; } }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction {}
	public sealed class WaitForFixedUpdate : YieldInstruction {}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() {}
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_predicate;
		public WaitUntil(Func<bool> predicate) { m_predicate = predicate; }
		public override bool keepWaiting { get { return !m_predicate(); } }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> m_predicate;
		public WaitWhile(Func<bool> predicate) { m_predicate = predicate; }
		public override bool keepWaiting { get { return m_predicate(); } }
	}

	// An operation that finishes some frames later (scene and asset loads).
	public class AsyncOperation : YieldInstruction
	{
		internal Func<bool> m_done;
		internal Func<float> m_progress;

		public bool isDone { get { return m_done == null || m_done(); } }
		public float progress { get { return isDone ? 1f : m_progress != null ? m_progress() : 0f; } }
		public bool allowSceneActivation { get; set; } = true;
		public int priority { get; set; }
	}
}
