/*
 * Turns configured positions (ConfPosition) into world points, or parents and places transforms by
 * them, and snaps positions onto the A* navigation graph. Each Apply overload calls a TryApply and
 * passes its result to Error.Verify. The Transform-source TryApply handles kinds that need the
 * source's components and falls back to the Vector3 one. The Transform-destination TryApply
 * handles parenting kinds and falls back to the Transform-source one. The navigation helpers step
 * along a line and sample the nearest graph node at each step. RandomPosInZone shares last_spawns
 * across calls to avoid handing out the same node twice in a short time.
 */
namespace game
{
    using System;
    using UnityEngine;
    using System.Collections.Generic;
    using Pathfinding;

    public static partial class PosUtils
    {
        /// <summary>
        /// One node handed out by RandomPosInZone and the Time.time at which it was chosen.
        /// </summary>
        public struct LastSpawn
        {
            public float time;
            public GraphNode node;
        }


        /// <summary>
        /// Nearest-node constraint shared by the boundary, traversal and traversability lookups.
        /// </summary>
        private static NNConstraint def_constraint = NNConstraint.Default;
        /// <summary>
        /// Recent spawn nodes per zone; RandomPosInZone prunes them by age on each call for that
        /// zone, and zones are never removed from the dictionary.
        /// </summary>
        private static Dictionary<SpawnZone, List<LastSpawn>> last_spawns = new Dictionary<SpawnZone, List<LastSpawn>>();

        public static Vector3 Apply(ConfPosition conf, Vector3 src_pos)
        {
            // Starts at zero, so kinds that leave dst_pos alone (NONE, or OUTER_BOUNDS with no
            // qualifying node) yield the origin.
            Vector3 pos = Vector3.zero;
            Apply(conf, src_pos, ref pos);
            return pos;
        }

        /// <summary>
        /// Handles kinds that need only a source point. It returns true for every kind, and kinds
        /// it does not list leave dst_pos unchanged.
        /// </summary>
        public static bool TryApply(ConfPosition conf, Vector3 src_pos, ref Vector3 dst_pos)
        {
            Vector3 off = new Vector3(conf.x, conf.y, conf.z);

            if (conf.type == EnumPositionType.NONE)
            {
            }
            else if (conf.type == EnumPositionType.USER_INPUT)
            {
                dst_pos = G.self.user_input_req.Get() + off;
            }
            else if (conf.type == EnumPositionType.USER_INPUT_CAPPED)
            {
                // Snaps the input point against the player's position using the player's nav tags.
                // conf.val is the snap distance and falls back to 1 when it is not positive.
                dst_pos = CapNavPosition(G.self.player.transform.position, G.self.user_input_req.Get(), G.self.player.nav_tags_bits, EnumTraverseDir.FROM_DEST, conf.val > 0f ? (float)conf.val : 1f);
            }
            else if (conf.type == EnumPositionType.USER_INPUT_CAPPED_COLLIDE_MASSIVE_UNITS)
            {
                // Same as USER_INPUT_CAPPED, but it also passes the player, so points inside units
                // at least as heavy as the player are passed over.
                dst_pos = CapNavPosition(G.self.player.transform.position, G.self.user_input_req.Get(), G.self.player.nav_tags_bits, EnumTraverseDir.FROM_DEST, conf.val > 0f ? (float)conf.val : 1f, G.self.player);
            }
            else if (conf.type == EnumPositionType.CURRENT)
            {
                dst_pos = src_pos + off;
            }
            else if (conf.type == EnumPositionType.OUTER_BOUNDS)
            {
                Vector3 screen_pos = Vector3.zero;
                // With offset -0.05 the bounds given to ForeachBoundPoint run from -0.05 to 1.05
                // on each axis. true keeps the node nearest to src_pos. If no node qualifies,
                // dst_pos keeps its value.
                if (NearestScreenBoundaryPos(src_pos, -0.05f, true, ref screen_pos))
                {
                    dst_pos = screen_pos + off;
                }
            }
            else if (conf.type == EnumPositionType.SCREEN_CENTER)
            {
                dst_pos = G.self.wcamera.GetCenter() + off;
            }
            else if (conf.type == EnumPositionType.PATH)
            {
                GameObject owner = ScriptUtils.ResolvePath(conf.sval);
                dst_pos = owner.transform.position + off;
            }
            else if (conf.type == EnumPositionType.RAND_ZONE_POS)
            {
                GameObject src_go = ScriptUtils.ResolvePath(conf.sval);
                SpawnZone zone = src_go.GetComponent<SpawnZone>();
                // The position comes from RandomPosInZone, which avoids nodes this zone handed out
                // within the last two seconds.
                Vector3 pos = RandomPosInZone(zone);

                dst_pos = pos + off;
            }

            return true;
        }

