// Builds the config bundles the game loads (Configs.Load: an array of [format, id, strid, class_id,
// payload]) from readable JSON, with the game's own conf classes and their write().
//
//   configs/<bundle>/<path>.json  ->  Resources/Build/configs/<bundle>.bytes
//
// configs/ext_config is the config extension the content server serves (HTTP_EXT_CONFIG_ROOT):
//   configs/ext_config/bundle/<path>.json  ->  stubs/GameServer/cdn/ext_config/bundle.bytes
//   configs/ext_config/meta.json           ->  stubs/GameServer/cdn/ext_config/meta.bytes
// the meta (a ConfExternalConfigBundleInfo, the client versions it is for) under id 0, with the
// extension bundle's checksum filled in.
//
// Each JSON file is one config: its strid is "@<path>", its id Configs.ID(strid) unless the file
// gives an "id", and "$class" names the conf class; the other keys set that class's fields (nested
// structs are objects, a field of a base class such as ScriptBase takes an object with its own
// "$class", enums take names or numbers, and a config id may be given as its strid, e.g.
// "proto_id": "@unit/character").
// Fields not given keep the class's reset() defaults. A file whose class is not in the build yet
// (game.csproj's NotYetCompiling) is left out with a warning.
//
// usage: dotnet run --project tools/ConfigBuilder [-- --check]   (--check: fail if a bundle is stale)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using game;

namespace ConfigBuilder
{
	public static class Program
	{
		const int FMT_REGULAR = -1;

		static readonly Dictionary<string, Type> s_classes = new Dictionary<string, Type>();

		public static int Main(string[] args)
		{
			bool check = args.Contains("--check");
			string root = FindRoot();
			foreach(Type t in typeof(IMetaStruct).Assembly.GetTypes())
				if(typeof(IMetaStruct).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && (!s_classes.ContainsKey(t.Name) || t.Namespace == "game"))
					s_classes[t.Name] = t;

			string src = Path.Combine(root, "configs");
			string dst = Path.Combine(root, "Resources", "Build", "configs");
			Directory.CreateDirectory(dst);
			int stale = 0;
			var outputs = new List<KeyValuePair<string, Func<byte[]>>>();
			foreach(string dir in Directory.GetDirectories(src).OrderBy(d => d, StringComparer.Ordinal))
			{
				if(Path.GetFileName(dir) != "ext_config")
				{
					outputs.Add(new KeyValuePair<string, Func<byte[]>>(Path.Combine(dst, Path.GetFileName(dir) + ".bytes"), () => BuildBundle(dir)));
					continue;
				}
				string ext = Path.Combine(root, "stubs", "GameServer", "cdn", "ext_config");
				outputs.Add(new KeyValuePair<string, Func<byte[]>>(Path.Combine(ext, "bundle.bytes"), () => BuildBundle(Path.Combine(dir, "bundle"))));
				outputs.Add(new KeyValuePair<string, Func<byte[]>>(Path.Combine(ext, "meta.bytes"), () => BuildMeta(Path.Combine(dir, "meta.json"), BuildBundle(Path.Combine(dir, "bundle")))));
			}
			foreach(var output in outputs)
			{
				string file = output.Key;
				byte[] bytes;
				try
				{
					bytes = output.Value();
				}
				catch(Exception e)
				{
					Console.Error.WriteLine(e.Message);
					return 2;
				}
				bool same = File.Exists(file) && File.ReadAllBytes(file).SequenceEqual(bytes);
				if(check)
				{
					if(!same)
					{
						Console.Error.WriteLine("stale: " + file + " (rebuild with: dotnet run --project tools/ConfigBuilder)");
						stale++;
					}
				}
				else if(!same)
				{
					Directory.CreateDirectory(Path.GetDirectoryName(file));
					File.WriteAllBytes(file, bytes);
					Console.WriteLine("written " + Path.GetRelativePath(root, file) + " (" + bytes.Length + " bytes)");
				}
			}
			return stale > 0 ? 1 : 0;
		}

		static string FindRoot()
		{
			for(string d = Directory.GetCurrentDirectory(); d != null; d = Path.GetDirectoryName(d))
				if(File.Exists(Path.Combine(d, "game.sln")))
					return d;
			throw new Exception("game.sln not found above " + Directory.GetCurrentDirectory());
		}

