/*
 * Loads prefabs by name, either from Resources or from downloaded asset bundles listed in the DLC
 * config, and counts their references. AssetRef counts the users of one loaded prefab, and
 * AssetBundleRef counts the users of one bundle, which is unloaded when its count reaches zero.
 * Load and LoadSync add one reference per requested name and Unload drops it; an asset reaching
 * zero gives up its bundle reference. Async loads mark names in loading so that an Unload arriving
 * mid-load is absorbed by the counter. DownloadDLC allows only one download at a time.
 */
using UnityEngine;
using System;
using System.IO.Compression;
using System.Collections.Generic;
using System.Collections;

namespace game
{
public class AssetRef
{
	public enum Type
	{
		RESOURCE,
		BUNDLE,
		EDITOR
	}

	public Type type { get; private set; }
	public uint refcount { get; private set; }
	public string asset { get; private set; }
	public GameObject game_obj { get; private set; }

	/// <summary>
	/// True once Release has dropped the count to zero, or when the loaded object was not a
	/// GameObject.
	/// </summary>
	public bool Empty()
	{
		return this.game_obj == null;
	}

	public void UseResource(string asset_, UnityEngine.Object loaded)
	{
		this.type = Type.RESOURCE;
		this.refcount = 1;
		this.asset = asset_;
		this.game_obj = loaded as GameObject;
	}


	public void UseFromBundle(string asset_, UnityEngine.Object loaded)
	{

		this.type = Type.BUNDLE;
		this.refcount = 1;
		this.asset = asset_;
		this.game_obj = loaded as GameObject;
		// The bundle prefab is kept inactive. Instantiate activates each copy, because copies of
		// an inactive prefab start inactive.
		this.game_obj.SetActive(false);
	}

	public void LoadFromEditor(string asset_)
	{
	}

	public void AddRef()
	{
		this.refcount++;
	}

	/// <summary>
	/// Returns true only when this call brought the count to zero, and then drops the prefab.
	/// </summary>
	public bool Release()
	{
		this.refcount--;

		if(this.refcount > 0)
		{
			return false;
		}

		if(type == Type.RESOURCE)
		{
		}
		else if(type == Type.BUNDLE)
		{
		}
		else if(type == Type.EDITOR)
		{ 
		}

		this.game_obj = null;

		return true;
	}

	public GameObject Instantiate()
	{
		if(this.game_obj == null)
		{
			// The failure message carries the asset name and its current count.
			Error.Verify(false, this.asset + " " + this.refcount);
		}

		GameObject spawned = UnityEngine.Object.Instantiate(game_obj);

		if(this.type == Type.BUNDLE)
		{
			spawned.SetActive(true);
		}

		return spawned;
	}


}


public class AssetBundleRef
{
	public ConfDlcItem dlc_info;
	public AssetBundle bundle;
	public uint refs;

	public void Reset()
	{
		if(this.bundle == null)
		{
			return;
		}

		// Unload(true) also unloads objects loaded from the bundle, and UnloadUnusedAssets then
		// frees what is no longer referenced.
		this.bundle.Unload(true);
		this.bundle = null;

		Resources.UnloadUnusedAssets();
	}
}


public static class Assets
{	
	// seconds
	const int EXPIRATION_TTL_SEC = 7 * 24 * 60 * 60;

	public struct LoadStatus
	{
		public const int LOADING = 0;
		public const int ERROR = 1;
		public const int DONE = 2;

		public int status;
		public string error;
		public int idx;
		public float download_progress;
		public ConfDlcItem dlc_info;
		public bool dlc_cached;

		public LoadStatus(int status, string error, int idx, float download_progress, ConfDlcItem dlc_info, bool dlc_cached)
		{
			this.status = status;
			this.error = error;
			this.idx = idx;
			this.download_progress = download_progress;
			this.dlc_info = dlc_info;
			this.dlc_cached = dlc_cached;
		}
	}

	/// <summary>
	/// Maps an asset name to the number of async loads of it still in flight.
	/// </summary>
	public static Dictionary<string, int> loading = new Dictionary<string, int>();
	public static Dictionary<string, AssetRef> refs = new Dictionary<string, AssetRef>();
	public static Dictionary<ConfDlcItem, AssetBundleRef> brefs = new Dictionary<ConfDlcItem, AssetBundleRef>();

	public static bool from_editor = false;

