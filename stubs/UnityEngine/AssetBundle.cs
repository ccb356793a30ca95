// Stands in for Unity's UnityEngine.AssetBundle. Its bytes are kept but not read (the engine's
// format); each asset asked for is a blank placeholder of the asked kind, the same one each time.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		readonly byte[] m_bytes;
		readonly Dictionary<string, Object> m_assets = new Dictionary<string, Object>();

		internal AssetBundle(string name, byte[] bytes)
		{
			this.name = name;
			m_bytes = bytes;
		}


		public bool Contains(string name) { return !m_destroyed; }

		public Object Load(string name) { return Load(name, typeof(Object)); }
		public Object Load(string name, Type type)
		{
			string key = type.FullName + ":" + name;
			Object obj;
			if(m_assets.TryGetValue(key, out obj) && obj != null) return obj;
			obj = Resources.Placeholder(Path.GetFileNameWithoutExtension(name), type);
			m_assets[key] = obj;
			return obj;
		}

		public AssetBundleRequest LoadAsync(string name, Type type)
		{
			AssetBundleRequest r = new AssetBundleRequest();
			r.m_asset = Load(name, type);
			return r;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			if(unloadAllLoadedObjects)
				foreach(Object o in m_assets.Values)
					EngineLoop.DestroyNow(o);
			m_assets.Clear();
			m_destroyed = true;
		}
	}

	public class AssetBundleRequest : AsyncOperation
	{
		internal Object m_asset;
		public Object asset { get { return m_asset; } }
	}
}