        public static void Apply(ConfPosition conf, Vector3 src_pos, ref Vector3 dst_pos)
        {
            bool ok = TryApply(conf, src_pos, ref dst_pos);
            // Verifies the result, which for this overload is always true.
            Error.Verify(ok);
        }

        public static void Apply(ConfPosition conf, Transform src, ref Vector3 dst_pos)
        {
            bool ok = TryApply(conf, src, ref dst_pos);
            Error.Verify(ok);
        }

        public static Vector3 Apply(ConfPosition conf, Transform src)
        {
            Vector3 pos = Vector3.zero;
            Apply(conf, src, ref pos);
            return pos;
        }

        /// <summary>
        /// Kinds that return false leave dst_pos as it was passed. Kinds not listed here are
        /// resolved from src.position by the Vector3 overload.
        /// </summary>
        public static bool TryApply(ConfPosition conf, Transform src, ref Vector3 dst_pos)
        {
            Vector3 off = new Vector3(conf.x, conf.y, conf.z);

            if (conf.type == EnumPositionType.TARGET)
            {
                CombatUnit cunit = src.GetComponent<CombatUnit>();
                // Reports failure rather than throwing when the source has no CombatUnit or no
                // target.
                if (cunit == null || cunit.target == null)
                {
                    return false;
                }

                dst_pos = cunit.target.transform.position + off;
            }
            else if (conf.type == EnumPositionType.TARGET_VALID)
            {
                CombatUnit cunit = src.GetComponent<CombatUnit>();
                // TARGET_VALID also requires the target to be interactive.
                if (cunit == null || cunit.target == null || !cunit.target.is_interactive)
                {
                    return false;
                }

                dst_pos = cunit.target.transform.position + off;
            }
            else if (conf.type == EnumPositionType.CHILD)
            {
                Transform child = src.GetChildRecursive(conf.sval);
                dst_pos = child.position + off;
            }
            else if (conf.type == EnumPositionType.PLAYER)
            {
                if (G.self.player == null)
                {
                    return false;
                }

                dst_pos = G.self.player.transform.position + off;
            }
            else if (conf.type == EnumPositionType.FRIEND_SUMMON)
            {
                // Only the player's existence is checked; the point itself comes from
                // FriendCharacter.CalcSummonPos.
                if (G.self.player == null)
                {
                    return false;
                }

                dst_pos = FriendCharacter.CalcSummonPos() + off;
            }
            else if (conf.type == EnumPositionType.MEM)
            {
                Memory mem = src.GetComponent<Memory>();
                // The memory slot is cast to Vector4 and its xyz becomes the position.
                Vector4 vpos = (Vector4)mem.Get(conf.var);
                dst_pos = vpos.ToVector3() + off;
            }
            else if (conf.type == EnumPositionType.MEM_GLOB)
            {
                // Reads the global memory on G.self instead of the source's own Memory.
                Memory mem = G.self.memory;
                Vector4 vpos = (Vector4)mem.Get(conf.var);
                dst_pos = vpos.ToVector3() + off;
            }
            else if (conf.type == EnumPositionType.UNIT_ID)
            {
                // Builds a one-off ConfTarget so the id lookup, with conf.var as the id, goes
                // through TargetUtils.Resolve.
                GameObject go = TargetUtils.Resolve(new ConfTarget {type = EnumTargetType.UNIT_ID, var = conf.var}, src.gameObject);
                if (go != null)
                {
                    dst_pos = go.transform.position + off;
                    return true;
                }

                return false;
            }
            else if (conf.type == EnumPositionType.UNIT_TAG)
            {
                // UNIT_TAG passes conf.val as the tag, not conf.var.
                GameObject go = TargetUtils.Resolve(new ConfTarget {type = EnumTargetType.UNIT_TAG, val = conf.val}, src.gameObject);
                if (go != null)
                {
                    dst_pos = go.transform.position + off;
                    return true;
                }

                return false;
            }
            else
            {
                // Its result is returned as is, and the Vector3 overload always returns true.
                return TryApply(conf, src.position, ref dst_pos);
            }

            return true;
        }

