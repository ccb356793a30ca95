// Stands in for Unity's UnityEngine.Transform: parent and children, local and world
// position/rotation/scale, lookups by name and path, and point/direction conversions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 m_local_position = Vector3.zero;
		internal Quaternion m_local_rotation = Quaternion.identity;
		internal Vector3 m_local_scale = Vector3.one;
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();

		internal Transform() {}

		public Vector3 localPosition
		{
			get { return m_local_position; }
			set { m_local_position = value; }
		}
		public Quaternion localRotation
		{
			get { return m_local_rotation; }
			set { m_local_rotation = value; }
		}
		public Vector3 localScale
		{
			get { return m_local_scale; }
			set { m_local_scale = value; }
		}

		public Vector3 position
		{
			get { return (object)m_parent == null ? m_local_position : m_parent.TransformPoint(m_local_position); }
			set { localPosition = (object)m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return (object)m_parent == null ? m_local_rotation : m_parent.rotation * m_local_rotation; }
			set { localRotation = (object)m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}
		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}
		public Vector3 lossyScale
		{
			get { return (object)m_parent == null ? m_local_scale : Vector3.Scale(m_parent.lossyScale, m_local_scale); }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
			set { rotation = Quaternion.FromToRotation(Vector3.right, value); }
		}
		public Vector3 up
		{
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}
		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = m_local_position + m_local_rotation * Vector3.Scale(m_local_scale, p);
			return (object)m_parent == null ? local : m_parent.TransformPoint(local);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = (object)m_parent == null ? p : m_parent.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(m_local_rotation) * (local - m_local_position);
			return new Vector3(Div(v.x, m_local_scale.x), Div(v.y, m_local_scale.y), Div(v.z, m_local_scale.z));
		}
		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo)
		{
			if(relativeTo == Space.World) position += translation;
			else position += TransformDirection(translation);
		}
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }

		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if(relativeTo == Space.Self) localRotation = m_local_rotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if(relativeTo == Space.Self) localRotation = m_local_rotation * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if(d.sqrMagnitude > 1E-12f)
				rotation = Quaternion.LookRotation(d, worldUp);
		}

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value, true); }
		}
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if((object)p != null && p.m_destroyed) p = null;
			if(ReferenceEquals(p, m_parent)) return;
			for(Transform t = p; (object)t != null; t = t.m_parent)
				if(ReferenceEquals(t, this))
				{
					Debug.LogError("Cannot make '" + name + "' a child of itself or of its own children.");
					return;
				}
			Vector3 wp = position;
			Quaternion wr = rotation;
			Vector3 ws = lossyScale;
			if((object)m_parent != null) m_parent.m_children.Remove(this);
			else EngineLoop.RemoveRoot(m_go);
			m_parent = p;
			if((object)p != null) p.m_children.Add(this);
			else EngineLoop.AddRoot(m_go);
			if(worldPositionStays)
			{
				position = wp;
				rotation = wr;
				Vector3 ps = (object)p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
			}
			EngineLoop.Refresh(m_go);
		}

		public int childCount { get { return m_children.Count; } }
		// On a placeholder a child asked for by an index past the last one is made (a button's
		// label, say, which a prefab holds as its first child).
		public Transform GetChild(int index)
		{
			if(index >= m_children.Count && index >= 0 && (object)m_go != null && m_go.IsPlaceholder)
				for(int i = m_children.Count; i <= index; i++)
					Placeholders.MakePath(this, "child" + i);
			return m_children[index];
		}

		// A child by name or a path of names ("a/b/c"), inactive ones included. On a placeholder
		// a missing child is made.
		public Transform Find(string name)
		{
			Transform t = FindPath(name);
			if((object)t == null && (object)m_go != null && m_go.IsPlaceholder && !string.IsNullOrEmpty(name))
				t = Placeholders.MakePath(this, name);
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }

		internal Transform FindPath(string path)
		{
			if(path == null) return null;
			Transform t = this;
			foreach(string part in path.Split('/'))
			{
				if(part.Length == 0) continue;
				t = t.FindDirect(part);
				if((object)t == null) return null;
			}
			return t;
		}
		internal Transform FindDirect(string n)
		{
			foreach(Transform c in m_children)
				if(c.m_go.name == n && !c.m_destroyed)
					return c;
			return null;
		}

		/// <summary>
		/// Walks a copy of the children, so reparenting them during the loop misses none; Unity's
		/// enumerator is live and skips some.
		/// </summary>
		public IEnumerator GetEnumerator() { return m_children.ToArray().GetEnumerator(); }
	}

	public enum Space
	{
		World = 0,
		Self = 1
	}
}
