// Stands in for Unity's UnityEngine.Resources: loads from the main code's Resources/ folder
// (Application.dataPath + "/Resources"): files as TextAsset (bytes and text). A prefab the project
// lacks is a blank placeholder GameObject, set up by its description <path>.prefab.json if there is
// one (PrefabFile); another missing asset kind is a blank one of that kind.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();
		static readonly string[] s_not_text = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".wav", ".ogg", ".mp3", ".prefab", ".mat", ".anim", ".controller", ".unity", ".meta" };

		static string Dir { get { return Path.Combine(Application.dataPath, "Resources"); } }

		// The file named path with any extension, null when there is none.
		internal static string FindFile(string path)
		{
			string full = Path.Combine(Dir, path);
			string dir = Path.GetDirectoryName(full);
			if(!Directory.Exists(dir)) return null;
			string name = Path.GetFileName(full);
			foreach(string f in Directory.GetFiles(dir, name + ".*"))
				if(Path.GetFileNameWithoutExtension(f) == name && Array.IndexOf(s_not_text, Path.GetExtension(f).ToLowerInvariant()) < 0)
					return f;
			return null;
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = systemTypeInstance.FullName + ":" + path;
			Object obj;
			if(s_loaded.TryGetValue(key, out obj) && obj != null) return obj;
			obj = Make(path, systemTypeInstance);
			if(obj != null) s_loaded[key] = obj;
			return obj;
		}

		static Object Make(string path, Type type)
		{
			string name = Path.GetFileName(path);
			string file = FindFile(path);
			if(file != null && type.IsAssignableFrom(typeof(TextAsset)))
				return new TextAsset(name, File.ReadAllBytes(file));
			string prefab = PrefabFile.Find(path);
			if(prefab != null && (type == typeof(Object) || type == typeof(GameObject)))
				return PrefabFile.Load(name, prefab);
			return Placeholder(name, type);
		}

		// What a bundle or Resources gives for an asset the project lacks.
		internal static Object Placeholder(string name, Type type)
		{
			if(type == typeof(TextAsset)) return null;
			if(type == typeof(Object) || type == typeof(GameObject))
				return Placeholders.MakeAsset(name);
			if(typeof(Component).IsAssignableFrom(type))
				return Placeholders.MakeAsset(name).GetComponent(type);
			Object blank;
			if(type == typeof(Material)) blank = new Material((Shader)null);
			else if(type == typeof(Texture2D)) blank = new Texture2D(2, 2);
			else if(type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
			else blank = (Object)Activator.CreateInstance(type);
			blank.name = name;
			return blank;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
