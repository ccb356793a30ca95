// Stands in for the VK plugin (com.playGenesis.VkUnityPlugin): logging in signs in a local
// stand-in user whose friends come from a small list of its own; API calls (friends.getAppUsers,
// users.get, apps.getFriendsList, apps.sendRequest, groups.isMember, groups.join) answer from that
// state as the VK API does, errors included.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace com.playGenesis.VkUnityPlugin
{
    public class VkToken
    {
        public string user_id;
        public string access_token;
    }

    public class VkError
    {
        public string error_code;
        public string error_msg;
    }

    public class ErrorInfo : EventArgs
    {
        public string errorcode;
    }

    public class VkResponseRaw
    {
        public string text;
        public VkError ei;
    }

    public class VkApi
    {
        class User
        {
            public long id;
            public string first_name, last_name;
            public bool plays;
        }

        static VkApi instance;
        public static VkApi VkApiInstance { get { return instance ?? (instance = new VkApi()); } }
        public static VkToken currentToken { get; private set; }

        public event Action LoggedIn;
        public event Action LoggedOut;
        public event EventHandler<ErrorInfo> AccessDenied;

        public bool isUserLoggedIn { get { return currentToken != null; } }

        static readonly User me = new User { id = 10000001, first_name = "Alex", last_name = "Morgan", plays = true };
        static readonly User[] friends = {
            new User { id = 10000002, first_name = "Maria", last_name = "Lopez", plays = true },
            new User { id = 10000003, first_name = "Ivan", last_name = "Petrov", plays = true },
            new User { id = 10000004, first_name = "John", last_name = "Smith", plays = false },
            new User { id = 10000005, first_name = "Olga", last_name = "Ivanova", plays = false },
            new User { id = 10000006, first_name = "Kate", last_name = "Brown", plays = false },
        };
        readonly HashSet<string> groups = new HashSet<string>();
        readonly List<string> sent_requests = new List<string>();

        /// <summary>
        /// Login always succeeds here with a fresh token and never raises AccessDenied, while the
        /// real plugin goes through VK's sign-in, which the user can refuse.
        /// </summary>
        public void Login()
        {
            NativeBridge.Answer(delegate {
                currentToken = new VkToken { user_id = me.id.ToString(), access_token = Guid.NewGuid().ToString("N") };
                if (LoggedIn != null)
                    LoggedIn();
            });
        }

        public void Logout()
        {
            NativeBridge.Answer(delegate {
                currentToken = null;
                if (LoggedOut != null)
                    LoggedOut();
            });
        }

        /// <summary>Calls "method?param=value&amp;..." and hands the answer and args to cb.</summary>
        public void Call(string request, Action<VkResponseRaw, object[]> cb, object[] args = null)
        {
            NativeBridge.Answer(delegate {
                var resp = Answer(request);
                if (cb != null)
                    cb(resp, args);
            });
        }

        VkResponseRaw Answer(string request)
        {
            int q = request.IndexOf('?');
            string method = q < 0 ? request : request.Substring(0, q);
            var p = new Dictionary<string, string>();
            if (q >= 0)
            {
                foreach (var kv in request.Substring(q + 1).Split('&'))
                {
                    int eq = kv.IndexOf('=');
                    if (eq > 0)
                        p[kv.Substring(0, eq)] = Uri.UnescapeDataString(kv.Substring(eq + 1));
                }
            }
            if (!isUserLoggedIn)
                return Error(5, "User authorization failed: no access_token passed.");

            switch (method)
            {
            case "friends.getAppUsers":
            {
                var ids = new List<long>();
                foreach (var f in friends)
                    if (f.plays)
                        ids.Add(f.id);
                return Response(ids);
            }
            case "users.get":
            {
                var users = new List<object>();
                string ids = Param(p, "user_ids");
                if (ids.Length == 0)
                    ids = me.id.ToString();
                foreach (var id in ids.Split(','))
                {
                    var u = Find(id.Trim());
                    if (u != null)
                        users.Add(Fields(u, Param(p, "fields")));
                }
                if (users.Count == 0)
                    return Error(113, "Invalid user id");
                return Response(users);
            }
            case "apps.getFriendsList":
            {
                bool invite = Param(p, "type") != "request";
                var matching = new List<User>();
                foreach (var f in friends)
                    if (f.plays != invite)
                        matching.Add(f);
                int offset, count;
                int.TryParse(Param(p, "offset"), out offset);
                if (!int.TryParse(Param(p, "count"), out count))
                    count = 20;
                var items = new List<object>();
                for (int i = Math.Max(offset, 0); i < matching.Count && items.Count < count; ++i)
                    items.Add(Fields(matching[i], Param(p, "fields")));
                return Response(new Dictionary<string, object> { { "count", matching.Count }, { "items", items } });
            }
            case "apps.sendRequest":
            {
                var u = Find(Param(p, "user_id"));
                if (u == null || u == me)
                    return Error(15, "Access denied: user is not a friend");
                sent_requests.Add(u.id + ":" + Param(p, "text"));
                return Response(sent_requests.Count);
            }
            case "groups.isMember":
                return Response(groups.Contains(Param(p, "group_id")) ? 1 : 0);
            case "groups.join":
                groups.Add(Param(p, "group_id"));
                return Response(1);
            }
            return Error(3, "Unknown method passed");
        }

        static string Param(Dictionary<string, string> p, string name)
        {
            string v;
            return p.TryGetValue(name, out v) ? v : string.Empty;
        }

        static User Find(string id)
        {
            if (id == me.id.ToString())
                return me;
            foreach (var f in friends)
                if (f.id.ToString() == id)
                    return f;
            return null;
        }

        static Dictionary<string, object> Fields(User u, string fields)
        {
            var o = new Dictionary<string, object> { { "id", u.id }, { "first_name", u.first_name }, { "last_name", u.last_name } };
            if (Array.IndexOf(fields.Split(','), "photo_50") >= 0)
                // The game server stand-in's blank picture, on this machine at the port the game's
                // settings name (GAME_SERVER_PORT, else 18766).
                o["photo_50"] = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "18766") + "/cdn/avatar/blank.png";
            return o;
        }

        static VkResponseRaw Response(object value)
        {
            return new VkResponseRaw { text = JsonSerializer.Serialize(new Dictionary<string, object> { { "response", value } }) };
        }

        static VkResponseRaw Error(int code, string msg)
        {
            var err = new Dictionary<string, object> { { "error_code", code }, { "error_msg", msg } };
            return new VkResponseRaw {
                text = JsonSerializer.Serialize(new Dictionary<string, object> { { "error", err } }),
                ei = new VkError { error_code = code.ToString(), error_msg = msg }
            };
        }
    }
}
