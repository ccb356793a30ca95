// Stands in for the Facebook SDK (FB, FBResult, Facebook.*): logging in signs in a local stand-in
// user whose friends come from a small list of its own; Graph requests for "me", "me/friends" and
// a user id answer with the fields asked for; app requests go to the friends who do not play yet;
// app events are kept in memory.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace Facebook
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool is_game_shown);

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }
}

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    public string Text { get; private set; }
    public string Error { get; private set; }

    public FBResult(string text, string error = null)
    {
        Text = text;
        Error = error;
    }
}

public static class FBAppEventName
{
    public const string InitiatedCheckout = "fb_mobile_initiated_checkout";
}

public static class FB
{
    class User
    {
        public string id, first_name, last_name;
        public bool plays;

        public User(string id, string first_name, string last_name, bool plays)
        {
            this.id = id;
            this.first_name = first_name;
            this.last_name = last_name;
            this.plays = plays;
        }
    }

    static readonly User me = new User("100000000000001", "Alex", "Morgan", true);
    static readonly User[] friends = {
        new User("100000000000002", "Maria", "Lopez", true),
        new User("100000000000003", "Ivan", "Petrov", true),
        new User("100000000000004", "John", "Smith", false),
        new User("100000000000005", "Olga", "Ivanova", false),
        new User("100000000000006", "Kate", "Brown", false),
    };

    public static string AppId = "100000000000000";
    public static bool IsInitialized { get; private set; }
    public static bool IsLoggedIn { get; private set; }
    public static string UserId { get; private set; }
    public static string AccessToken { get; private set; }

    public class LoggedEvent
    {
        public string name;
        public Dictionary<string, object> parameters;
    }

    public static int app_activations { get; private set; }
    public static readonly List<string> feed = new List<string>();
    static int requests;

    public static void Init(Facebook.InitDelegate on_init_complete, Facebook.HideUnityDelegate on_hide_unity = null, string auth_response = null)
    {
        // on_hide_unity and auth_response are ignored, whereas the SDK calls on_hide_unity when
        // its dialogs cover the game.
        NativeBridge.Answer(delegate {
            IsInitialized = true;
            if (on_init_complete != null)
                on_init_complete();
        });
    }

    public static void ActivateApp()
    {
        // Only counts the calls, whereas the SDK also logs an app activation event with Facebook.
        app_activations += 1;
    }

    public static void Login(string scope = "", FacebookDelegate callback = null)
    {
        NativeBridge.Answer(delegate {
            if (!IsInitialized)
            {
                Reply(callback, Json(new Dictionary<string, object> { { "is_logged_in", false } }), "FB.Init() has not been called");
                return;
            }
            // scope is ignored. Login never prompts and is never cancelled, unlike the SDK's login
            // dialog.
            IsLoggedIn = true;
            UserId = me.id;
            AccessToken = "EAAB" + Guid.NewGuid().ToString("N");
            Reply(callback, Json(new Dictionary<string, object> {
                { "is_logged_in", true }, { "user_id", UserId }, { "access_token", AccessToken }
            }));
        });
    }

    public static void Logout()
    {
        IsLoggedIn = false;
        UserId = null;
        AccessToken = null;
    }

    public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "",
                            string linkDescription = "", string picture = "", string mediaSource = "",
                            string actionName = "", string actionLink = "", string reference = "",
                            Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
    {
        NativeBridge.Answer(delegate {
            if (!IsLoggedIn)
            {
                Reply(callback, Json(new Dictionary<string, object> { { "cancelled", true } }));
                return;
            }
            feed.Add(linkName + ": " + linkDescription + " " + link);
            Reply(callback, Json(new Dictionary<string, object> { { "post_id", me.id + "_" + feed.Count } }));
        });
    }