        public static void Apply(ConfPosition conf, Transform src, ref Transform dst)
        {
            bool ok = TryApply(conf, src, ref dst);
            Error.Verify(ok);
        }

        /// <summary>
        /// Handles kinds that change dst's parent as well as its placement. Any other kind is
        /// computed by the Transform-source overload from dst's current position and written back
        /// to dst.position.
        /// </summary>
        public static bool TryApply(ConfPosition conf, Transform src, ref Transform dst)
        {
            Vector3 off = new Vector3(conf.x, conf.y, conf.z);

            if (conf.type == EnumPositionType.PARENT_CHCTL_CENTER)
            {
                dst.parent = src;
                CharacterController cc = src.GetComponent<CharacterController>();
                // The controller's center is added to the world position without applying the
                // source's rotation or scale.
                Vector3 position = src.transform.position + cc.center;
                dst.position = position + off;
            }
            else if (conf.type == EnumPositionType.PARENT_CHCTL_TOP_CENTER)
            {
                dst.parent = src;
                CharacterController cc = src.GetComponent<CharacterController>();
                // Half the controller height above its center; for example, height 2 and center
                // (0,1,0) give position + (0,2,0).
                Vector3 position = src.transform.position + cc.center + new Vector3(0.0f, cc.height * 0.5f, 0.0f);
                dst.position = position + off;
            }
            else if (conf.type == EnumPositionType.PARENT_CHCTL_BOTTOM_CENTER)
            {
                dst.parent = src;
                CharacterController cc = src.GetComponent<CharacterController>();
                // Half the height below the center; with height 2 and center (0,1,0) this lands on
                // the transform's own position.
                Vector3 position = src.transform.position + cc.center - new Vector3(0.0f, cc.height * 0.5f, 0.0f);
                dst.position = position + off;
            }
            else if (conf.type == EnumPositionType.PARENT_UNIT_STATUS_EFFECT || conf.type == EnumPositionType.PARENT_UNIT_STATUS_EFFECT_HEAD_BONE)
            {
                Unit u = src.GetComponent<Unit>();
                string bone = null;
                // The bone name comes from the unit's proto: the status-effect bone or the head
                // bone.
                if (conf.type == EnumPositionType.PARENT_UNIT_STATUS_EFFECT)
                {
                    bone = u.proto.status_effect_bone;
                }
                else if (conf.type == EnumPositionType.PARENT_UNIT_STATUS_EFFECT_HEAD_BONE)
                {
                    bone = u.proto.status_effect_head_bone;
                }

                // With no bone name it falls back to the controller's top center, the same as
                // PARENT_CHCTL_TOP_CENTER.
                if (!string.IsNullOrEmpty(bone))
                {
                    Transform bone_trans = src.GetChildRecursive(bone);
                    dst.parent = src;
                    ConfVec3 effect_offset = u.proto.status_effect_offset;

                    if (conf.type == EnumPositionType.PARENT_UNIT_STATUS_EFFECT_HEAD_BONE)
                    {
                        effect_offset = u.proto.status_effect_head_offset;
                    }

                    // Bone position plus the configured offset plus the proto's offset for the
                    // body or the head.
                    dst.position = bone_trans.transform.position + off + new Vector3(effect_offset.x, effect_offset.y, effect_offset.z);
                }
                else
                {
                    dst.parent = src;
                    CharacterController cc = src.GetComponent<CharacterController>();
                    Vector3 position = src.transform.position + cc.center + new Vector3(0.0f, cc.height * 0.5f, 0.0f);
                    dst.position = position + off;
                }
            }
            else if (conf.type == EnumPositionType.PARENT)
            {
                // Snaps dst onto src with zero local position and rotation; the configured offset
                // is not used.
                dst.parent = src;
                dst.localPosition = Vector3.zero;
                dst.localRotation = Quaternion.identity;
            }
            else if (conf.type == EnumPositionType.PARENT_CHILD)
            {
                Transform child = src.GetChildRecursive(conf.sval);
                dst.parent = child;
                dst.localPosition = Vector3.zero;
                dst.localRotation = Quaternion.identity;
            }
            else if (conf.type == EnumPositionType.PARENT_PATH)
            {
                GameObject path = ScriptUtils.ResolvePath(conf.sval);
                dst.parent = path.transform;
                dst.localPosition = Vector3.zero;
                dst.localRotation = Quaternion.identity;
            }
            else if (conf.type == EnumPositionType.PARENT_VAR_REF)
            {
                // The memory slot holds an integer id that WeakRegistry maps to a Transform. Here
                // the offset becomes dst's local position.
                int view_id = (int)src.GetComponent<Memory>().Get(conf.var);
                Transform view = WeakRegistry.Get<Transform>(view_id);
                dst.parent = view;
                dst.localPosition = off;
                dst.localRotation = Quaternion.identity;
            }
            else if (conf.type == EnumPositionType.HUD_REL)
            {
                // HUD_REL looks up sval under UI.top_layer and HUD_ABS under UI.root. dst keeps
                // its local position, shifted by the offset.
                GameObject ui_view = UI.top_layer.gameObject.GetChild(conf.sval);
                dst.parent = ui_view.transform;
                dst.localPosition = dst.localPosition + off;
            }
            else if (conf.type == EnumPositionType.HUD_ABS)
            {
                GameObject ui_view = UI.root.gameObject.GetChild(conf.sval);
                dst.parent = ui_view.transform;
                dst.localPosition = dst.localPosition + off;
            }
            else if (conf.type == EnumPositionType.MEM_WORLD2HUD)
            {
                Memory mem = src.GetComponent<Memory>();
                Vector4 vpos = (Vector4)mem.Get(conf.var);
                Vector3 mem_pos = vpos.ToVector3() + off;

                // One shared anchor named mem2hud_anchor under UI.location_layer is created on
                // first use and reused later.
                GameObject anchor = UI.location_layer.FindChild("mem2hud_anchor");
                if (anchor == null)
                {
                    anchor = new GameObject("mem2hud_anchor");
                    anchor.transform.parent = UI.location_layer.transform;
                    anchor.transform.localPosition = Vector3.zero;
                    anchor.transform.localScale = Vector3.one;
                    anchor.transform.rotation = Quaternion.identity;
                }

                // Setting parent keeps the world transform and so changes localScale; saving it
                // and restoring it keeps the scale dst had.
                Vector3 localScale = dst.localScale;
                dst.parent = anchor.transform;
                dst.localScale = localScale;

                // Projects the stored world point to screen through the world camera, then back
                // through the UI camera. This moves the anchor, and with it dst and anything else
                // already under the anchor.
                Vector2 screen_pt = G.self.wcamera.camera.WorldToScreenPoint(mem_pos);
                anchor.transform.position = UI.camera.ScreenToWorldPoint(screen_pt);
            }
            else
            {
                // Starts from dst's current position so that a failed lookup writes the same
                // position back.
                Vector3 set = dst.position;
                bool ok = TryApply(conf, src, ref set);
                dst.position = set;
                return ok;
            }

            return true;
        }

