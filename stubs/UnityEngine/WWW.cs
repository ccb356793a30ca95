// Stands in for Unity's UnityEngine.WWW: real HTTP (GET, or POST with a body) on a worker thread.
// A request started in one frame is finished by the start of the next (the frame waits for it), so
// runs repeat exactly; errors read as Unity reports them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		static readonly List<WWW> s_pending = new List<WWW>();

		readonly string m_url;
		Task m_task;
		bool m_done;
		byte[] m_bytes = new byte[0];
		string m_error;
		Dictionary<string, string> m_headers = new Dictionary<string, string>();
		AssetBundle m_bundle;
		// for LoadFromCacheOrDownload: where the downloaded bytes are kept
		string m_cache_file;

		public WWW(string url) : this(url, (byte[])null) {}
		public WWW(string url, byte[] postData)
		{
			m_url = url;
			HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			if(postData != null)
			{
				req.Content = new ByteArrayContent(postData);
				req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
			}
			Start(() => Send(req));
		}

		WWW(string url, string cache_file)
		{
			m_url = url;
			m_cache_file = cache_file;
			if(File.Exists(cache_file))
			{
				m_bytes = File.ReadAllBytes(cache_file);
				m_done = true;
				return;
			}
			Start(async () =>
			{
				await Send(new HttpRequestMessage(HttpMethod.Get, url));
				if(m_error == null)
					File.WriteAllBytes(cache_file, m_bytes);
			});
		}

		void Start(Func<Task> work)
		{
			try
			{
				new Uri(m_url);
			}
			catch(UriFormatException e)
			{
				m_error = e.Message;
				m_done = true;
				return;
			}
			m_task = Task.Run(work);
			lock(s_pending) s_pending.Add(this);
		}

		async Task Send(HttpRequestMessage req)
		{
			try
			{
				using(HttpResponseMessage rsp = await s_client.SendAsync(req))
				{
					Dictionary<string, string> headers = new Dictionary<string, string>();
					headers["STATUS"] = "HTTP/" + rsp.Version + " " + (int)rsp.StatusCode + " " + rsp.ReasonPhrase;
					foreach(KeyValuePair<string, IEnumerable<string>> h in rsp.Headers)
						headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					foreach(KeyValuePair<string, IEnumerable<string>> h in rsp.Content.Headers)
						headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					m_headers = headers;
					m_bytes = await rsp.Content.ReadAsByteArrayAsync();
					if((int)rsp.StatusCode >= 400)
						m_error = (int)rsp.StatusCode + " " + rsp.ReasonPhrase;
				}
			}
			catch(Exception e)
			{
				m_error = e is TaskCanceledException ? "Request timeout" : (e.InnerException ?? e).Message;
			}
		}

		// The frame waits for the requests started before it.
		internal static void WaitPending()
		{
			WWW[] pending;
			lock(s_pending)
			{
				pending = s_pending.ToArray();
				s_pending.Clear();
			}
			foreach(WWW w in pending)
			{
				if(!w.m_task.Wait(TimeSpan.FromSeconds(40)))
				{
					lock(s_pending) s_pending.Add(w);
					continue;
				}
				w.m_done = true;
			}
		}

		public override bool keepWaiting { get { return !m_done; } }
		public bool isDone { get { return m_done; } }
		/// <summary>
		/// This stub reports only 0 or 1; Unity reports the fraction downloaded so far.
		/// </summary>
		public float progress { get { return m_done ? 1f : 0f; } }
		public string error { get { return m_done ? m_error : null; } }
		public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
		public string text { get { return m_done ? System.Text.Encoding.UTF8.GetString(m_bytes) : ""; } }
		public Dictionary<string, string> responseHeaders { get { return m_done ? m_headers : new Dictionary<string, string>(); } }

		public AssetBundle assetBundle
		{
			get
			{
				if(!m_done || m_error != null) return null;
				return m_bundle ?? (m_bundle = new AssetBundle(Path.GetFileName(new Uri(m_url).AbsolutePath), m_bytes));
			}
		}

		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D(2, 2);
				if(m_done && m_error == null) t.LoadImage(m_bytes);
				return t;
			}
		}

		/// <summary>
		/// Does nothing in this stub; Unity's Dispose aborts a running request.
		/// </summary>
		public void Dispose() {}

		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }

		// Downloads once per version and keeps the bytes in Unity's cache (Caching).
		public static WWW LoadFromCacheOrDownload(string url, int version) { return LoadFromCacheOrDownload(url, version, 0); }
		/// <summary>
		/// The crc is ignored in this stub; Unity checks a nonzero crc against the bundle and fails
		/// on a mismatch.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc)
		{
			string file = Caching.FileFor(url, version);
			return new WWW(url, file);
		}
	}
}