	private static ConfDlcItem loading_dlc = null;

	public static List<ConfDlcItem> conf_dlc = null;
	public static readonly uint CONF_ID = Configs.ID("@config/assets");
	/// <summary>
	/// Names containing any of these substrings anywhere are always loaded asynchronously.
	/// </summary>
	private static List<string> force_async_prefixes = new List<string>() { "visuals_anim", "ground" };
	private static List<string> assets_list = new List<string>();

	public delegate void LoadCb(LoadStatus status);

	public static string R(string asset)
	{
		return asset;
	}

	public static void Init()
	{
		Caching.expirationDelay = EXPIRATION_TTL_SEC;
	}

	public static void CleanCache()
	{
		Caching.CleanCache();
	}

	public static ConfAssets GetConfig()
	{
		return G.conf.Get<ConfAssets>(CONF_ID);
	}

	public static ConfDlcItem FindAssetDLCInfo(string name)
	{
		if(conf_dlc == null)
		{
			return null;
		}

		// The first config with a matching root wins.
		for(int i = 0; i < conf_dlc.Count; ++i)
		{
			var fc = conf_dlc[i];

			for(int j = 0; j < fc.roots.Count; ++j)
			{
				string root = fc.roots[j];

				// starts with
				if(root == name || (root[root.Length - 1] == '/' && name.IndexOf(root) == 0))
				{
					return fc;
				}

			}
		}

		return null;
	}

	public static ConfDlcItem FindDLCInfo(string dlc)
	{
		if(conf_dlc == null)
		{
			return null;
		}

		for(int i = 0; i < conf_dlc.Count; ++i)
		{
			var fc = conf_dlc[i];

			if(fc.dlc == dlc)
			{
				return fc;
			}
		}

		return null;
	}

	private static AssetBundleRef TryRefBundle(ConfDlcItem dlc_info)
	{
		// When a bundle is found its count is raised. A null result means no reference was taken.
		AssetBundleRef res = null;
		if(brefs.TryGetValue(dlc_info, out res))
		{
			res.refs++;
			return res;
		}

		return null;
	}

	private static void TryUnrefBundle(ConfDlcItem dlc_info, bool force = false)
	{
		AssetBundleRef abref = null;
		if(brefs.TryGetValue(dlc_info, out abref))
		{
			TryUnrefBundle(abref, force);
		}
	}

	private static void TryUnrefBundle(AssetBundleRef abref, bool force = false)
	{
		if(abref == null)
		{
			return;
		}

		if(force)
		{
			// force drops the count to zero however many holders there are.
			abref.refs = 0;
		}
		else
		{
			abref.refs--;
		}

		if(abref.refs == 0)
		{
			// Once removed from brefs, the next TryRefBundle returns null and the bundle must be
			// downloaded again.
			abref.Reset();
			brefs.Remove(abref.dlc_info);
		}
	}

	private static AssetBundleRef NewRefBundle(ConfDlcItem dlc_info, AssetBundle bundle)
	{
		AssetBundleRef abref = new AssetBundleRef();
		abref.dlc_info = dlc_info;
		abref.bundle = bundle;
		abref.refs = 1;

		// Dictionary.Add throws if this config already has a bundle, so callers create one only
		// after TryRefBundle has returned null.
		brefs.Add(dlc_info, abref);
		return abref;
	}

	public static void GetNonCachedDLCs(IList<string> dlcs, ref List<ConfDlcItem> to_download)
	{
		for(int dlci = 0; dlci < dlcs.Count; ++dlci)
		{
			string dlc = dlcs[dlci];

			ConfDlcItem conf = FindDLCInfo(dlc);
			if(conf == null)
			{
				continue;
			}

			// Skip already cached DLCs
			if(IsCached(conf))
			{
				continue;
			}

			// Several names can map to one bundle, so each bundle is listed once.
			if(to_download.Contains(conf))
			{
				continue;
			}

			to_download.Add(conf);
		}
	}

	public static void GetNonCachedAssetsDLCs(IList<string> prefabs, ref List<ConfDlcItem> to_download)
	{
		for(int i = 0; i < prefabs.Count; ++i)
		{
			string prefab = prefabs[i];

			ConfDlcItem conf = FindAssetDLCInfo(prefab);
			if(conf == null)
			{
				continue;
			}

			// Skip already cached DLCs
			if(IsCached(conf))
			{
				continue;
			}

			if(to_download.Contains(conf))
			{
				continue;
			}

			to_download.Add(conf);
		}
	}

