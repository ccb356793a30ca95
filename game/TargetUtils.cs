/*
 * Maps a target config to a GameObject. The type is checked against each case in turn, and the
 * first match returns at once. Depending on the type, the result comes from src, the global G.self
 * state, the shared Brain.context, or a path or child name in conf.sval. PosUtils calls this for
 * its UNIT_ID and UNIT_TAG positions, building a ConfTarget on the fly.
 */
namespace game
{
    using System;
    using UnityEngine;

    public static class TargetUtils
    {
        /// <summary>
        /// Null when the type is NONE, unknown, or nothing matches.
        /// </summary>
        public static GameObject Resolve(ConfTarget conf, GameObject src = null)
        {
            if (conf.type == EnumTargetType.NONE)
            {
                return null;
            }

            if (conf.type == EnumTargetType.SELF)
            {
                return src;
            }

            if (conf.type == EnumTargetType.PLAYER)
            {
                return G.self.player.gameObject;
            }

            if (conf.type == EnumTargetType.TARGET)
            {
                // Reads the target from the CombatUnit on src; when no target is set, the result
                // is null instead of a GameObject.
                Unit target = src.GetComponent<CombatUnit>().target;
                return target == null ? null : target.gameObject;
            }

            if (conf.type == EnumTargetType.LAST_HITTER)
            {
                // Reads last_hitter through its ptr, in the same way as the inflictor below.
                return src.GetComponent<CombatUnit>().last_hitter.ptr;
            }

            if (conf.type == EnumTargetType.INFLICTOR)
            {
                // Taken from the shared Brain.context, not from src.
                return Brain.context.inflictor.ptr;
            }
            else if (conf.type == EnumTargetType.UNIT_ID)
            {
                // The memory variable is compared with each unit's instance id; the first match
                // wins.
                DynVal key = src.GetComponent<Memory>().Get(conf.var);

                for (int i = 0; i < G.self.units.Count; i++)
                {
                    Unit u = G.self.units[i];
                    // The DynVal from memory is compared directly with the int instance id.
                    if (key == u.GetInstanceID())
                    {
                        return u.gameObject;
                    }
                }

                return null;
            }
            else if (conf.type == EnumTargetType.UNIT_TAG)
            {
                // Scans from the end, so when several units share the ntag, the last one in
                // G.self.units wins.
                for (int i = G.self.units.Count; i-- > 0;)
                {
                    Unit u = G.self.units[i];
                    // conf.val is cast to uint before it is compared with ntag, so PosUtils can
                    // pass its own conf.val unchanged.
                    if (u.ntag == (uint)conf.val)
                    {
                        return u.gameObject;
                    }
                }

                return null;
            }
            else if (conf.type == EnumTargetType.LOCATION)
            {
                // Ignores src and returns the current location's object.
                return G.self.curr_loc.gameObject;
            }
            else if (conf.type == EnumTargetType.GLOB)
            {
                return G.self.gameObject;
            }
            else if (conf.type == EnumTargetType.PATH)
            {
                return ScriptUtils.ResolvePath(conf.sval);
            }
            else if (conf.type == EnumTargetType.HUD)
            {
                // Looks up the name from conf.sval only under the UI top layer, not under UI.root.
                GameObject ui_view = UI.top_layer.gameObject.FindChild(conf.sval);
                return ui_view;
            }
            else if (conf.type == EnumTargetType.CHILD)
            {
                return src.GetChildRecursive(conf.sval);
            }

            return null;
        }
    }
}
