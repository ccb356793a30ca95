// Stands in for the Unity player: builds the first scene, runs the frames and delivers the
// user's input (frames N, tap X Y, click PATH, doubleclick PATH, drag PATH PATH, key NAME, pause,
// resume, screen) from a command file or stdin.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace UnityPlayer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
			// The game's servers (stand-ins) on 127.0.0.1, at the port the game's settings name.
			GameServer.Host.StartIfConfigured();
			BuildFirstScene();
			string line;
			while(!EngineLoop.quitRequested && (line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if(line.Length == 0 || line.StartsWith("#"))
					continue;
				Console.WriteLine("> " + line);
				try
				{
					Run(line);
				}
				catch(FormatException e)
				{
					Console.WriteLine("bad command: " + e.Message);
				}
			}
			return 0;
		}

		// The first scene holds one object, "G", with the game's startup component.
		static void BuildFirstScene()
		{
			Type g = null;
			foreach(Assembly a in new Assembly[] { Assembly.Load("game") })
				g = a.GetType("game.G");
			if(g == null || !typeof(MonoBehaviour).IsAssignableFrom(g))
			{
				Console.WriteLine("(no game.G: running the empty scene)");
				return;
			}
			new GameObject("G").AddComponent(g);
		}

		static void Run(string line)
		{
			string[] p = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			string rest = p.Length > 1 ? p[1].Trim() : "";
			switch(p[0])
			{
				case "frames":
					EngineLoop.Frames(int.Parse(rest, CultureInfo.InvariantCulture));
					break;
				case "tap":
					string[] xy = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					if(xy.Length != 2) throw new FormatException("tap X Y");
					EngineLoop.QueueTap(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case "click":
				case "doubleclick":
					GameObject go = FindActive(rest);
					if(go == null)
						Console.WriteLine("no active object at " + rest);
					else if(!Touchable(go))
						Console.WriteLine("the touch passes through " + rest + " (its collider is off)");
					else
					{
						UICamera.Tap(go);
						if(p[0] == "doubleclick")
							UICamera.Tap(go);
					}
					break;
				case "drag":
					string[] ends = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					if(ends.Length != 2) throw new FormatException("drag PATH PATH");
					GameObject from = FindActive(ends[0]);
					if(from == null || !Touchable(from))
					{
						Console.WriteLine(from == null ? "no active object at " + ends[0] : "the touch passes through " + ends[0] + " (its collider is off)");
						break;
					}
					UICamera.DragStart(from);
					// The drop target is found once the drag started (a drag may show it).
					GameObject to = FindActive(ends[1]);
					if(to == null)
						Console.WriteLine("no active object at " + ends[1]);
					UICamera.Drop(to ?? UICamera.fallThrough);
					break;
				case "key":
					KeyCode k;
					if(!Enum.TryParse(rest, true, out k)) throw new FormatException("no key " + rest);
					EngineLoop.QueueKey(k);
					break;
				case "pause":
				case "resume":
					EngineLoop.ApplicationPause(p[0] == "pause");
					break;
				case "screen":
					PrintScreen();
					break;
				default:
					throw new FormatException("unknown command " + p[0]);
			}
		}

		// A touch reaches an object unless the collider that catches it is switched off (looked up
		// without GetComponent, which would give a placeholder a collider that then catches every tap).
		static bool Touchable(GameObject go)
		{
			Collider[] c = go.GetComponents<Collider>();
			return c.Length == 0 || c[0].enabled;
		}

		static IEnumerable<Transform> Children(Transform t)
		{
			for(int i = 0; i < t.childCount; i++)
				yield return t.GetChild(i);
		}

		// The active object at a path of names from a root, e.g. "UI Root/ShopUI/buy_btn"; of active
		// siblings sharing a name, "name[N]" is the Nth after the first (as `screen` prints them).
		static GameObject FindActive(string path)
		{
			string[] names = path.Trim('/').Split('/');
			foreach(GameObject root in EngineLoop.Roots())
			{
				if(root.name != names[0] || !root.activeInHierarchy) continue;
				Transform t = root.transform;
				for(int i = 1; i < names.Length && t != null; i++)
				{
					Transform next = null;
					foreach(Transform c in Children(t))
						if(c.gameObject.activeInHierarchy && Step(t, c) == names[i])
						{
							next = c;
							break;
						}
					t = next;
				}
				if(t != null) return t.gameObject;
			}
			return null;
		}

		// A child's step in a path: its name, with "[N]" for the Nth active sibling of that name.
		static string Step(Transform parent, Transform child)
		{
			int n = 0;
			foreach(Transform c in Children(parent))
			{
				if(c == child) break;
				if(c.name == child.name && c.gameObject.activeInHierarchy) n++;
			}
			return n == 0 ? child.name : child.name + "[" + n + "]";
		}

		// The renderer's stand-in: each active root, its active children (the windows), and under
		// them the path and text of every active component with a public string property "text"
		// (and the sprite a SpriteRenderer draws).
		static void PrintScreen()
		{
			foreach(GameObject root in EngineLoop.Roots())
			{
				if(!root.activeInHierarchy) continue;
				Console.WriteLine(root.name + Texts(root) + ScreenPos(root));
				foreach(Transform w in Children(root.transform))
				{
					if(!w.gameObject.activeInHierarchy) continue;
					Console.WriteLine("  " + w.name + Texts(w.gameObject));
					foreach(Transform c in Children(w))
						PrintTexts(c, Step(w, c));
				}
			}
		}

		// Where a world object that takes taps (an enabled collider) shows on the screen, " @X,Y", through
		// the deepest camera that has it in view and draws to the screen; nothing when none has.
		static string ScreenPos(GameObject root)
		{
			Collider col = null;
			foreach(Collider c in root.GetComponentsInChildren<Collider>())
				if(c.enabled && c.gameObject.activeInHierarchy) { col = c; break; }
			if(col == null) return "";
			Camera cam = null;
			Vector3 pos = Vector3.zero;
			foreach(Camera c in UnityEngine.Object.FindObjectsOfType(typeof(Camera)))
			{
				if(!c.enabled || c.targetTexture != null || (c.cullingMask & (1 << col.gameObject.layer)) == 0 || (cam != null && c.depth <= cam.depth))
					continue;
				Vector3 p = c.WorldToScreenPoint(col.bounds.center);
				if(p.z > 0f && p.x >= 0f && p.y >= 0f && p.x <= Screen.width && p.y <= Screen.height)
				{
					cam = c;
					pos = p;
				}
			}
			return cam == null ? "" : string.Format(CultureInfo.InvariantCulture, " @{0:0},{1:0}", pos.x, pos.y);
		}

		static void PrintTexts(Transform t, string path)
		{
			if(!t.gameObject.activeInHierarchy) return;
			string texts = Texts(t.gameObject);
			if(texts.Length > 0)
				Console.WriteLine("    " + path + texts);
			foreach(Transform c in Children(t))
				PrintTexts(c, path + "/" + Step(t, c));
		}

		static readonly Dictionary<Type, PropertyInfo> s_text = new Dictionary<Type, PropertyInfo>();

		static string Texts(GameObject go)
		{
			string res = "";
			foreach(Component c in go.GetComponents<Component>())
			{
				Behaviour b = c as Behaviour;
				if(b != null && !b.enabled) continue;
				// a sprite drawn (e.g. an animated hint's frame), unless faded out
				SpriteRenderer sr = c as SpriteRenderer;
				if(sr != null && sr.enabled && sr.sprite != null && sr.material.color.a > 0f)
					res += " sprite:" + sr.sprite.name;
				Type type = c.GetType();
				PropertyInfo prop;
				if(!s_text.TryGetValue(type, out prop))
				{
					prop = type.GetProperty("text", BindingFlags.Public | BindingFlags.Instance);
					if(prop != null && (prop.PropertyType != typeof(string) || !prop.CanRead || prop.GetIndexParameters().Length > 0))
						prop = null;
					s_text[type] = prop;
				}
				if(prop == null) continue;
				string text = prop.GetValue(c) as string;
				if(!string.IsNullOrEmpty(text))
					res += " \"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
			}
			return res;
		}
	}
}
