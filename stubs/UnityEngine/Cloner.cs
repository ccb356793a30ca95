// Stands in for Unity's Instantiate: copies a GameObject with its children and components. Scripts
// get their serialized fields (public or [SerializeField]) copied as Unity does, references to objects
// inside the copied hierarchy pointing at the copies; the engine's own components copy their state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Cloner
	{
		const BindingFlags FIELDS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly MethodInfo s_memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		internal static Object Instantiate(Object original, Transform parent, bool world_stays, Vector3? pos, Quaternion? rot)
		{
			if((object)original == null || original.m_destroyed)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if((object)src == null && original is Component)
				src = ((Component)original).m_go;
			if((object)src == null)
			{
				// Unity copies such an object through its serialized data; here every field is
				// copied as it is, so arrays, lists and other referenced objects stay shared with
				// the original.
				Object copy = (Object)s_memberwise.Invoke(original, null);
				copy.m_id = Object.NextId();
				copy.m_destroyed = false;
				copy.name = original.name + "(Clone)";
				return copy;
			}

			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject clone;
			EngineLoop.s_suspend++;
			try
			{
				clone = CloneTree(src, map, pairs);
				clone.name = src.name + "(Clone)";
				foreach(KeyValuePair<Component, Component> p in pairs)
					CopyFields(p.Key, p.Value, map);
				Transform ct = clone.m_transform, st = src.m_transform;
				if(pos.HasValue)
				{
					if((object)parent != null) ct.SetParent(parent, false);
					ct.position = pos.Value;
					ct.rotation = rot.Value;
				}
				else if((object)parent != null && !world_stays)
					ct.SetParent(parent, false);
				else
				{
					ct.m_local_position = st.position;
					ct.m_local_rotation = st.rotation;
					if((object)parent != null)
					{
						ct.m_local_scale = st.lossyScale;
						ct.SetParent(parent, true);
					}
				}
			}
			finally
			{
				EngineLoop.EndSuspend();
			}
			if(original is Component)
			{
				Object c;
				return map.TryGetValue(original, out c) ? c : null;
			}
			return clone;
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject dst = new GameObject(src.name, !EngineLoop.building_asset);
			dst.m_active_self = src.m_active_self;
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.m_placeholder = src.m_placeholder;
			dst.m_described = src.m_described;
			map[src] = dst;
			map[src.m_transform] = dst.m_transform;
			Transform st = src.m_transform, dt = dst.m_transform;
			dt.m_local_position = st.m_local_position;
			dt.m_local_rotation = st.m_local_rotation;
			dt.m_local_scale = st.m_local_scale;
			foreach(Component c in src.m_components)
			{
				if(c is Transform || c.m_destroyed) continue;
				Component d = EngineLoop.AddComponent(dst, c.GetType(), false);
				if(c is Behaviour) ((Behaviour)d).m_enabled = ((Behaviour)c).m_enabled;
				map[c] = d;
				pairs.Add(new KeyValuePair<Component, Component>(c, d));
			}
			foreach(Transform child in st.m_children)
			{
				if(child.m_destroyed) continue;
				GameObject cc = CloneTree(child.m_go, map, pairs);
				cc.m_transform.SetParent(dt, false);
			}
			return dst;
		}

		static bool IsEngineType(Type t)
		{
			return t.Assembly == typeof(Object).Assembly && t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for(Type k = src.GetType(); k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
			{
				bool engine = IsEngineType(k);
				foreach(FieldInfo f in k.GetFields(FIELDS))
				{
					if(f.IsStatic || f.IsLiteral || f.IsInitOnly) continue;
					if(!engine && !IsSerialized(f)) continue;
					f.SetValue(dst, Copy(f.GetValue(src), map, engine, 0));
				}
			}
		}

		internal static bool IsSerialized(FieldInfo f)
		{
			if(f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			if(!f.IsPublic && f.GetCustomAttribute(typeof(SerializeField)) == null) return false;
			return IsSerializableType(f.FieldType);
		}

		static bool IsSerializableType(Type t)
		{
			if(t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if(typeof(Object).IsAssignableFrom(t)) return true;
			if(t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && IsSerializableType(t.GetElementType());
			if(t.IsGenericType)
				return t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializableType(t.GetGenericArguments()[0]);
			if(t.IsValueType) return t.IsDefined(typeof(SerializableAttribute), false) || IsEngineType(t);
			if(typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t == typeof(object)) return false;
			return t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object Copy(object v, Dictionary<Object, Object> map, bool engine, int depth)
		{
			// A null field stays null here, where Unity's serializer would fill a field of a
			// [Serializable] class with a new instance.
			if(v == null) return null;
			Object o = v as Object;
			if((object)o != null)
			{
				Object m;
				return map.TryGetValue(o, out m) ? m : o;
			}
			Type t = v.GetType();
			if(t.IsPrimitive || t.IsEnum || t.IsValueType || v is string || v is Delegate || depth > 7) return v;
			if(t.IsArray)
			{
				Array a = (Array)v;
				if(a.Rank != 1) return a.Clone();
				Array r = Array.CreateInstance(t.GetElementType(), a.Length);
				for(int i = 0; i < a.Length; i++)
					r.SetValue(Copy(a.GetValue(i), map, engine, depth + 1), i);
				return r;
			}
			if(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v;
				IList r = (IList)Activator.CreateInstance(t);
				foreach(object e in src)
					r.Add(Copy(e, map, engine, depth + 1));
				return r;
			}
			if(engine && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				IDictionary src = (IDictionary)v;
				IDictionary r = (IDictionary)Activator.CreateInstance(t);
				foreach(DictionaryEntry e in src)
					r[e.Key] = Copy(e.Value, map, engine, depth + 1);
				return r;
			}
			if(!t.IsDefined(typeof(SerializableAttribute), false) || engine) return v;
			object copy = RuntimeHelpers.GetUninitializedObject(t);
			ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if(ctor != null) ctor.Invoke(copy, null);
			for(Type k = t; k != null && k != typeof(object); k = k.BaseType)
				foreach(FieldInfo f in k.GetFields(FIELDS))
					if(IsSerialized(f))
						f.SetValue(copy, Copy(f.GetValue(v), map, false, depth + 1));
			return copy;
		}
	}
}
