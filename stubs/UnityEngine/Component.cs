// Stands in for Unity's UnityEngine.Component: a part of a GameObject, forwarding to it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_go;

		public GameObject gameObject { get { return m_go; } }
		public Transform transform { get { return m_go.m_transform; } }
		public override string name
		{
			get { return m_go.name; }
			set { m_go.name = value; }
		}

		// Unity 4's shortcuts to the object's components.
		public Camera camera { get { return m_go.camera; } }
		public Collider collider { get { return m_go.collider; } }
		public Renderer renderer { get { return m_go.renderer; } }
		public Rigidbody rigidbody { get { return m_go.rigidbody; } }

		public T GetComponent<T>() { return m_go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_go.GetComponent(type); }
		public Component GetComponent(string type) { return m_go.GetComponent(type); }
		public T[] GetComponents<T>() { return m_go.GetComponents<T>(); }
		public void GetComponents<T>(List<T> results) { m_go.GetComponents(results); }
		public Component[] GetComponents(Type type) { return m_go.GetComponents(type); }
		public T GetComponentInChildren<T>() { return m_go.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return m_go.GetComponentInChildren<T>(includeInactive); }
		public Component GetComponentInChildren(Type type) { return m_go.GetComponentInChildren(type); }
		public T[] GetComponentsInChildren<T>() { return m_go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_go.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_go.GetComponentsInChildren(includeInactive, results); }
		public void GetComponentsInChildren<T>(List<T> results) { m_go.GetComponentsInChildren(results); }
		public T GetComponentInParent<T>() { return m_go.GetComponentInParent<T>(); }


		// Called by the engine when the component's GameObject becomes active in the scene, or stops being.
		internal virtual void OnLive() {}
		internal virtual void OnDead() {}
		internal virtual void OnDestroyed() {}
	}

	// A component with an enabled flag (Unity's Behaviour).
	public class Behaviour : Component
	{
		internal bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if(m_enabled == value) return;
				m_enabled = value;
				if((object)m_go != null && m_go.m_live && !m_destroyed)
					OnEnabledChanged();
			}
		}


		internal virtual void OnEnabledChanged() {}
	}
}
