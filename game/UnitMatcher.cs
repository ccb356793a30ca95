using UnityEngine;

namespace game
{
    /// <summary>
    /// Picks units by a ConfMatcher seen from one unit: the party is resolved relative to it
    /// (allies, enemies, same party), accept/except targets are resolved from it. Only living,
    /// present units match.
    /// </summary>
    public class UnitMatcher
    {
        ConfMatcher conf;
        EnumParty party_mask;
        GameObject accept;
        GameObject except;
        bool check_accept;

        public static UnitMatcher Create(Unit self, ConfMatcher conf)
        {
            var m = new UnitMatcher();
            m.conf = conf;
            m.party_mask = conf.party == EnumParty.NONE ? EnumParty.NONE : Combat.ResolveParty(self.party, conf.party);
            GameObject src = self != null ? self.gameObject : null;
            // check_accept stays set even when the accept target does not resolve. accept is then
            // null and no unit matches.
            if (conf.accept.type != EnumTargetType.NONE)
            {
                m.check_accept = true;
                m.accept = TargetUtils.Resolve(conf.accept, src);
            }
            // An unresolved except target excludes no unit.
            if (conf.except.type != EnumTargetType.NONE)
                m.except = TargetUtils.Resolve(conf.except, src);
            return m;
        }

        /// <summary>
        /// Prefix match: the entry "orc" matches the strid "orc_chief". Empty entries are skipped,
        /// so they match nothing.
        /// </summary>
        static bool Listed(System.Collections.Generic.List<string> names, string strid)
        {
            if (names == null)
                return false;
            for (int i = 0; i < names.Count; ++i)
            {
                if (names[i].Length > 0 && strid.StartsWith(names[i]))
                    return true;
            }
            return false;
        }

        public bool Match(Unit u)
        {
            if (u == null || !u.is_interactive)
                return false;
            if (party_mask != EnumParty.NONE && !Combat.IsPartyGroupMember(party_mask, u.party))
                return false;
            // A tag of 0 means any tag.
            if (conf.tag != 0 && u.ntag != conf.tag)
                return false;
            if (check_accept && u.gameObject != accept)
                return false;
            if (except != null && u.gameObject == except)
                return false;
            // 0 excludes bosses; any other value admits them.
            if (conf.affect_boss == 0 && u.is_boss)
                return false;
            if (conf.only_can_be_target == 1 && !u.can_be_target)
                return false;
            if (!string.IsNullOrEmpty(conf.collider_tag) && u.gameObject.tag != conf.collider_tag)
                return false;
            string strid = u.proto != null ? u.proto.strid : string.Empty;
            // A null or empty filter admits all units. A unit without a proto has an empty strid
            // and fails any non-empty filter.
            if (conf.filter != null && conf.filter.Count > 0 && !Listed(conf.filter, strid))
                return false;
            if (Listed(conf.ignore, strid))
                return false;
            return true;
        }
    }
}