	public static List<ConfDlcItem> GetNonCachedAssetsDLCs(IList<string> prefabs)
	{
		List<ConfDlcItem> list = new List<ConfDlcItem>();
		GetNonCachedAssetsDLCs(prefabs, ref list);
		return list;
	}

	public static bool IsCached(ConfDlcItem conf_dlc)
	{
		string url = GetAssetURL(conf_dlc);

		// Marking the entry as used before the check restarts its expiration delay.
		Caching.MarkAsUsed(url, conf_dlc.version);
		return Caching.IsVersionCached(url, conf_dlc.version);
	}

	public static IEnumerator Load(MonoBehaviour mono, LoadCb cb, IList<string> assets, bool async = false, float timeout = 30)
	{
		string error = null;
		System.Diagnostics.Stopwatch stopwatch;
		int i = 0;

		Log.Info("AssetsLoadingState.BEGIN " + assets.Count);
		stopwatch = System.Diagnostics.Stopwatch.StartNew();
		// The first error stops the whole list. Assets before index i keep the references they
		// gained, and the error reports i as its index.
		for(i = 0; i < assets.Count; i++)
		{
			string asset = assets[i];
			AssetRef aref;

			// Already loaded - add reference
			if(refs.TryGetValue(asset, out aref))
			{
				aref.AddRef();
				continue;
			}

			if(from_editor)
			{
				aref = new AssetRef();
				aref.LoadFromEditor(asset);

				refs.Add(asset, aref);

				continue;
			}

			ConfDlcItem dlc_info = FindAssetDLCInfo(asset);

			// Load asset from Resources folder
			if(dlc_info == null)
			{
				UnityEngine.Object req = Resources.Load(asset);

				if(req == null)
				{
					error = string.Format("No such asset {0} in resources", asset);
					Log.Error("Asset load error: " + error);
					ReportError(cb, error, i, dlc_info);
					yield break;
				}

				aref = new AssetRef();
				aref.UseResource(asset, req);
			}
			// Load from asset bundle
			else
			{
				// Async request
				if(IsAsync(asset, async))
				{
					// The name is marked before the first yield, so an Unload during the download
					// decrements this counter and does not fail on a missing entry.
					MarkAssetLoading(asset);

					AssetBundleRef abref = TryRefBundle(dlc_info);

					// Prepare bundle - download it, if it is not loaded yet
					if(abref == null)
					{
						// This waits for the download coroutine. Its delegate reports progress
						// each frame and, once the download is done, registers the bundle with one
						// reference.
						yield return mono.StartCoroutine(DownloadDLC(
						delegate(string _err, WWW www, bool _cached)
						{
							error = _err;
							if(!string.IsNullOrEmpty(error))
							{
								return;
							}

							if(www.isDone)
							{
								abref = NewRefBundle(dlc_info, www.assetBundle);
							}

							if(cb != null)
							{
								cb(new LoadStatus(LoadStatus.LOADING, error, i, www.progress, dlc_info, _cached));
							}

						}, dlc_info, timeout));

						if(!string.IsNullOrEmpty(error))
						{
							Log.Error("Asset load error: " + error);
							// This load no longer counts as pending (a later one would keep the mark).
							if(loading.ContainsKey(asset))
								UnmarkAssetLoading(asset);
							ReportError(cb, error, i, dlc_info);
							yield break;
						}
					}

					// Now - request asset asynchroniously
					AssetBundleRequest ar = abref.bundle.LoadAsync(asset, typeof(UnityEngine.Object));
					yield return ar;

					if(ar.asset == null)
					{
						error = string.Format("No such asset {0} in bundle {1}", asset, dlc_info.dlc);
						Log.Error("Asset load error: " + error);
						ReportError(cb, error, i, dlc_info);
						yield break;
					}

					Error.Verify(ar.isDone);
					
					// Another load of this asset may have ended meanwhile: share its entry and let go
					// of the bundle reference this load took.
					if(refs.TryGetValue(asset, out aref))
					{
						aref.AddRef();
						TryUnrefBundle(abref);
					}
					else
					{
						aref = new AssetRef();
						aref.UseFromBundle(asset, ar.asset);
						refs.Add(asset, aref);
					}

					// If an Unload consumed the mark during the load, no counter is left and
					// UnmarkAssetLoading calls Unload, which drops the reference just added.
					UnmarkAssetLoading(asset);
					// The entry was already added above, so the shared refs.Add below is skipped.
					continue;
				}
				else
				{
					AssetBundleRef abref = TryRefBundle(dlc_info);

					if(abref == null)
					{
						// A sync load needs the bundle already loaded, by LoadDLCs or by an
						// earlier async load.
						error = string.Format("Sync request without previous load to bundle {0}", dlc_info);
						Log.Error("Asset load error: " + error);
						ReportError(cb, error, i, dlc_info);
						yield break;
					}

					if(!abref.bundle.Contains(asset))
					{
						error = string.Format("No such asset {0} in bundle {1}", asset, dlc_info.dlc);
						Log.Error("Asset load error: " + error);
						ReportError(cb, error, i, dlc_info);
						yield break;
					}

					var req = abref.bundle.Load(asset);
					Error.Verify(req != null);
					
					aref = new AssetRef();
					aref.UseFromBundle(asset, req);
				}
			}

			refs.Add(asset, aref);
		}

		stopwatch.Stop();
		Log.Info("      END " + assets.Count + " Time: " + (stopwatch.ElapsedMilliseconds / 1000.0));
		if(cb != null)
		{
			// DONE reports assets.Count as its index and 1 as its progress.
			cb(new LoadStatus(LoadStatus.DONE, null, assets.Count, 1f, null, false));
		}
	}

