// Stands in for the game server's handling of RPC_SAVE_WORLD_DIFF: applies a DataWorldDiff to the
// saved DataWorld. Records of a list are matched by their primary id (getPrimaryId, as the client's
// diff compares them), else by their key fields (id, arg, name, friend_id, hired_id, proto_id);
// DataRemovedIds removes records of a class by primary id.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using game;

namespace GameServer
{
	public static class WorldDiff
	{
		static readonly string[] keys = { "id", "arg", "name", "friend_id", "hired_id", "proto_id" };

		public static void Apply(DataWorld w, DataWorldDiff d)
		{
			if(d.player.Count > 0) w.player = d.player[d.player.Count - 1];
			if(d.potion_craft_level.Count > 0) w.potion_craft_level = d.potion_craft_level[d.potion_craft_level.Count - 1];
			if(d.mana_limit_level.Count > 0) w.mana_limit_level = d.mana_limit_level[d.mana_limit_level.Count - 1];
			Merge(w.collections, d.collections, d);
			Merge(w, d, d);
		}

		// Every list field of 'from' is merged into the list of the same name in 'into'.
		static void Merge(object into, object from, DataWorldDiff d)
		{
			foreach(FieldInfo f in from.GetType().GetFields())
			{
				FieldInfo t = into.GetType().GetField(f.Name);
				if(t == null || !typeof(IList).IsAssignableFrom(f.FieldType) || t.FieldType != f.FieldType)
					continue;
				IList dst = (IList)t.GetValue(into);
				Type elem = f.FieldType.GetGenericArguments()[0];
				FieldInfo cid = elem.GetField("STATIC_CLASS_ID", BindingFlags.Public | BindingFlags.Static);
				if(cid != null)
				{
					List<uint> removed = d.GetRemovedIds((uint)cid.GetValue(null));
					for(int i = dst.Count - 1; i >= 0; --i)
						if(removed.Any(r => r.ToString() == Key(dst[i])))
							dst.RemoveAt(i);
				}
				foreach(object x in (IList)f.GetValue(from))
				{
					int i = 0;
					while(i < dst.Count && Key(dst[i]) != Key(x))
						++i;
					if(i < dst.Count) dst[i] = x; else dst.Add(x);
				}
			}
		}

		static string Key(object x)
		{
			MethodInfo primary = x.GetType().GetMethod("getPrimaryId", Type.EmptyTypes);
			if(primary != null)
				return primary.Invoke(x, null).ToString();
			return string.Join("|", keys.Select(k => x.GetType().GetField(k)).Where(f => f != null).Select(f => f.GetValue(x)));
		}
	}
}
