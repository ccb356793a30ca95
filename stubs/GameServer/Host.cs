// Stands in for the game's servers on 127.0.0.1: one HTTP listener that answers the RPC gateway
// (POST /gateway), the chat server (WebSocket /chat), the time server (GET /: the current Unix
// time, and the Date header), the content server (GET /cdn/<path>: the files under cdn_root) and
// the error log (POST /log/err: kept in the state's remote_log). UnityPlayer starts it before the
// first scene.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace GameServer
{
	public class Host : IDisposable
	{
		static Host running;

		readonly HttpListener listener = new HttpListener();
		public readonly State state;
		public readonly Rpc rpc;
		public readonly ChatServer chat;
		public readonly int port;
		// The content server's files (ServerSettings.CdnRoot()).
		public string cdn_root = ServerSettings.CdnRoot();

		public string Gateway { get { return "http://127.0.0.1:" + port + "/gateway"; } }
		public string ChatUrl { get { return "ws://127.0.0.1:" + port + "/chat"; } }

		// Starts the servers where game.Settings.RPC_GATEWAY points, when that is this machine.
		public static Host StartIfConfigured()
		{
			if(running != null || !game.Settings.USE_SERVER)
				return running;
			Uri gateway = new Uri(game.Settings.RPC_GATEWAY);
			if(!gateway.IsLoopback)
				return null;
			try
			{
				running = new Host(gateway.Port, ServerSettings.StateFile());
			}
			catch(HttpListenerException e)
			{
				Console.WriteLine("(game server stand-in not started on port " + gateway.Port + ": " + e.Message + ")");
			}
			return running;
		}

		// state_file null: the state lives in memory only.
		public Host(int port, string state_file)
		{
			this.port = port;
			state = State.Load(state_file);
			rpc = new Rpc(state);
			chat = new ChatServer(state);
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Task.Run(Accept);
		}

		async Task Accept()
		{
			while(listener.IsListening)
			{
				HttpListenerContext ctx;
				try { ctx = await listener.GetContextAsync(); }
				catch(Exception) { return; }
				_ = Task.Run(() => Serve(ctx));
			}
		}

		async Task Serve(HttpListenerContext ctx)
		{
			try
			{
				string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
				if(path == "/chat" && ctx.Request.IsWebSocketRequest)
				{
					await chat.Serve((await ctx.AcceptWebSocketAsync(null)).WebSocket);
					return;
				}
				byte[] answer;
				if(path == "/gateway" && ctx.Request.HttpMethod == "POST")
				{
					MemoryStream body = new MemoryStream();
					await ctx.Request.InputStream.CopyToAsync(body);
					answer = rpc.Handle(body.ToArray());
					ctx.Response.ContentType = "application/octet-stream";
				}
				else if(path == "" && ctx.Request.HttpMethod == "GET")
				{
					lock(state) answer = Encoding.ASCII.GetBytes(state.Now().ToString());
					ctx.Response.ContentType = "text/plain";
				}
				else if(path.StartsWith("/cdn/") && ctx.Request.HttpMethod == "GET" && File.Exists(CdnFile(path)))
					answer = File.ReadAllBytes(CdnFile(path));
				else if(path == "/log/err" && ctx.Request.HttpMethod == "POST")
				{
					string body = await new StreamReader(ctx.Request.InputStream).ReadToEndAsync();
					lock(state)
					{
						state.remote_log.Add(body);
						state.Save();
					}
					answer = new byte[0];
				}
				else
				{
					ctx.Response.StatusCode = 404;
					answer = new byte[0];
				}
				ctx.Response.ContentLength64 = answer.Length;
				await ctx.Response.OutputStream.WriteAsync(answer, 0, answer.Length);
				ctx.Response.Close();
			}
			catch(Exception e)
			{
				Console.WriteLine("game server stand-in: " + e.Message);
				try { ctx.Response.Abort(); } catch(Exception) {}
			}
		}

		// A file under cdn_root; none outside it.
		string CdnFile(string path)
		{
			string root = Path.GetFullPath(cdn_root);
			string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path.Substring("/cdn/".Length))));
			return file.StartsWith(root + Path.DirectorySeparatorChar) ? file : "";
		}

		public void Dispose()
		{
			listener.Close();
			if(running == this)
				running = null;
		}

		// `dotnet run --project stubs/GameServer` runs the servers alone until Enter.
		public static void Main()
		{
			Host h = StartIfConfigured();
			if(h == null)
				return;
			Console.WriteLine("game server stand-in on " + h.Gateway + " and " + h.ChatUrl + "; Enter stops it");
			Console.ReadLine();
			h.Dispose();
		}
	}
}
