/*
 * Finds where a location id lies in the player's world and recommends which dungeon or gate comes
 * next. The player's opened regions, dungeons and gates live in G.self lists. AutoOpenSpots adds
 * config-marked spots to those lists and fills the static dungeons_order that RecommendDungeon
 * walks, so it must run before a recommendation. GetInfo scans regions and their location lists
 * and returns a WorldSpot naming the region plus the location, dungeon or gate it found.
 * CalculateCompletion tallies stars and enterable dungeons, and the recommendation and progression
 * checks build on it and on GetInfo.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace game
{
    /// <summary>
    /// Result of GetInfo: a region plus at most one of location, dungeon or gate, with all fields
    /// null when nothing matched.
    /// </summary>
    public struct WorldSpot
    {
        public WorldRegion region;
        public ProtoLocation location;
        public BaseDungeon dungeon;
        public RegionGate gate;

        /// <summary>
        /// Empty without a region, or with a region but no spot. GetInfo returns the second form
        /// when the id is a dungeon the player has not opened, because FindDungeon then gives null.
        /// </summary>
        public bool IsEmpty()
        {
            return region == null || (gate == null && location == null && dungeon == null);
        }
    }

    public static class WorldNavigator
    {
        /// <summary>
        /// World config, loaded on the first GetConfig call and cached for all later calls.
        /// </summary>
        private static ConfWorld config = null;

        public static ConfWorld GetConfig()
        {
            if (config == null)
                config = G.conf.Get<ConfWorld>("@config/world");

            return config;
        }

        public static WorldSpot GetInfo(Location curr_loc)
        {
            return GetInfo(curr_loc.proto.id);
        }

        public static WorldRegion FindRegion(uint id)
        {
            for (int i = 0; i < G.self.regions.Count; ++i)
                if (G.self.regions[i].proto.id == id)
                    return G.self.regions[i];

            return null;
        }

        public static RegionGate FindGate(uint id)
        {
            for (int i = 0; i < G.self.gates.Count; ++i)
                if (G.self.gates[i].proto.id == id)
                    return G.self.gates[i];

            return null;
        }

        /// <summary>
        /// Null when the region is not opened, when none of its locations is a treasure-search
        /// proto, or when the player lacks that dungeon; only the first treasure-search proto in
        /// the region is checked.
        /// </summary>
        public static TreasureSearchDungeon FindTreasureSearchDungeonForRegion(uint region_id)
        {
            WorldRegion region = FindRegion(region_id);

            if (region == null)
                return null;

            for (int i = 0; i < region.proto.locations.Count; ++i)
            {
                ProtoBaseLocation pbl = G.conf.Get<ProtoBaseLocation>(region.proto.locations[i]);

                if (pbl is ProtoTreasureSearchDungeon)
                    return FindDungeon(pbl.id) as TreasureSearchDungeon;
            }

            return null;
        }

        /// <summary>
        /// Every add is guarded by a Find call, so a region, dungeon or gate the player already has
        /// is not added a second time.
        /// </summary>
        public static void AutoOpenSpots()
        {
            G.conf.Foreach(delegate (ConfEntry ce)
            {
                if (ce.class_type != typeof(ProtoWorldRegion))
                    return;

                ProtoWorldRegion pwr_conf = G.conf.Get<ProtoWorldRegion>(ce.id);

                // Locations are processed even when the region already existed, so new auto-open
                // dungeons and gates of a known region still get added.
                if (pwr_conf.auto_open == 1)
                {
                    if (FindRegion(pwr_conf.id) == null)
                    {
                        DataRegion dr = new DataRegion();
                        dr.id = pwr_conf.id;

                        WorldRegion region = new WorldRegion();
                        region.Load(dr);

                        G.self.regions.Add(region);
                    }

                    for (int i = 0; i < pwr_conf.locations.Count; ++i)
                    {
                        ConfBase cb_location = pwr_conf.locations[i].AsConf<ConfBase>();
                        ProtoDungeon pdungeon_conf = cb_location as ProtoDungeon;

                        // Dungeons and treasure-search dungeons open only when their own auto_open
                        // is set, while gates in an auto-open region are added whatever their
                        // settings.
                        if (pdungeon_conf != null && FindDungeon(pdungeon_conf.id) == null && pdungeon_conf.auto_open == 1)
                        {
                            DataDungeon dd = new DataDungeon();
                            dd.id = pdungeon_conf.id;

                            Dungeon dungeon = new Dungeon();
                            dungeon.Load(dd);

                            G.self.dungeons.Add(dungeon);
                        }

                        ProtoGate pgate_conf = cb_location as ProtoGate;
                        if (pgate_conf != null && FindGate(pgate_conf.id) == null)
                        {
                            DataGate dg = new DataGate();
                            dg.id = pgate_conf.id;

                            RegionGate gate = new RegionGate();
                            gate.Load(dg);

                            G.self.gates.Add(gate);
                        }

                        ProtoTreasureSearchDungeon ptreasure_conf = cb_location as ProtoTreasureSearchDungeon;
                        if (ptreasure_conf != null && FindDungeon(ptreasure_conf.id) == null && ptreasure_conf.auto_open == 1)
                        {
                            DataTreasureSearchDungeon dd = new DataTreasureSearchDungeon();
                            dd.reset();

                            dd.id = ptreasure_conf.id;

                            TreasureSearchDungeon searchDungeon = new TreasureSearchDungeon();
                            searchDungeon.Load(dd);

                            G.self.dungeons.Add(searchDungeon);
                        }
                    }
                }
            });

            // Runs after the config scan and fills dungeons_order, which RecommendDungeon depends
            // on.
            BuildDungeonsOrder();
        }

        /// <summary>
        /// Dungeon ids in world order: regions in ConfWorld order, then each region's locations in
        /// order. Ids land here whether or not the player has the dungeon; RecommendDungeon filters
        /// them.
        /// </summary>
        static List<uint> dungeons_order = new List<uint>(64);

        static void BuildDungeonsOrder()
        {
            ConfWorld world = GetConfig();

            for (int i = 0; i < world.regions.Count; ++i)
            {
                ProtoWorldRegion pwr_conf = G.conf.Get<ProtoWorldRegion>(world.regions[i]);

                for (int k = 0; k < pwr_conf.locations.Count; ++k)
                {
                    ProtoDungeon pdungeon_conf = G.conf.Find<ProtoDungeon>(pwr_conf.locations[k]);

                    if (pdungeon_conf != null)
                        dungeons_order.Add(pdungeon_conf.id);
                }
            }
        }

        /// <summary>
        /// Scans the player's regions in order and returns the first match, resolving each listed
        /// id through the config.
        /// </summary>
        public static WorldSpot GetInfo(uint loc_id)
        {
            // ищем, где находится указанный нами локховый уровень - в регионе или в подземелье

            for (int i = 0; i < G.self.regions.Count; ++i)
            {
                WorldRegion r = G.self.regions[i];

                for (int k = 0; k < r.proto.locations.Count; ++k)
                {
                    ProtoBaseLocation pbl = G.conf.Get<ProtoBaseLocation>(r.proto.locations[k]);

                    if (pbl is ProtoLocation)
                    {
                        ProtoLocation l = pbl as ProtoLocation;
                        if (loc_id == l.id)
                        {
                            WorldSpot ws = new WorldSpot();
                            ws.region = r;
                            ws.location = l;

                            return ws;
                        }
                    }
                    else if (pbl is ProtoDungeon || pbl is ProtoTreasureSearchDungeon)
                    {
                        // A dungeon matches either by its own id or, once opened, by listing
                        // loc_id among its levels, so a level of an unopened dungeon is not found.
                        if (pbl.id == loc_id)
                        {
                            WorldSpot ws2 = new WorldSpot();
                            ws2.region = r;
                            ws2.dungeon = FindDungeon(loc_id);

                            return ws2;
                        }
                        else
                        {
                            BaseDungeon d = FindDungeon(pbl.id);
                            if (d != null)
                            {
                                if (d.GetLevels().IndexOf(loc_id) != -1)
                                {
                                    WorldSpot ws = new WorldSpot();
                                    ws.region = r;
                                    ws.dungeon = d;

                                    return ws;
                                }
                            }
                        }
                    }
                    else if (pbl is ProtoGate)
                    {
                        if (loc_id == pbl.id)
                        {
                            WorldSpot ws = new WorldSpot();
                            ws.region = r;
                            ws.gate = FindGate(loc_id);

                            return ws;
                        }
                    }
                }
            }

            // Default WorldSpot with every field null, which IsEmpty reports as empty.
            return new WorldSpot();
        }

        public static BaseDungeon FindDungeon(uint id)
        {
            for (int i = 0; i < G.self.dungeons.Count; ++i)
            {
                BaseDungeon d = G.self.dungeons[i];

                if (d.GetProtoId() == id)
                    return d;
            }

            return null;
        }

        /// <summary>
        /// First opened dungeon in G.self.dungeons order whose IsContainsLocation accepts the id,
        /// or null.
        /// </summary>
        public static BaseDungeon FindDungeonForLocation(uint loc_id)
        {
            for (int i = 0; i < G.self.dungeons.Count; ++i)
            {
                BaseDungeon d = G.self.dungeons[i];

                if (d.IsContainsLocation(loc_id))
                    return d;
            }

            return null;
        }

        /// <summary>
        /// Level comes from the current dungeon's difficulty config and is 0 outside a Dungeon or
        /// TreasureSearchDungeon. Each CurrentDungeon call runs a full GetInfo scan.
        /// </summary>
        public static uint GetCurrentLocationLevel()
        {
            Dungeon d = CurrentDungeon() as Dungeon;
            if (d != null)
                return d.GetDifficultyConf().level;

            TreasureSearchDungeon td = CurrentDungeon() as TreasureSearchDungeon;
            if (td != null)
                return td.GetDifficultyConf().level;

            return 0;
        }

        /// <summary>
        /// Null when there is no current location, when it is not inside a dungeon, or when its
        /// dungeon is not opened.
        /// </summary>
        public static BaseDungeon CurrentDungeon()
        {
            if (G.self.curr_loc == null)
                return null;

            WorldSpot ws = GetInfo(G.self.curr_loc);
            return ws.dungeon;
        }

        public static int dbg_stars = 0; // для дебужного экрана

        /// <summary>
        /// Gates re-check their availability on every call, after the stars are tallied.
        /// </summary>
        public static GameCompletionInfo CalculateCompletion()
        {
            GameCompletionInfo ci = CalculateCompletion(G.self.dungeons);

            for (int i = 0; i < G.self.gates.Count; ++i)
                G.self.gates[i].CheckAvailability();

            return ci;
        }

        /// <summary>
        /// Only Dungeon entries count. Stars skip hidden and never_show dungeons, and an empty
        /// map_id makes ann 0, so that dungeon adds nothing.
        /// </summary>
        public static GameCompletionInfo CalculateCompletion(IList<BaseDungeon> dungeons)
        {
            GameCompletionInfo ret = new GameCompletionInfo();

            for (int i = 0; i < dungeons.Count; ++i)
            {
                Dungeon d = dungeons[i] as Dungeon;
                if (d == null) continue;
                if (d.proto.hidden > 0) continue;
                if (d.proto.never_show > 0) continue;

                int ann = d.proto.map_id.Length > 0 ? 1 : 0; // do not count levels without annotations - but it will difficults_done themselves!

                // Example: 2 difficulty entries with MAX_STARS of at least 2 and difficults_done
                // of 5 give total 2 and collected 2, since collected is capped by total.
                int total_stars = ann * Math.Min(d.proto.difficulty.Count, Dungeon.MAX_STARS);
                ret.stars_total += total_stars;

                int collected_stars = ann * Math.Min(total_stars, d.difficults_done);
                ret.stars_collected += collected_stars;
            }

            // Debug stars raise only the collected count, not the total.
            ret.stars_collected += dbg_stars;

            // Runs once the totals are final. never_show dungeons count as unlocked here, but
            // hidden ones do not.
            for (int i = 0; i < dungeons.Count; ++i)
            {
                Dungeon d = dungeons[i] as Dungeon;
                if (d == null) continue;
                if (d.proto.hidden > 0) continue;

                if (ret.CanEnter((BaseDungeon)d))
                    ret.locations_unlocked++;
            }

            return ret;
        }

        static float GetRelDifficulty(Dungeon d)
        {
            float score = (float)d.proto.difficulty[d.difficulty].difficulty;

            return score;
        }

        /// <summary>
        /// Prefers the dungeon named by last_dungeon, then the first opened dungeon whose current
        /// level index is above 0, else null.
        /// </summary>
        public static BaseDungeon GetCurrentDungeon()
        {
            BaseDungeon d = WorldNavigator.FindDungeon(last_dungeon);
            if (d != null)
                return d;

            for (int i = 0; i < G.self.dungeons.Count; ++i)
            {
                d = G.self.dungeons[i];
                if (d.GetCurrentLevelIndex() > 0)
                    return d;
            }

            return null;
        }

        /// <summary>
        /// While this is 0, GetCurrentDungeon falls through to the level-index search, unless some
        /// dungeon reports proto id 0.
        /// </summary>
        public static uint last_dungeon = 0;
        public static BaseDungeon RecommendDungeon(bool ignore_current = false, bool find_easiest = false)
        {
            // Computed first for its CanEnter checks; the call also refreshes gate availability.
            GameCompletionInfo cmpl = WorldNavigator.CalculateCompletion();

            if (!ignore_current)
            {
                BaseDungeon c = GetCurrentDungeon();
                if (c != null && c is Dungeon)
                    return c; // we should not leave the dungeon, despite it's fullay completed
            }

            Dungeon easiest = null;
            // Skips unopened, hidden and non-enterable dungeons. With find_easiest it keeps the
            // lowest current difficulty value among dungeons short of MAX_STARS, and the earlier
            // one wins ties. Otherwise the last enterable dungeon in order wins.
            for (int i = 0; i < dungeons_order.Count; ++i)
            {
                Dungeon d = FindDungeon(dungeons_order[i]) as Dungeon;

                if (d == null)
                    continue;

                if (d.IsHidden() || !cmpl.CanEnter(d))
                    continue;

                if (find_easiest)
                {
                    if (d.difficults_done < Dungeon.MAX_STARS)
                    {
                        if ((easiest == null) || ((GetRelDifficulty(d) < GetRelDifficulty(easiest))))
                            easiest = d;
                    }
                }
                else
                {
                    easiest = d;
                }
            }

            // Falls back to the first dungeon in world order, which is null if the player has not
            // opened it.
            if (easiest == null)
            {
                return FindDungeon(dungeons_order[0]);
            }

            return easiest;
        }

        /// <summary>
        /// First unopened gate, in G.self.gates order, that reports itself available; null if none
        /// does.
        /// </summary>
        public static RegionGate RecommendGate()
        {
            for (int i = 0; i < G.self.gates.Count; ++i)
            {
                RegionGate g = G.self.gates[i];

                if (g.opened)
                    continue;

                if (g.IsAvailable())
                    return g;
            }

            return null;
        }

        public static bool PreviousDungeonComplete(ProtoBaseLocation proto)
        {
            WorldSpot ws = GetInfo(proto.id);

            if (ws.region == null)
                return false;

            // -1 when proto was found only as a level inside a dungeon, because such ids are not
            // in the region's list, and that gives false.
            int current_index = ws.region.proto.locations.IndexOf(proto.id);
            if (current_index < 0)
                return false;

            // The first spot depends on the region's gate: id 0 means open, a gate the player
            // lacks means closed, and otherwise the gate's opened flag decides.
            if (current_index == 0)
            {
                // Is there a gate?
                uint gate_id = ws.region.proto.locked_by_gate;
                if (gate_id == 0)
                    return true;
                RegionGate gate = FindGate(gate_id);
                if (gate == null)
                    return false;
                return gate.opened;
            }

            uint prev_id = ws.region.proto.locations[current_index - 1];

            // A previous Dungeon counts once at least one difficulty is done, and a previous gate
            // counts once opened. Anything else, including an unopened dungeon or a plain
            // location, gives false.
            Dungeon dungeon = WorldNavigator.FindDungeon(prev_id) as Dungeon;

            if (dungeon != null)
            {
                uint result = dungeon.GetDifficultiesDone();

                return result > 0;
            }

            RegionGate g = WorldNavigator.FindGate(prev_id);
            if (g != null)
                return g.opened;

            return false;
        }
    }
}
