// Stands in for Unity's coroutine types: Coroutine, YieldInstruction, WaitForSeconds,
// WaitForEndOfFrame, CustomYieldInstruction and AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction {}

	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait { None, NextFrame, Seconds, EndOfFrame, Routine, Operation }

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

	public sealed class WaitForEndOfFrame : YieldInstruction {}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() {}
	}

	// An operation that finishes some frames later (scene and asset loads).
	public class AsyncOperation : YieldInstruction
	{
		internal Func<bool> m_done;

		public bool isDone { get { return m_done == null || m_done(); } }
	}
}