        /// <summary>
        /// Samples points through ForeachBoundPoint with step 0.05. Among points that have a graph
        /// node within 1 unit, it keeps the node nearest to ref_pos (min_dist) or farthest from it.
        /// dest changes only when a node qualifies.
        /// </summary>
        public static bool NearestScreenBoundaryPos(Vector3 ref_pos, float screen_offset, bool min_dist, ref Vector3 dest)
        {
            var tmp_dest = dest;
            // -1 marks that no candidate has been found yet; squared distances are never negative.
            float dist2 = -1f;
            bool found = false;

            G.self.wcamera.ForeachBoundPoint(0.05f, Vector3.zero + new Vector3(screen_offset, screen_offset, screen_offset), Vector3.one - new Vector3(screen_offset, screen_offset, screen_offset), (pt) =>
            {
                NNInfo nearest = G.self.astar.GetNearest(pt, def_constraint);
                if (nearest.node == null)
                {
                    return;
                }

                Vector3 n_pos = nearest.node.position;
                Vector3 diff;
                diff = n_pos - pt;

                // A squared distance above 1 means the nearest node is more than 1 unit from the
                // sampled point, so that point is skipped.
                if (diff.sqrMagnitude > 1f)
                {
                    return;
                }

                float dist = (ref_pos - n_pos).sqrMagnitude;
                if (dist2 == -1f || (min_dist && dist2 > dist) || (!min_dist && dist2 < dist))
                {
                    found = true;
                    tmp_dest = n_pos;
                    dist2 = dist;
                }
            });

            dest = tmp_dest;
            return found;
        }

