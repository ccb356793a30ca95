// Stands in for Unity's serialized prefab: a readable description `<path>.prefab.json` beside the
// resources sets up the placeholder that Resources.Load builds for that prefab. Each node names its
// children by path ("children": { "paths/path_1": {...} }), their local "position" and "rotation"
// (Euler degrees), and the editor-set values of their components ("Camera": { "orthographic": true },
// "game.CamPath": { "points": [[0, 10, -20], [30, 10, -20]] }); a field holding an object names it by
// its path from the prefab's root ("" is the root). Everything else stays a placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class PrefabFile
	{
		static Transform s_root;

		internal static string Find(string path)
		{
			string f = Path.Combine(Application.dataPath, "Resources", path + ".prefab.json");
			return File.Exists(f) ? f : null;
		}

		internal static GameObject Load(string name, string file)
		{
			var opts = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
			using(JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), opts))
			{
				GameObject go = Placeholders.MakeAsset(name);
				go.m_described = true;
				s_root = go.transform;
				EngineLoop.s_building_asset++;
				try
				{
					Apply(go.transform, doc.RootElement);
				}
				finally
				{
					EngineLoop.s_building_asset--;
				}
				return go;
			}
		}

		static void Apply(Transform t, JsonElement node)
		{
			foreach(JsonProperty p in node.EnumerateObject())
			{
				if(p.Name == "position")
					t.localPosition = (Vector3)Value(p.Value, typeof(Vector3));
				else if(p.Name == "rotation")
					t.localRotation = Quaternion.Euler((Vector3)Value(p.Value, typeof(Vector3)));
				else if(p.Name == "children")
				{
					foreach(JsonProperty c in p.Value.EnumerateObject())
						Apply(Placeholders.MakePath(t, c.Name), c.Value);
				}
				else
				{
					Type type = ComponentType(p.Name);
					if(type == null) throw new Exception("prefab: no component type " + p.Name);
					Component comp = t.gameObject.GetComponent(type);
					foreach(JsonProperty f in p.Value.EnumerateObject())
						Set(comp, f.Name, f.Value);
				}
			}
		}

		static Type ComponentType(string name)
		{
			foreach(Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach(Type type in a.GetTypes())
					if((type.FullName == name || type.FullName == "UnityEngine." + name) && typeof(Component).IsAssignableFrom(type))
						return type;
			return null;
		}

		static void Set(Component c, string member, JsonElement v)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			FieldInfo f = c.GetType().GetField(member, flags);
			if(f != null)
			{
				f.SetValue(c, Value(v, f.FieldType));
				return;
			}
			PropertyInfo p = c.GetType().GetProperty(member, flags);
			if(p == null) throw new Exception("prefab: " + c.GetType().Name + " has no " + member);
			p.SetValue(c, Value(v, p.PropertyType));
		}

		static object Value(JsonElement v, Type type)
		{
			if(type == typeof(Vector3))
			{
				var a = new List<float>();
				foreach(JsonElement e in v.EnumerateArray())
					a.Add(e.GetSingle());
				return new Vector3(a[0], a[1], a[2]);
			}
			if(type.IsArray)
			{
				var list = new List<object>();
				foreach(JsonElement e in v.EnumerateArray())
					list.Add(Value(e, type.GetElementType()));
				Array arr = Array.CreateInstance(type.GetElementType(), list.Count);
				for(int i = 0; i < list.Count; i++)
					arr.SetValue(list[i], i);
				return arr;
			}
			if(type == typeof(GameObject)) return Placeholders.MakePath(s_root, v.GetString()).gameObject;
			if(type.IsEnum) return Enum.Parse(type, v.GetString());
			if(type == typeof(string)) return v.GetString();
			if(type == typeof(bool)) return v.GetBoolean();
			return Convert.ChangeType(v.GetDouble(), type);
		}
	}
}