	/// <summary>
	/// A load stopped at asset idx: the caller learns why.
	/// </summary>
	private static void ReportError(LoadCb cb, string error, int idx, ConfDlcItem dlc_info)
	{
		if(cb != null)
		{
			cb(new LoadStatus(LoadStatus.ERROR, error, idx, 0f, dlc_info, false));
		}
	}

	private static bool IsAsync(string asset, bool async)
	{
		if(async)
		{
			return true;
		}

		for(int j = 0; j < force_async_prefixes.Count; j++)
		{
			if(asset.IndexOf(force_async_prefixes[j]) != -1)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Each pending async load of a name adds one to its counter.
	/// </summary>
	private static void MarkAssetLoading(string asset)
	{
		int counter;

		if (!loading.TryGetValue(asset, out counter))
		{
			counter = 0;
		}

		loading[asset] = counter + 1;
	}

	private static void UnmarkAssetLoading(string asset)
	{
		int counter;

		if (!loading.TryGetValue(asset, out counter))
		{
			// There is no counter when an Unload already consumed the mark, so the reference just
			// made is released here.
			Unload(asset);
			return;
		}

		counter--;

		if (counter == 0)
		{
			loading.Remove(asset);
		}
		else
		{
			loading[asset] = counter;
		}
	}

	/// <summary>
	/// Returns false at the first missing asset, and assets before it stay referenced. A bundle
	/// must already be loaded or the verification fails.
	/// </summary>
	public static bool LoadSync(IList<string> assets)
	{
		int i = 0;

		try
		{
			for(i = 0; i < assets.Count; ++i)
			{
				string a = assets[i];
				AssetRef aref;

				// Already loaded - add reference
				if(refs.TryGetValue(a, out aref))
				{
					aref.AddRef();
					continue;
				}

				if(from_editor)
				{
					aref = new AssetRef();
					aref.LoadFromEditor(a);

					refs.Add(a, aref);

					continue;
				}

				// Create new asset struct
				aref = new AssetRef();

				// Try find DLC info
				ConfDlcItem dlc_info = FindAssetDLCInfo(a);

				// No DLC - just load asset
				if(dlc_info == null)
				{
					UnityEngine.Object req = Resources.Load(a);
					if(req == null)
					{
						string error = string.Format("No such asset {0} in resources", a);
						Log.Error("Asset load error: " + error);
						return false;
					}
					aref.UseResource(a, req);
				}
				// Load from asset bundle
				else
				{
					AssetBundleRef abref = TryRefBundle(dlc_info);

					Error.Verify(abref != null, dlc_info.dlc);

					if(!abref.bundle.Contains(a))
					{
						string error = string.Format("No such asset {0} in bundle {1}", a, dlc_info.dlc);
						Log.Error("Asset load error: " + error);
						return false;
					}

					var req = abref.bundle.Load(a);
					Error.Verify(req != null);

					aref.UseFromBundle(a, req);
				}

				refs.Add(a, aref);
			}
		}
		finally
		{
		}

		return true;
	}

	/// <summary>
	/// Every name must already be loaded; this only raises counts and never loads.
	/// </summary>
	private static void AddRefs(IList<string> assets)
	{
		for(int i = 0; i < assets.Count; ++i)
		{
			string asset = assets[i];
			AssetRef aref;

			if(refs.TryGetValue(asset, out aref))
			{
				aref.AddRef();
			}
			else
			{
				Error.Verify(false, asset);
			}
		}
	}

	public delegate void DownloadDLCsCb(string error, int idx, float progress);
	/// <summary>
	/// Progress is weighted by bundle size. With sizes 100 and 300 (total 400) and the second
	/// bundle at progress 0.5, cur is 150 and total progress is (100 + 150) / 400 = 0.625.
	/// </summary>
	public static IEnumerator DownloadDLCs(MonoBehaviour mono, DownloadDLCsCb cb, List<ConfDlcItem> dlcs, float timeout = 30)
	{
		string error = null;

		uint total_size = 0;
		uint downloaded_size = 0;

		for(int i = 0; i < dlcs.Count; i++)
		{
			total_size += dlcs[i].size;
		}

		for(int i = 0; i < dlcs.Count; i++)
		{
			ConfDlcItem it = dlcs[i];

			yield return mono.StartCoroutine(DownloadDLC(delegate(string _error, WWW www, bool _cached)
			{
				error = _error;
				if(!string.IsNullOrEmpty(error))
				{
					return;
				}

				uint cur = (uint)(((float)it.size) * www.progress);
				float total_progress = (float)(downloaded_size + cur) / total_size;

				if(www.isDone)
				{
					// Make sure, that all packages are cached - this is important
					// This is the last package, so set final progress
					if(i == dlcs.Count - 1)
					{
						total_progress = 1.0f;
					}

					// Check, that WWW cached the package
					if(!IsCached(it))
					{
						error = "IOError: failed to write cache file";
						return;
					}
				}

				cb(_error, i, total_progress);

			}, it, timeout));

			if(!string.IsNullOrEmpty(error))
			{
				cb(error, i, 0.0f);
				yield break;
			}

			// The running total advances only after a package finishes without error.
			downloaded_size += it.size;
		}
	}

	public delegate void DownloadDLCCb(string error, WWW www, bool cached);

	public static void Unload(IList<string> assets)
	{
		for(int i = 0; i < assets.Count; ++i)
		{
			string a = assets[i];
			Unload(a);
		}
	}

	public static void Unload(string asset)
	{
		AssetRef aref;
		int counter;

		//asset is still laoding, decrease the loading counter and return
		if (loading.TryGetValue(asset, out counter))
		{
			counter--;

			if (counter == 0)
				loading.Remove(asset);
			else
				loading[asset] = counter;

			return;
		}

		if(refs.TryGetValue(asset, out aref) == false)
		{
			Error.Verify(false, asset);
			return;
		}

		// Each distinct loaded asset holds one bundle reference, so the bundle loses a reference
		// only when the asset's last reference is released.
		if(aref.Release())
		{
			refs.Remove(asset);

			// Lookup for DLC info
			ConfDlcItem dlc_info = FindAssetDLCInfo(asset);

			// DLC info found, catch bundle ref
			if(dlc_info != null)
			{
				TryUnrefBundle(dlc_info);
			}
		}
	}

	/// <summary>
	/// Get verifies that the asset is loaded, while Find returns null quietly.
	/// </summary>
	public static AssetRef Get(string asset)
	{
		AssetRef r = Find(asset);
		if(r == null)
		{
			Error.Verify(false, "Asset was not loaded: {0}", asset);
		}
		return r;
	}

	public static AssetRef Find(string asset)
	{
		AssetRef aref;
		if(refs.TryGetValue(asset, out aref))
		{
			return aref;
		}
		return null;
	}

	public static uint CalcTotalDownloadSize(IList<string> assets)
	{
		uint ret = 0;

		// Only bundles that are not yet cached and are distinct are counted, so the result is the
		// bytes still to download.
		List<ConfDlcItem> not_downloaded = GetNonCachedAssetsDLCs(assets);
		for(int i = 0; i < not_downloaded.Count; ++i)
		{
			ConfDlcItem conf_dlc = not_downloaded[i];
			ret += conf_dlc.size;
		}

		return ret;
	}

	public static void LoadSyncForResource(uint res_id)
	{
		// A shared static list is cleared and refilled by GetPrefabs on each call.
		assets_list.Clear();
		ConfAssets conf = G.conf.Get<ConfAssets>(CONF_ID);
		conf.GetPrefabs(res_id, ref assets_list, true);
		LoadSync(assets_list);
	}

	public static void AddRefsForResource(uint res_id)
	{
		assets_list.Clear();
		ConfAssets conf = G.conf.Get<ConfAssets>(CONF_ID);
		conf.GetPrefabs(res_id, ref assets_list, true);
		AddRefs(assets_list);
	}

	public static void UnloadForResource(uint res_id)
	{
		assets_list.Clear();
		ConfAssets conf = G.conf.Get<ConfAssets>(CONF_ID);
		conf.GetPrefabs(res_id, ref assets_list, true);
		Unload(assets_list);
	}
	/// <summary>
	/// A bundle that is already loaded only gains a reference, and a missing one is downloaded and
	/// registered with one reference. Editor mode skips everything.
	/// </summary>
	public static IEnumerator LoadDLCs(MonoBehaviour mono, List<string> dlcs, float timeout = 30)
	{
		if(from_editor)
		{
			yield break;
		}

		for(int i = 0; i < dlcs.Count; ++i)
		{
			ConfDlcItem dlc_info = FindDLCInfo(dlcs[i]);

			// Try find asset bundle reference
			// Already loaded, no need to do anything
			AssetBundleRef abref = TryRefBundle(dlc_info);
			if(abref != null)
			{
				continue;
			}

			// Not found, load DLC
			yield return mono.StartCoroutine(DownloadDLC(delegate(string _err, WWW www, bool _cached)
			{
				if(!string.IsNullOrEmpty(_err))
				{
					Error.Verify(false, _err);
				}

				if(www.isDone)
				{
					NewRefBundle(dlc_info, www.assetBundle);
				}
			}, dlc_info, timeout));
		}
	}

	public static void UnloadDLCs(List<string> dlcs, bool force = false)
	{
		if(from_editor)
		{
			return;
		}

		for(int i = 0; i < dlcs.Count; ++i)
		{
			ConfDlcItem dlc_info = FindDLCInfo(dlcs[i]);
			// With force, the bundle is unloaded whatever its count; otherwise one reference is
			// dropped.
			TryUnrefBundle(dlc_info, force);
		}
	}

	private static string GetAssetURL(ConfDlcItem dlc_info)
	{
		return Settings.DLC_HTTP_ROOT + Platform.BundlePrefix + "/" + dlc_info.path;
	}

	private static IEnumerator DownloadDLC(DownloadDLCCb cb, ConfDlcItem dlc_info, float timeout)
	{
		string url = GetAssetURL(dlc_info);

		Caching.MarkAsUsed(url, dlc_info.version);
		bool cached = Caching.IsVersionCached(url, dlc_info.version);

		// Only one download may run at a time; loading_dlc is set here and cleared in finally.
		Error.Verify(loading_dlc == null);
		loading_dlc = dlc_info;

		string error = null;
		try
		{
			WWW www = WWW.LoadFromCacheOrDownload(url, dlc_info.version);
			float last_progress = 0.0f;
			float last_progress_time = Time.realtimeSinceStartup;

			// The timer restarts whenever progress advances, so with a timeout of 30 the download
			// fails only after 30 seconds without progress.
			while(!www.isDone)
			{
				if(www.progress > last_progress)
				{
					last_progress = www.progress;
					last_progress_time = Time.realtimeSinceStartup;
				}
				else if(Time.realtimeSinceStartup - last_progress_time > timeout)
				{
					error = "Timeout: " + url;
					www.Dispose();
					yield break;
				}

				cb(null, www, cached);
				yield return null;
			}

			if(!string.IsNullOrEmpty(www.error))
			{
				error = www.error;
				yield break;
			}

			// The final call sees isDone as true, which is when callers register the bundle.
			cb(null, www, cached);
		}
		finally
		{
			loading_dlc = null;

			if(!string.IsNullOrEmpty(error))
			{
				cb(error, null, false);
			}
		}
	}
}
}