        /// <summary>
        /// Return false to stop the traversal.
        /// </summary>
        public delegate bool NodesCb(Vector3 pt, GraphNode node);

        /// <summary>
        /// Moves from `from` toward dest in steps and calls cb for each non-null node that differs
        /// from the last reported one. For example, from (0,0,0) to (1.2,0,0) with step 0.5 samples
        /// 0.5, 1.0 and 1.2. `from` itself is never sampled, and equal endpoints give no callback.
        /// </summary>
        public static void TraverseNodes(Vector3 from, Vector3 dest, float step, NodesCb cb)
        {
            Vector3 curr = from;
            GraphNode prev_node = null;

            while (curr != dest)
            {
                // MoveTowards lands exactly on dest for the last step, so the loop ends.
                curr = Vector3.MoveTowards(curr, dest, step);
                NNInfo nearest = G.self.astar.GetNearest(curr, def_constraint);
                GraphNode node = nearest.node;
                if (node != prev_node && node != null)
                {
                    if (!cb(curr, node)) return;
                    prev_node = node;
                }
            }
        }

        /// <summary>
        /// Nearest walkable node whose tag bit is set in the nav_tags mask.
        /// </summary>
        public static Vector3 CapNavPosition(Vector3 pos, int nav_tags)
        {
            NNConstraint constraint = NNConstraint.None;
            constraint.constrainWalkability = true;
            constraint.constrainTags = true;
            constraint.tags = nav_tags;

            NNInfo nearest = G.self.astar.GetNearest(pos, constraint);
            return nearest.node.position;
        }

        public static Vector3 CapNavPosition(Vector3 pos, EnumNavTag nav_tag = EnumNavTag.ALL)
        {
            // Turns the single tag into a mask by calling BitSet on 0.
            return CapNavPosition(pos, 0.BitSet((int)nav_tag, true));
        }

        public static Vector3 CapNavPosition(Unit u, Vector3 new_pos)
        {
            // Walks from the new position back toward the unit (TO_DEST) with a zero snap
            // distance.
            return CapNavPosition(u.transform.position, new_pos, u.nav_tags_bits, EnumTraverseDir.TO_DEST, 0f);
        }

        public static Vector3 CapNavPosition(Vector3 curr_pos, Vector3 new_pos, int nav_tags, EnumTraverseDir dir = EnumTraverseDir.FROM_DEST, float dist_threshold = 1.5f, Unit unit = null)
        {
            // capped starts at curr_pos, so on failure the returned point is the current position.
            Vector3 capped_pos = curr_pos;
            CapNavPosition(curr_pos, new_pos, ref capped_pos, nav_tags, dir, dist_threshold, unit);
            return capped_pos;
        }

