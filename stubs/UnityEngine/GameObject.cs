// Stands in for Unity's UnityEngine.GameObject: components, activation, tag and layer, lookups by
// name and tag, and SendMessage. A placeholder (a prefab or scene object the project lacks) adds the
// component that GetComponent asks for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal Transform m_transform;
		internal bool m_active_self = true;
		internal bool m_in_scene;
		internal bool m_live;
		internal bool m_placeholder;
		internal bool m_described;
		string m_tag = "Untagged";

		public GameObject() : this("New Game Object") {}
		public GameObject(string name) : this(name, !EngineLoop.building_asset) {}

		internal GameObject(string name, bool in_scene)
		{
			this.name = name;
			m_in_scene = in_scene;
			m_transform = new Transform();
			m_transform.m_go = this;
			m_components.Add(m_transform);
			EngineLoop.RegisterObject(this);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }
		public string tag
		{
			get { return m_tag; }
			// Any string is kept here, and null becomes Untagged. Unity throws for a tag that is
			// not defined in the project.
			set { m_tag = value ?? "Untagged"; }
		}

		public bool activeSelf { get { return m_active_self; } }
		public bool activeInHierarchy
		{
			get
			{
				if(!m_active_self) return false;
				Transform p = m_transform.m_parent;
				return (object)p == null || p.m_go.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if(m_destroyed || m_active_self == value) return;
			m_active_self = value;
			EngineLoop.Refresh(this);
		}

		// A placeholder, or a child of one, builds what the code asks of it.
		internal bool IsPlaceholder
		{
			get
			{
				for(GameObject g = this; (object)g != null; g = (object)g.m_transform.m_parent == null ? null : g.m_transform.m_parent.m_go)
					if(g.m_placeholder) return true;
				return false;
			}
		}

		// Unity 4's shortcuts to the object's components.
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			return EngineLoop.AddComponent(this, componentType, true);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			Component c = FindComponent(type);
			if((object)c == null && IsPlaceholder)
				c = Placeholders.AddFor(this, type);
			return c;
		}
		public Component GetComponent(string type)
		{
			foreach(Component c in m_components)
				if(c.GetType().Name == type || c.GetType().FullName == type)
					return c;
			return null;
		}

		internal Component FindComponent(Type type)
		{
			foreach(Component c in m_components)
				if(type.IsInstanceOfType(c) && !c.m_destroyed)
					return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> res = new List<T>();
			GetComponents(res);
			return res.ToArray();
		}
		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach(Component c in m_components)
				if(c is T && !c.m_destroyed)
					results.Add((T)(object)c);
		}
		public Component[] GetComponents(Type type)
		{
			List<Component> res = new List<Component>();
			foreach(Component c in m_components)
				if(type.IsInstanceOfType(c) && !c.m_destroyed)
					res.Add(c);
			return res.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			Component c = FindInChildren(type, includeInactive);
			if((object)c == null && IsPlaceholder)
				c = Placeholders.AddFor(this, type);
			return c;
		}
		Component FindInChildren(Type type, bool includeInactive)
		{
			if(!includeInactive && !activeInHierarchy) return null;
			Component c = FindComponent(type);
			if((object)c != null) return c;
			foreach(Transform t in m_transform.m_children)
			{
				c = t.m_go.FindInChildren(type, includeInactive);
				if((object)c != null) return c;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> res = new List<T>();
			GetComponentsInChildren(includeInactive, res);
			return res.ToArray();
		}
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			CollectInChildren(includeInactive, results);
		}
		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
		void CollectInChildren<T>(bool includeInactive, List<T> results)
		{
			if(!includeInactive && !activeInHierarchy) return;
			foreach(Component c in m_components)
				if(c is T && !c.m_destroyed)
					results.Add((T)(object)c);
			foreach(Transform t in m_transform.m_children)
				t.m_go.CollectInChildren(includeInactive, results);
		}

		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
		/// <summary>
		/// Inactive objects are searched here too. Unity's call without includeInactive returns
		/// components on active objects only.
		/// </summary>
		public Component GetComponentInParent(Type type)
		{
			for(Transform t = m_transform; (object)t != null; t = t.m_parent)
			{
				Component c = t.m_go.FindComponent(type);
				if((object)c != null) return c;
			}
			return null;
		}
		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if(!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Active scene objects only. In a scene built as a placeholder, a missing object is made.
		public static GameObject Find(string name)
		{
			GameObject go = EngineLoop.FindByPath(name);
			if((object)go == null && EngineLoop.placeholder_scene && !string.IsNullOrEmpty(name))
				go = Placeholders.MakeScenePath(name);
			return go;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}
}
