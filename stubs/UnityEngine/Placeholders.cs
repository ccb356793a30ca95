// Stands in for the prefabs and scene objects the project lacks: a blank GameObject flagged as a
// placeholder, built on demand. A child the code finds by name is made, a component it gets is added
// as the prefab would hold it (not a script of the project's own that only holds data: such a tag, a
// slot's index say, is put by the code on what it fills, and a blank one would make any object slot 0),
// and the editor-set fields of such a script (public or [SerializeField] fields of GameObject/Component
// types, and arrays or lists of them, left null) get new placeholder children; a field typed as one of
// the game's own scripts stays unset. A component the code adds itself (AddComponent) starts with its
// fields unset, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Placeholders
	{
		static int s_fill_depth;

		// The engine's abstract components, as the editor would add them.
		static Type Concrete(Type t)
		{
			if(t == typeof(Renderer)) return typeof(MeshRenderer);
			if(t == typeof(Collider)) return typeof(BoxCollider);
			return t;
		}

		internal static Component AddFor(GameObject go, Type type)
		{
			if(!typeof(Component).IsAssignableFrom(type)) return null;
			type = Concrete(type);
			if(type.IsAbstract || type.ContainsGenericParameters || IsTag(type)) return null;
			// A prefab's description names what it holds: a tween on it is one the code began (the drag hint's hand).
			if(go.m_described && typeof(UITweener).IsAssignableFrom(type)) return null;
			// A prefab holds one script of a kind: an object holding a Unit holds no Character too,
			// nor a second of the game's abstract kinds (a Chest holds no Unit: both are entity roots).
			foreach(Component c in go.m_components)
				if(!c.m_destroyed && c.GetType().Assembly != typeof(GameObject).Assembly && (type.IsSubclassOf(c.GetType()) || SameAbstractKind(type, c.GetType())))
					return null;
			return EngineLoop.AddComponent(go, type, true, true);
		}

		// A script of the project's own without a method of its own or of its bases: a tag holding data.
		static bool IsTag(Type t)
		{
			if(t.Assembly == typeof(GameObject).Assembly) return false;
			for(; t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
				if(t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Length > 0)
					return false;
			return true;
		}

		static bool SameAbstractKind(Type a, Type b)
		{
			for(Type t = a.BaseType; t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
				if(t.IsAbstract && b.IsSubclassOf(t))
					return true;
			return false;
		}

		// A blank prefab: not in the scene until instantiated.
		internal static GameObject MakeAsset(string name)
		{
			EngineLoop.s_building_asset++;
			try
			{
				GameObject go = new GameObject(name);
				go.m_placeholder = true;
				return go;
			}
			finally
			{
				EngineLoop.s_building_asset--;
			}
		}

		internal static GameObject MakeScenePath(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			GameObject root = null;
			foreach(GameObject r in EngineLoop.Roots())
				if(r.name == parts[0] && r.activeInHierarchy)
				{
					root = r;
					break;
				}
			if((object)root == null)
			{
				root = new GameObject(parts[0]);
				root.m_placeholder = true;
			}
			if(parts.Length == 1) return root;
			return MakePath(root.m_transform, string.Join("/", parts, 1, parts.Length - 1)).m_go;
		}

		internal static Transform MakePath(Transform from, string path)
		{
			Transform t = from;
			foreach(string part in path.Split('/'))
			{
				if(part.Length == 0) continue;
				Transform next = t.FindDirect(part);
				if((object)next == null)
				{
					GameObject go = new GameObject(part, t.m_go.m_in_scene);
					go.m_placeholder = true;
					go.layer = t.m_go.layer;
					go.m_transform.SetParent(t, false);
					next = go.m_transform;
				}
				t = next;
			}
			return t;
		}

		static bool IsRef(Type t)
		{
			return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t);
		}

		// An object or an engine (or UI library) component: what an editor-set field holds. A field
		// of one of the game's own scripts (a slot's hero, say) is left to the code that sets it.
		static bool IsEditorRef(Type t)
		{
			return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly);
		}

		internal static void FillFields(Component c)
		{
			Type type = c.GetType();
			if(type.Assembly == typeof(GameObject).Assembly || s_fill_depth >= 3) return;
			s_fill_depth++;
			try
			{
				for(Type k = type; k != null && k.Assembly != typeof(GameObject).Assembly; k = k.BaseType)
					foreach(FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if(!Cloner.IsSerialized(f) || f.GetValue(c) != null) continue;
						Type ft = f.FieldType;
						if(!IsEditorRef(ft) && !(ft.IsArray && IsEditorRef(ft.GetElementType())) && !(ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && IsEditorRef(ft.GetGenericArguments()[0])))
							continue;
						if(IsRef(ft))
							f.SetValue(c, MakeRef(c, f.Name, ft));
						else if(ft.IsArray && IsRef(ft.GetElementType()))
						{
							Array a = Array.CreateInstance(ft.GetElementType(), 1);
							a.SetValue(MakeRef(c, f.Name, ft.GetElementType()), 0);
							f.SetValue(c, a);
						}
						else if(ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && IsRef(ft.GetGenericArguments()[0]))
						{
							IList l = (IList)Activator.CreateInstance(ft);
							l.Add(MakeRef(c, f.Name, ft.GetGenericArguments()[0]));
							f.SetValue(c, l);
						}
					}
			}
			finally
			{
				s_fill_depth--;
			}
		}

		static object MakeRef(Component owner, string name, Type t)
		{
			Transform child = MakePath(owner.transform, name);
			if(t == typeof(GameObject)) return child.m_go;
			if(t == typeof(Transform)) return child;
			Component found = child.m_go.FindComponent(t);
			return (object)found != null ? found : AddFor(child.m_go, t);
		}
	}
}