        /// <summary>
        /// True when pos overlaps any other unit at least as heavy as `unit`. It compares squared
        /// distance with the squared sum of combat radii; for example, radii 0.5 and 1.0 overlap
        /// within 1.5 units.
        /// </summary>
        public static bool IsInsideMassiveUnits(Unit unit, Vector3 pos)
        {
            float unit_radius = unit.combat.radius;
            for (int i = 0; i < G.self.units.Count; i++)
            {
                Unit target = G.self.units[i];
                if (target == unit || target.mass < unit.mass)
                {
                    continue;
                }

                var diff = pos - target.transform.position;
                if (diff.sqrMagnitude <= (unit_radius + target.combat.radius) * (unit_radius + target.combat.radius))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds a reachable point along the line between curr_pos and new_pos and returns false
        /// when none is found. FROM_DEST walks from curr_pos to new_pos and stops at the first
        /// walkable node with a matching tag. That node is replaced by new_pos when it lies within
        /// dist_threshold of it. TO_DEST walks from new_pos to curr_pos and keeps the last node of
        /// an unbroken walkable run.
        /// </summary>
        public static bool CapNavPosition(Vector3 curr_pos, Vector3 new_pos, ref Vector3 capped, int nav_tags, EnumTraverseDir dir = EnumTraverseDir.FROM_DEST, float dist_threshold = 1.5f, Unit unit = null)
        {
            bool ok = false;
            capped = curr_pos;
            Vector3 tmp_pos = Vector3.zero;

            // The endpoints are fixed here, before TryCapBounds may change new_pos. The walk uses
            // these original endpoints, while the threshold test compares against the possibly
            // changed new_pos.
            Vector3 from_pos = (dir == EnumTraverseDir.FROM_DEST) ? curr_pos : new_pos;
            Vector3 dest_pos = (dir == EnumTraverseDir.FROM_DEST) ? new_pos : curr_pos;
            Debug.DrawLine(from_pos, dest_pos, Color.blue, 3);

            GraphNode prev_node = null;

            // The traversal runs only when TryCapBounds returns true; otherwise ok stays false and
            // capped stays at curr_pos.
            if (G.self.wcamera.TryCapBounds(curr_pos, new_pos, ref new_pos))
            {
                TraverseNodes(from_pos, dest_pos, 0.5f, (pos, node) =>
                {
                    // Nodes whose tag is not in the mask are skipped and the walk goes on.
                    if (!nav_tags.BitIsSet((int)node.Tag))
                    {
                        return true;
                    }

                    if (dir == EnumTraverseDir.FROM_DEST)
                    {
                        if (node.Walkable)
                        {
                            Vector3 node_pos = node.position;
                            Vector3 diff = node_pos - new_pos;
                            if (diff.sqrMagnitude < dist_threshold * dist_threshold)
                            {
                                tmp_pos = new_pos;
                            }
                            else
                            {
                                tmp_pos = node_pos;
                            }

                            // A candidate inside a heavier or equal unit is passed over and the
                            // walk goes on to later nodes.
                            if (unit != null && IsInsideMassiveUnits(unit, tmp_pos))
                            {
                                return true;
                            }

                            ok = true;
                            return false;
                        }
                    }
                    else if (dir == EnumTraverseDir.TO_DEST)
                    {
                        // The threshold 2.1 is a squared distance, about 1.45 units. Two nodes 1
                        // apart on both axes (squared 2) continue the run; a 2-unit jump (squared
                        // 4) ends it.
                        bool is_apart = prev_node != null && (node.position - prev_node.position).sqrMagnitude > 2.1f;
                        if (!node.Walkable || is_apart)
                        {
                            // An unwalkable node or a gap stops the walk. If this happens on the
                            // first node, ok stays false.
                            return false;
                        }

                        prev_node = node;
                        tmp_pos = node.position;
                        ok = true;
                    }

                    return true;
                });
            }

            if (ok)
            {
                capped = tmp_pos;
            }
            else
            {
                Debug.DrawLine(curr_pos, new_pos, Color.blue, 3);
            }

            return ok;
        }

        /// <summary>
        /// True only when the nearest node is within 1 unit of pos, is walkable, and has a tag in
        /// the mask.
        /// </summary>
        public static bool IsTraversablePosition(Vector3 pos, int nav_tags)
        {
            NNInfo nearest = G.self.astar.GetNearest(pos, def_constraint);
            if (nearest.node == null)
            {
                return false;
            }

            Vector3 node_pos = nearest.node.position;
            Vector3 diff = node_pos - pos;
            if (diff.sqrMagnitude > 1f)
            {
                return false;
            }

            return nearest.node.Walkable && nav_tags.BitIsSet((int)nearest.node.Tag);
        }

        /// <summary>
        /// Drops this zone's entries older than time_threshold seconds and collects the graph nodes
        /// inside the zone's bounds and shape. It then tries up to max_tries random walkable nodes
        /// and records the first one not used recently. If every try hits a recent node, the last
        /// pick is returned without being recorded.
        /// </summary>
        public static Vector3 RandomPosInZone(SpawnZone zone, float time_threshold = 2f, int max_tries = 5)
        {
            List<LastSpawn> zone_last_spawns;
            if (!last_spawns.TryGetValue(zone, out zone_last_spawns))
            {
                zone_last_spawns = new List<LastSpawn>();
                last_spawns[zone] = zone_last_spawns;
            }


            for (int i = zone_last_spawns.Count; i-- > 0;)
            {
                LastSpawn last_spawn = zone_last_spawns[i];
                if (Time.time - last_spawn.time > time_threshold)
                {
                    zone_last_spawns.RemoveAt(i);
                }
            }

            Bounds zone_bounds;
            var shape = zone.GetShapeAndBounds(out zone_bounds);

            // Inside a TreasureSearchDungeon the dungeon's RandomRange picks the index; elsewhere
            // UnityEngine.Random does, with the upper bound exclusive.
            var zone_nodes = G.self.grid_graph.GetNodesInArea(zone_bounds, shape);
            var dun = WorldNavigator.CurrentDungeon() as TreasureSearchDungeon;
            // The fallback node is picked before unwalkable nodes are removed, so it may be
            // unwalkable. It is used only when no walkable node remains.
            var def_node = zone_nodes[dun == null ? UnityEngine.Random.Range(0, zone_nodes.Count) : dun.RandomRange(0, zone_nodes.Count)];

            for (int i = zone_nodes.Count; i-- > 0;)
            {
                if (!zone_nodes[i].Walkable)
                {
                    zone_nodes.RemoveAt(i);
                }
            }

            GraphNode node = null;

            for (int i = max_tries; i-- > 0;)
            {
                node = def_node;
                if (zone_nodes.Count > 0)
                {
                    node = zone_nodes[dun == null ? UnityEngine.Random.Range(0, zone_nodes.Count) : dun.RandomRange(0, zone_nodes.Count)];
                }

                if (!zone_last_spawns.Exists((s) => s.node == node))
                {
                    LastSpawn last_spawn = new LastSpawn {node = node, time = Time.time};
                    zone_last_spawns.Add(last_spawn);
                    break;
                }
            }

            return node.position;
        }

        public static Vector3 CameraCappedCapNavPosition(Vector3 from, Vector3 to, int nav_tags)
        {
            // When TryCapBounds returns true, the returned point is pulled 2 units back toward
            // from, for example (10,0,0) from the origin becomes (8,0,0). Then it is snapped to
            // the nearest walkable node with a matching tag.
            Vector3 cap_pos = to;
            if (G.self.wcamera.TryCapBounds(from, to, ref cap_pos))
            {
                cap_pos += (from - cap_pos).normalized * 2f;
            }

            return CapNavPosition(cap_pos, nav_tags);
        }
    }
}