    public static void AppRequest(string message, string[] to = null, List<object> filters = null,
                                  string[] excludeIds = null, int? maxRecipients = null, string data = "",
                                  string title = "", FacebookDelegate callback = null)
    {
        NativeBridge.Answer(delegate {
            var ids = new List<string>();
            foreach (var f in friends)
            {
                if (f.plays || (to != null && Array.IndexOf(to, f.id) < 0) ||
                    (excludeIds != null && Array.IndexOf(excludeIds, f.id) >= 0))
                    continue;
                if (maxRecipients != null && ids.Count >= maxRecipients.Value)
                    break;
                ids.Add(f.id);
            }
            if (!IsLoggedIn || ids.Count == 0)
            {
                Reply(callback, Json(new Dictionary<string, object> { { "cancelled", true } }));
                return;
            }
            Reply(callback, Json(new Dictionary<string, object> { { "request", (++requests).ToString() }, { "to", ids } }));
        });
    }

    /// <summary>Graph requests: "me", "me/friends" (friends who play) and a user id, with ?fields=.</summary>
    public static void API(string query, Facebook.HttpMethod method, FacebookDelegate callback, Dictionary<string, string> form_data = null)
    {
        NativeBridge.Answer(delegate {
            if (!IsLoggedIn)
            {
                Reply(callback, GraphError(2500, "An active access token must be used to query information about the current user."), "400 Bad Request");
                return;
            }
            int q = query.IndexOf('?');
            string path = (q < 0 ? query : query.Substring(0, q)).Trim('/');
            string[] fields = { "id", "name" };
            if (q >= 0)
            {
                foreach (var kv in query.Substring(q + 1).Split('&'))
                    if (kv.StartsWith("fields="))
                        fields = Uri.UnescapeDataString(kv.Substring(7)).Split(',');
            }
            if (method != Facebook.HttpMethod.GET)
            {
                Reply(callback, GraphError(100, "Unsupported post request."), "400 Bad Request");
                return;
            }
            if (path == "me")
            {
                Reply(callback, Json(Fields(me, fields)));
                return;
            }
            if (path == "me/friends")
            {
                var data = new List<object>();
                foreach (var f in friends)
                    if (f.plays)
                        data.Add(Fields(f, fields));
                Reply(callback, Json(new Dictionary<string, object> {
                    { "data", data }, { "summary", new Dictionary<string, object> { { "total_count", friends.Length } } }
                }));
                return;
            }
            foreach (var f in friends)
            {
                if (f.id == path)
                {
                    Reply(callback, Json(Fields(f, fields)));
                    return;
                }
            }
            Reply(callback, GraphError(803, "Some of the aliases you requested do not exist: " + path), "404 Not Found");
        });
    }

    public static class AppEvents
    {
        public static readonly List<LoggedEvent> logged = new List<LoggedEvent>();

        public static void LogEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            // valueToSum is dropped, whereas the SDK sends it with the event.
            logged.Add(new LoggedEvent {
                name = logEvent,
                parameters = parameters == null ? null : new Dictionary<string, object>(parameters)
            });
        }
    }

    static Dictionary<string, object> Fields(User u, string[] fields)
    {
        var o = new Dictionary<string, object>();
        foreach (var name in fields)
        {
            switch (name)
            {
            case "id": o["id"] = u.id; break;
            case "first_name": o["first_name"] = u.first_name; break;
            case "last_name": o["last_name"] = u.last_name; break;
            case "name": o["name"] = u.first_name + " " + u.last_name; break;
            case "picture":
                o["picture"] = new Dictionary<string, object> {
                    { "data", new Dictionary<string, object> {
                        { "is_silhouette", true }, { "url", BlankPicture() } } }
                };
                break;
            }
        }
        return o;
    }

    // Every stand-in user shows the game server stand-in's blank picture, on this machine at the
    // port the game's settings name (GAME_SERVER_PORT, else 18766).
    static string BlankPicture()
    {
        return "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "18766") + "/cdn/avatar/blank.png";
    }

    static string GraphError(int code, string message)
    {
        return Json(new Dictionary<string, object> {
            { "error", new Dictionary<string, object> { { "message", message }, { "type", "OAuthException" }, { "code", code } } }
        });
    }

    static string Json(object o)
    {
        return JsonSerializer.Serialize(o);
    }

    static void Reply(FacebookDelegate callback, string text, string error = null)
    {
        if (callback != null)
            callback(new FBResult(text, error));
    }
}