		// The extension's meta: the versions meta.json gives and the checksum of its bundle.
		static byte[] BuildMeta(string file, byte[] bundle)
		{
			using(JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
			{
				var meta = (ConfExternalConfigBundleInfo)Make(doc.RootElement, typeof(ConfExternalConfigBundleInfo), file);
				meta.checksum = Hash.CRC28(bundle);
				return WriteBundle(new List<KeyValuePair<string, IMetaStruct>> { new KeyValuePair<string, IMetaStruct>("", meta) });
			}
		}

		static byte[] BuildBundle(string dir)
		{
			var files = (Directory.Exists(dir) ? Directory.GetFiles(dir, "*.json", SearchOption.AllDirectories) : new string[0])
				.Select(f => new { file = f, strid = "@" + Path.ChangeExtension(Path.GetRelativePath(dir, f), null).Replace('\\', '/') })
				.OrderBy(x => x.strid, StringComparer.Ordinal).ToList();

			var confs = new List<KeyValuePair<string, IMetaStruct>>();
			foreach(var f in files)
			{
				using(JsonDocument doc = JsonDocument.Parse(File.ReadAllText(f.file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
				{
					string missing = MissingClass(doc.RootElement);
					if(missing != null)
						Console.Error.WriteLine("left out (class " + missing + " not in the build yet): " + f.file);
					else
						confs.Add(new KeyValuePair<string, IMetaStruct>(f.strid, (IMetaStruct)Make(doc.RootElement, null, f.file)));
				}
			}
			return WriteBundle(confs);
		}

		// An empty strid (the extension's meta) stands for id 0.
		static byte[] WriteBundle(List<KeyValuePair<string, IMetaStruct>> confs)
		{
			var mem = new MemoryStream();
			var w = new MsgPackDataWriter(mem);
			Verify(w.BeginArray(confs.Count), "bundle");
			foreach(var kv in confs)
			{
				string strid = kv.Key;
				IMetaStruct conf = kv.Value;
				uint id = strid.Length == 0 || ((ConfBase)conf).id != 0 ? ((ConfBase)conf).id : Hash.CRC28(strid.Substring(1) + ".conf.js");
				SetField(conf, "id", id);
				SetField(conf, "strid", strid);

				Verify(w.BeginArray(5), strid);
				Verify(w.WriteI32(FMT_REGULAR), strid);
				Verify(w.WriteU32(id), strid);
				Verify(w.WriteU32(Hash.CRC28(strid)), strid);
				Verify(w.WriteI32((int)conf.CLASS_ID()), strid);
				Verify(conf.write(w), strid);
				Verify(w.EndArray(), strid);
			}
			Verify(w.EndArray(), "bundle");
			return mem.ToArray();
		}

		// The first "$class" anywhere in the file that the build lacks.
		static string MissingClass(JsonElement e)
		{
			if(e.ValueKind == JsonValueKind.Array)
			{
				foreach(JsonElement x in e.EnumerateArray())
				{
					string m = MissingClass(x);
					if(m != null)
						return m;
				}
			}
			else if(e.ValueKind == JsonValueKind.Object)
			{
				foreach(JsonProperty p in e.EnumerateObject())
				{
					if(p.Name == "$class" && p.Value.ValueKind == JsonValueKind.String && !s_classes.ContainsKey(p.Value.GetString()))
						return p.Value.GetString();
					string m = MissingClass(p.Value);
					if(m != null)
						return m;
				}
			}
			return null;
		}

		static void SetField(object o, string name, object v)
		{
			FieldInfo fi = o.GetType().GetField(name);
			if(fi != null && fi.FieldType == v.GetType())
				fi.SetValue(o, v);
		}

		static void Verify(MetaIoError err, string where)
		{
			if(err != MetaIoError.OK)
				throw new Exception(where + ": write error " + err);
		}

		// A meta struct from a JSON object; "$class" may name a subclass of the declared type.
		static object Make(JsonElement e, Type declared, string where)
		{
			if(e.ValueKind != JsonValueKind.Object)
				throw new Exception(where + ": object expected for " + declared);
			Type t = declared;
			JsonElement cls;
			if(e.TryGetProperty("$class", out cls))
			{
				if(!s_classes.TryGetValue(cls.GetString(), out t))
					throw new Exception(where + ": no conf class " + cls.GetString() + " in the build");
				if(declared != null && !declared.IsAssignableFrom(t))
					throw new Exception(where + ": " + t.Name + " is not a " + declared.Name);
			}
			if(t == null)
				throw new Exception(where + ": \"$class\" missing");
			object o = Activator.CreateInstance(t);
			((IMetaStruct)o).reset();
			foreach(JsonProperty p in e.EnumerateObject())
			{
				if(p.Name == "$class")
					continue;
				FieldInfo fi = t.GetField(p.Name, BindingFlags.Public | BindingFlags.Instance);
				if(fi == null)
					throw new Exception(where + ": " + t.Name + " has no field " + p.Name);
				fi.SetValue(o, Value(p.Value, fi.FieldType, where + ": " + t.Name + "." + p.Name));
			}
			return o;
		}

		static object Value(JsonElement e, Type t, string where)
		{
			try
			{
				if(t == typeof(string))
					return e.GetString();
				if(t.IsEnum)
					return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString()) : Enum.ToObject(t, e.GetInt64());
				// A config's strid stands for its id.
				if(t == typeof(uint) && e.ValueKind == JsonValueKind.String && e.GetString().StartsWith("@"))
					return Hash.CRC28(e.GetString().Substring(1) + ".conf.js");
				if(t.IsPrimitive)
				{
					if(e.ValueKind == JsonValueKind.True || e.ValueKind == JsonValueKind.False)
						return Convert.ChangeType(e.GetBoolean() ? 1 : 0, t);
					if(t == typeof(float) || t == typeof(double))
						return Convert.ChangeType(e.GetDouble(), t);
					return Convert.ChangeType(e.GetInt64(), t);
				}
				if(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				{
					Type item = t.GetGenericArguments()[0];
					IList list = (IList)Activator.CreateInstance(t);
					int i = 0;
					foreach(JsonElement x in e.EnumerateArray())
						list.Add(Value(x, item, where + "[" + (i++) + "]"));
					return list;
				}
				if(typeof(IMetaStruct).IsAssignableFrom(t))
					return Make(e, t, where);
				// Value wrappers such as the obscured types convert from a primitive.
				foreach(MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
					if(m.Name == "op_Implicit" && m.ReturnType == t && m.GetParameters()[0].ParameterType.IsPrimitive)
						return m.Invoke(null, new object[] { Value(e, m.GetParameters()[0].ParameterType, where) });
			}
			catch(Exception ex) when(!(ex.Message.StartsWith(where)))
			{
				throw new Exception(where + ": " + ex.Message);
			}
			throw new Exception(where + ": cannot fill a " + t.Name);
		}
	}
}
