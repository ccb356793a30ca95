/*
 * Behavior-tree leaf nodes that run script configs against the game: modifier changes, scoped stat
 * tweaks, attack-rate pacing, camera paths, arena switches, loot setup and spawning. Each node
 * gets components from the agent through AsComponent or reaches shared state through G.self. The
 * tweak guards call Tweak in init and UnTweak with the same value and flag in deinit, while
 * execute stays RUNNING, so the change lasts while the node is active. APSTemp writes
 * unit.ai.aps_leftover_stamp in defer, APSWaitLeftover polls it and APSResetLeftover clears it.
 * Spawn picks a spot in init, waits out a random delay, then builds the entity and its loot.
 */
using System;
using System.IO;
using bhl;

namespace game
{
    /// <summary>
    /// Applies the configured modifiers only for the node's lifetime: execute adds them and
    /// finishes at once, and defer takes them back out.
    /// </summary>
    public class Node_Script_ModifiersApplyTemp : ScriptNode<Script_ModifiersApplyTemp>
    {
        public Node_Script_ModifiersApplyTemp() {}
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            // The modifiers stay on the unit after this node reports SUCCESS; only defer removes
            // them, again followed by a Refresh call.
            unit.modifiers.Add(conf.modifiers, 0);
            unit.combat.Refresh();
            return BHS.SUCCESS;
        }
        public override void defer(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            // Removal is followed by Refresh and, unlike in execute, by the on_modifiers_changed
            // callback when one is subscribed.
            bool res = unit.modifiers.Remove(conf.modifiers);
            unit.combat.Refresh();
            if( unit.combat.on_modifiers_changed != null ) unit.combat.on_modifiers_changed(unit.combat);
        }
    }
}
namespace game
{
    /// <summary>
    /// Removes the configured modifiers for good: there is no defer that re-adds them, and no
    /// on_modifiers_changed callback is fired, in contrast to the temporary variant above.
    /// </summary>
    public class Node_Script_ModifiersUnApply : ScriptNode<Script_ModifiersUnApply>
    {
        public Node_Script_ModifiersUnApply() {}
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            unit.modifiers.Remove(conf.modifiers);
            unit.combat.Refresh();
            return BHS.SUCCESS;
        }
    }
}
namespace game
{
    /// <summary>
    /// Scoped AI speed tweak: init applies conf.value, deinit reverts it with the same value and
    /// persistence flag, and execute never finishes, so the tweak spans the node's active period.
    /// </summary>
    public class Node_Script_SpeedTweakGuard : ScriptNode<Script_SpeedTweakGuard>
    {
        public Node_Script_SpeedTweakGuard() {}
        public override void init(object agent)
        {
            var ai = agent.AsComponent<AI>();
            // persistent is an integer flag in the config; only the value 1 counts as true, so 2
            // would be passed as non-persistent.
            ai.speed.Tweak(conf.value, conf.persistent == 1);
        }
        public override void deinit(object agent)
        {
            var ai = agent.AsComponent<AI>();
            // UnTweak must get the same value and flag as Tweak did; conf is read again here, so
            // both calls see the same numbers only if conf is unchanged in between.
            ai.speed.UnTweak(conf.value, conf.persistent == 1);
        }
        public override BHS execute(object agent)
        {
            // Returning RUNNING on every tick means this node never completes by itself.
            return BHS.RUNNING;
        }
    }
}
namespace game
{
    /// <summary>
    /// Same guard pattern as the AI speed guard, applied to the CombatUnit's move_speed_tweak.
    /// </summary>
    public class Node_Script_MoveSpeedTweakGuard : ScriptNode<Script_MoveSpeedTweakGuard>
    {
        public Node_Script_MoveSpeedTweakGuard() {}
        public override void init(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.move_speed_tweak.Tweak(conf.value, conf.persistent == 1);
        }
        public override void deinit(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.move_speed_tweak.UnTweak(conf.value, conf.persistent == 1);
        }
        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
namespace game
{
    /// <summary>
    /// Same guard pattern, applied to the CombatUnit's aps_tweak.
    /// </summary>
    public class Node_Script_APSTweakGuard : ScriptNode<Script_APSTweakGuard>
    {
        public Node_Script_APSTweakGuard() {}
        public override void init(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.aps_tweak.Tweak(conf.value, conf.persistent == 1);
        }
        public override void deinit(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.aps_tweak.UnTweak(conf.value, conf.persistent == 1);
        }
        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
namespace game
{
    /// <summary>
    /// Same guard pattern, applied to the CombatUnit's crit_chance.
    /// </summary>
    public class Node_Script_CritChanceTweakGuard : ScriptNode<Script_CritChanceTweakGuard>
    {
        public Node_Script_CritChanceTweakGuard() {}
        public override void init(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.crit_chance.Tweak(conf.value, conf.persistent == 1);
        }
        public override void deinit(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.crit_chance.UnTweak(conf.value, conf.persistent == 1);
        }
        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
namespace game
{
    /// <summary>
    /// Same guard pattern, applied to the CombatUnit's miss_chance.
    /// </summary>
    public class Node_Script_MissChanceTweakGuard : ScriptNode<Script_MissChanceTweakGuard>
    {
        public Node_Script_MissChanceTweakGuard() {}
        public override void init(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.miss_chance.Tweak(conf.value, conf.persistent == 1);
        }
        public override void deinit(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.miss_chance.UnTweak(conf.value, conf.persistent == 1);
        }
        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
namespace game
{
    /// <summary>
    /// Speeds the AI up when the action takes longer than one combat attack period, and in defer
    /// records how long the AI still has to wait when the action is shorter than that period.
    /// </summary>
    public class Node_Script_APSTemp : ScriptNode<Script_APSTemp>
    {
        /// <summary>
        /// Amount passed to speed.Tweak in init, kept so defer can UnTweak the same amount even if
        /// the unit's APS has changed since; zero means no tweak was applied.
        /// </summary>
        private float tweak;
        public Node_Script_APSTemp() {}
        public override void init(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            // tweak ai speed to match actual combat aps
            float aps = conf.aps > 0 ? conf.aps : unit.combat.GetAPS();
            float skill_time = unit.actions.GetAction(conf.action).time;
            // Despite its name this is the attack period in seconds, 1/aps; for example aps 2
            // gives 0.5.
            float ai_current_aps = 1.0f / aps;
            // Worked example: skill_time 1.5 and period 0.5 give 1.5 / 0.5 - 1 = 2. With aps 0.5
            // and skill_time 1 the period is 2 and the result is -0.5, so nothing is tweaked.
            tweak = skill_time / ai_current_aps - 1.0f;
            // Only a positive result is applied; zero or negative leaves the AI speed as it is.
            if( tweak > 0f ) unit.ai.speed.Tweak(tweak);
        }
        public override void defer(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            // see if ai speed is greater than combat aps
            // provides case where ai runs slower
            // in below script the runner has to wait for ai aps leftover
            float aps = conf.aps > 0 ? conf.aps : unit.combat.GetAPS();
            float skill_time = unit.actions.GetAction(conf.action).time;
            // Here the name means actions per second derived from the action time, 1/skill_time,
            // unlike the period computed in init.
            float ai_current_aps = 1.0f / skill_time;
            // True when the combat period 1/aps is longer than the action time, so the action ends
            // before the next attack is due. Example: aps 0.5 and skill_time 1 give 0.5 < 1, a 2 s
            // period against a 1 s action.
            if( aps < ai_current_aps )
            {
                float skip_rate = 1.0f / aps;
                float attack_rate = 1.0f / ai_current_aps;
                // The stamp becomes now plus the gap, period minus action time; in the example
                // that is 2 - 1 = 1 second, which Node_Script_APSWaitLeftover then waits out.
                unit.ai.aps_leftover_stamp = UnityEngine.Time.time + (skip_rate - attack_rate);
            }
            else
            {
                // No gap to wait for, so the stamp is cleared and a later wait succeeds at once.
                unit.ai.aps_leftover_stamp = 0f;
            }
            // Reverts with the stored amount rather than recomputing it, then zeros it so a second
            // defer finds nothing to undo.
            if( tweak > 0f ) unit.ai.speed.UnTweak(tweak);
            tweak = 0f;
        }
    }
}
namespace game
{
    /// <summary>
    /// Holds a branch until the leftover stamp written by APSTemp's defer is reached; a stamp of 0
    /// is already in the past, so it succeeds on its first tick after a reset.
    /// </summary>
    public class Node_Script_APSWaitLeftover : ScriptNode<Script_APSWaitLeftover>
    {
        public Node_Script_APSWaitLeftover() {}
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            return UnityEngine.Time.time >= unit.ai.aps_leftover_stamp ? BHS.SUCCESS : BHS.RUNNING;
        }
        public override string inspect(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            // Shows the remaining wait in seconds, clamped so an expired stamp reads 0 rather than
            // a negative number.
            return "(" + UnityEngine.Mathf.Max( 0f, (unit.ai.aps_leftover_stamp - UnityEngine.Time.time)) + ")";
        }
    }
}
namespace game
{
    /// <summary>
    /// Clears the stamp so any following APSWaitLeftover passes immediately.
    /// </summary>
    public class Node_Script_APSResetLeftover : ScriptNode<Script_APSResetLeftover>
    {
        public Node_Script_APSResetLeftover() {}
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            unit.ai.aps_leftover_stamp = 0f;
            return BHS.SUCCESS;
        }
    }
}
namespace game
{
    public class Node_Script_AttackTweakGuard : ScriptNode<Script_AttackTweakGuard>
    {
        public Node_Script_AttackTweakGuard() {}
        public override void init(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.attack_tweak.Tweak(conf.value, conf.persistent == 1);
        }
        public override void deinit(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.attack_tweak.UnTweak(conf.value, conf.persistent == 1);
        }
        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
namespace game
{
    public class Node_Script_DefenseTweakGuard : ScriptNode<Script_DefenseTweakGuard>
    {
        public Node_Script_DefenseTweakGuard() {}
        public override void init(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.defense_tweak.Tweak(conf.value, conf.persistent == 1);
        }
        public override void deinit(object agent)
        {
            var unit = agent.AsComponent<CombatUnit>();
            unit.defense_tweak.UnTweak(conf.value, conf.persistent == 1);
        }
        public override BHS execute(object agent)
        {
            return BHS.RUNNING;
        }
    }
}
namespace game
{
    /// <summary>
    /// Switches G.self.wcamera to the configured tracking mode and completes in the same tick.
    /// </summary>
    public class Node_Script_SetCameraTrackingMode : ScriptNode<Script_SetCameraTrackingMode>
    {
        public Node_Script_SetCameraTrackingMode() {}
        public override BHS execute(object agent)
        {
            G.self.wcamera.mode = conf.mode;
            return BHS.SUCCESS;
        }
    }
}
namespace game
{
    /// <summary>
    /// Drives the camera along a named path over conf.time seconds, placing it at the fraction of
    /// elapsed time on each tick.
    /// </summary>
    public class Node_Script_FlyPath : ScriptNode<Script_FlyPath>
    {
        /// <summary>
        /// Seconds elapsed since init, advanced by the frame delta in execute.
        /// </summary>
        float time;
        float total_time;
        public Node_Script_FlyPath() {}
        public override void init(object agent)
        {
            this.time = 0f;
            this.total_time = conf.time;
            var go = ScriptUtils.ResolvePath(conf.id);
            var path = go.GetComponent<CamPath>();
            // invert is an integer flag; only 1 attaches the path reversed. The mode is switched
            // to PATH after the path is attached.
            G.self.wcamera.AttachCameraPath( path, conf.invert == 1 );
            G.self.wcamera.mode = EnumCameraTrackingMode.PATH;
        }
        public override BHS execute(object agent)
        {
            this.time += UnityEngine.Time.deltaTime;
            // Example: total_time 2 and time 0.5 give percent 0.25. Once time passes total_time
            // the camera is placed at exactly 1, so the last step does not stop short of the end.
            if( this.time <= this.total_time )
            {
                var percent = this.time / this.total_time;
                G.self.wcamera.MoveToPercent( percent );
                return BHS.RUNNING;
            }
            else
            {
                G.self.wcamera.MoveToPercent( 1f );
                return BHS.SUCCESS;
            }
        }
    }
}
namespace game
{
    /// <summary>
    /// Attaches the camera path named by conf.id, picking its direction from the player's position
    /// and the active arena, then switches to idle mode.
    /// </summary>
    public class Node_Script_ActivatePath : ScriptNode<Script_ActivatePath>
    {
        public Node_Script_ActivatePath() {}
        public override BHS execute(object agent)
        {
            var go = ScriptUtils.ResolvePath(conf.id);
            var path = go.GetComponent<CamPath>();
            var ppos = G.self.player.transform.position;
            var inverted = IsInverted( path, ppos );
            // Read before AttachCameraPath, so it tells whether the camera had no path before this
            // call.
            var prev_was_null = G.self.wcamera.path == null;
            G.self.wcamera.AttachCameraPath( path, inverted );
            G.self.wcamera.mode = EnumCameraTrackingMode.PATH;
            // Only when no path was attached before is the camera snapped to the point nearest the
            // player; with a path already present, the camera keeps its place.
            if( prev_was_null )
            {
                var closest = G.self.wcamera.GetClosestPercent( ppos );
                G.self.wcamera.MoveToPercent( closest );
                // turn the player a bit to the path as well
                G.self.player.TurnTowardsPath();
            }
            G.self.StartIdleMode();
            return BHS.SUCCESS;
        }
        /// <summary>
        /// Decides the direction by which end of the path lies nearer the active arena's center,
        /// comparing squared distances to avoid square roots.
        /// </summary>
        public bool IsInverted( CamPath cpath, UnityEngine.Vector3 ppos )
        {
            // Computed in both branches but used only when there is no active arena.
            var closest = WorldCamera.GetClosestEdgePercent( cpath, ppos );
            var arena = G.self.curr_loc.active_arena;
            if( arena != null )
            {
                var center = arena.transform.position;
                var edge_end = cpath.GetPathPosition(1f);
                var edge_start = cpath.GetPathPosition(0f);
                // start_dif is taken from the position at 1 and end_dif from the position at 0, so
                // the result is true when the end at 0 is nearer the center. Example: center at
                // origin, position at 0 is (1,0,0) and at 1 is (3,0,0); 1 < 9 gives true.
                var start_dif = edge_end - center;
                var end_dif = edge_start - center;
                float start_dist, end_dist;
                start_dist = start_dif.sqrMagnitude;
                end_dist = end_dif.sqrMagnitude;
                return end_dist < start_dist;
            }
            else
            {
                // Without an arena the path is inverted only if the player's closest point is
                // exactly its end at 1; any other fraction gives false.
                return closest == 1f;
            }
        }

    }
}
namespace game
{
    /// <summary>
    /// Switches the location's active arena to conf.id, lifts the walkable-area restriction of the
    /// arena that was active before, and starts idle mode when idle_mode is 1.
    /// </summary>
    public class Node_Script_ActivateArena : ScriptNode<Script_ActivateArena>
    {
        public Node_Script_ActivateArena() {}
        public override BHS execute(object agent)
        {
            // Captured before ActivateArena so the previous arena can still be reached afterwards;
            // it is null when no arena was active, and then nothing is unrestricted.
            var old = G.self.curr_loc.active_arena;
            var arena = G.self.curr_loc.ActivateArena( conf.id );
            if( old != null )
            {
                old.UnrestrictWalkableArea();
            }
            if( conf.idle_mode == 1 )
            {
                G.self.StartIdleMode();
            }
            return BHS.SUCCESS;
        }
    }
}
namespace game
{
    /// <summary>
    /// Activates an extra arena anchored at the previous arena's transform, or at the active
    /// arena's when there is no previous one, and then starts battle mode.
    /// </summary>
    public class Node_Script_ActivateAdditionalArena : ScriptNode<Script_ActivateAdditionalArena>
    {
        public Node_Script_ActivateAdditionalArena() {}
        public override BHS execute(object agent)
        {
            var location = G.self.curr_loc;
            var mainarena = location.active_arena;
            location.ActivateAdditionalArena( conf.id, location.previous_arena == null ? mainarena.transform : location.previous_arena.transform );
            G.self.StartBattleMode();
            return BHS.SUCCESS;
        }
    }
}
namespace game
{
    /// <summary>
    /// Stores the active arena's id in the agent's Memory under conf.var; FAILURE when no arena is
    /// active, leaving the variable untouched.
    /// </summary>
    public class Node_Script_SaveActiveArena : ScriptNode<Script_SaveActiveArena>
    {
        public Node_Script_SaveActiveArena() {}
        public override BHS execute(object agent)
        {
            var arena = G.self.curr_loc.active_arena;
            if( arena == null ) return BHS.FAILURE;
            var memory = agent.AsComponent<Memory>();
            memory.Set(conf.var, arena.id);
            return BHS.SUCCESS;
        }
    }
}
namespace game
{
    /// <summary>
    /// Waits until the location's active arena differs from the one seen at init; with
    /// skip_additional set, switches to additional arenas are absorbed and do not count.
    /// </summary>
    public class Node_Script_ArenaChanged : ScriptNode<Script_ArenaChanged>
    {
        /// <summary>
        /// Compared by reference, so a switch to or from null also counts as a change.
        /// </summary>
        private BattleArena last_arena;
        public Node_Script_ArenaChanged() {}
        public override void init(object agent)
        {
            this.last_arena = G.self.curr_loc.active_arena;
        }
        public override void deinit(object agent)
        {
            this.last_arena = null;
        }
        public override BHS execute(object agent)
        {
            var active = G.self.curr_loc.active_arena;
            // Adopting the additional arena as the last one seen makes the comparison below equal,
            // so the node keeps RUNNING and only a later switch away from it is reported.
            if( conf.skip_additional == 1 && active != null && active.additional )
            {
                this.last_arena = active;
            }
            if( active != this.last_arena )
            {
                // Updated before returning, so a repeated execute needs a further change to
                // succeed again.
                this.last_arena = active;
                return BHS.SUCCESS;
            }
            else
            {
                return BHS.RUNNING;
            }
        }
    }
}
namespace game
{
    /// <summary>
    /// Passes the configured settings to G.self.unit_loot_generator, which FillUnitLoot in
    /// Node_Script_Spawn draws from for non-boss units.
    /// </summary>
    public class Node_Script_InitUnitLootGenerator : ScriptNode<Script_InitUnitLootGenerator>
    {
        public Node_Script_InitUnitLootGenerator() {}
        public override BHS execute(object agent)
        {
            G.self.unit_loot_generator.Init( conf.configs );
            return BHS.SUCCESS;
        }
    }
}
namespace game
{
    /// <summary>
    /// Forwards conf.value to the main UI's friend timer; when no MainUI is found it does nothing
    /// but still returns SUCCESS.
    /// </summary>
    public class Node_Script_SetFriendTimer : ScriptNode<Script_SetFriendTimer>
    {
        public Node_Script_SetFriendTimer() {}
        public override BHS execute(object agent)
        {
            var ui = UI.Find<MainUI>();
            if( ui != null ) ui.OnFriendTimerTick( conf.value );
            return BHS.SUCCESS;
        }
    }
}
namespace game
{
    using UnityEngine;

    /// <summary>
    /// Spawns the player, a PvP opponent, a regular unit or a chest from a config resolved by id or
    /// string, at a spawn zone, a scene object or the agent itself, after an optional random delay.
    /// </summary>
    public class Node_Script_Spawn : ScriptNode<Script_Spawn>
    {
        /// <summary>
        /// Set by init and read when execute calls Spawn; deinit clears it.
        /// </summary>
        private Transform spawn_spot;
        private SpawnMode spawn_mode;
        /// <summary>
        /// Seconds still to wait before spawning, drawn once in init.
        /// </summary>
        private float spawn_delay;

        public Node_Script_Spawn() {}

        private ConfBase GetConfig( Transform spot, SpawnMode mode )
        {
            if( conf.party == EnumParty.FRIEND && conf.proto_id == 0 && conf.proto_str.Length == 0 )
            {
                return Character.conf;
            }
            if( conf.proto_id != 0 )
            {
                return G.conf.Get<ConfBase>(conf.proto_id);
            }
            else if( !string.IsNullOrEmpty(conf.proto_str) )
            {
                return G.conf.Get<ConfBase>( string.Format( "@{0}/lvl_{1}", conf.proto_str, conf.level) );
            }
            return null;
        }

        private void Spawn( Transform spot, SpawnMode mode, object agent )
        {
            var cproto = GetConfig( spot, mode );
            var pos = Vector3.zero;
            var rot = Quaternion.identity;
            // The cast assumes the agent is a GameObject; when it carries a Unit, the configured
            // party is resolved relative to that unit's party, otherwise conf.party is used as
            // given.
            var parent_unit = (agent as GameObject).GetComponent<Unit>();
            var parent = parent_unit != null ? Combat.ResolveParty( parent_unit.party, conf.party ) : conf.party;
            if( mode == SpawnMode.ZONE )
            {
                var zone = spot.GetComponent<SpawnZone>();
                // Random point in the zone plus a jitter of up to 0.3 units in any direction, to
                // spread units spawned in the same zone.
                var pos_in_zone = PosUtils.RandomPosInZone( zone );
                pos = pos_in_zone + UnityEngine.Random.insideUnitSphere*0.3f;
                rot = Quaternion.identity;
            }
            else if( mode == SpawnMode.AT_POS )
            {
                // The spot's rotation is used as is; PosUtils.Apply writes the position into pos
                // by reference from conf.pos and the spot's transform. With neither mode, pos and
                // rot stay at zero and identity.
                rot = spot.transform.rotation;
                PosUtils.Apply(conf.pos, spot.transform, ref pos );
            }

            // The player character is not created: the existing G.self.player is reconfigured and
            // registered in G.self.units.
            if( cproto.strid == "@unit/character" )
            {
                var proto = cproto as ProtoUnit;

                var character = G.self.player;
                character.memory.Set( conf.vars );
                character.Wakeup();
                character.ntag = conf.tag;

                // Y is forced to 0 only when the proto asks for it with force_y_0 == 1 and the
                // position is not already at that height.
                if( pos.y != 0f && proto.force_y_0 == 1 )
                {
                    pos.y = 0f;
                }
                character.SetSpawnPos( pos, rot, conf.randomize_spawn_pos == 1 );
                character.party = parent;
                character.ai.Update();
                character.SetLighting( G.self.lighting );
                G.self.units.Add( character );
                var ui = UI.Get<MainUI>();
                ui.OnPlayerSpawned();
                // Removing the handler before adding it keeps exactly one NewLevel subscription
                // when the player is spawned more than once.
                character.xp.OnLevel -= G.self.NewLevel;
                character.xp.OnLevel += G.self.NewLevel;
            }
            else if( cproto.strid == "@unit/character/pvp_guy" ||
                     cproto.strid == "@unit/character/pvp_arena_guy"||
                     cproto.strid == "@unit/character/pvp_master"||
                     cproto.strid == "@unit/character/pvp_slave")
            {
                // Falls back to the fixed name when no nickname is configured.
                var name = !string.IsNullOrEmpty(conf.nickname) ? conf.nickname : "PVP Guy";

                uint clvl = 0;
                if( conf.level > 0 )
                {
                    clvl = conf.level;
                }
                else
                {
                    // A positive conf.level wins; otherwise the location level, and when that is 0
                    // or less, the player's average combat level.
                    clvl = G.self.curr_loc.level <= 0 ? G.self.player.combat.avg_level : G.self.curr_loc.level;
                }

                var dungeon = WorldNavigator.CurrentDungeon() as TreasureSearchDungeon;
                if( dungeon != null )
                {
                    // Seeding Unity's generator with the dungeon's seed makes the weapon group and
                    // the random ids below follow from that seed.
                    UnityEngine.Random.seed = dungeon.GetRandomSeed();
                }

                // The upper bound is exclusive, so wpn_group is 1, 2 or 3.
                EnumWeaponType wpn_group = (EnumWeaponType)UnityEngine.Random.Range(1, 4);

                FriendInfo info = null;
                if( PvpArena.IsInFight() )
                {
                    if( conf.pvp_arena_index == -1 ) // -1 means "my current opponent"
                    {
                        info = PvpArena.Friend.GetFriendInfo();
                    }
                    else
                    {
                        info = PvpArena.GetEnemyFriendInfo((uint)conf.pvp_arena_index);
                    }
                }
                else if( conf.tweak_pvp == 1 )
                {
                    // Outside an arena fight a random id in 1000..9999 is made up, with equipment
                    // generated for clvl and the weapon group; tweak_pvp == 1 selects the
                    // dungeon-guy equipment.
                    info = FriendInfo.Make( (uint)UnityEngine.Random.Range(1000, 10000), name, clvl, Stranger.MakeDungeonGuyEquipment(clvl, wpn_group));
                }
                else
                {
                    info = FriendInfo.Make( (uint)UnityEngine.Random.Range(1000, 10000), name, clvl, Stranger.MakeEquipment(clvl, wpn_group));
                }
                var pvp_guy = FriendHelper.Create( info, cproto.strid, parent, true );
                pvp_guy.Wakeup();
                // Arena opponents keep their stats as received; only made-up opponents are
                // tweaked, with the same tweak_pvp switch as above.
                if( !PvpArena.IsInFight() )
                {
                    if( conf.tweak_pvp == 1 )
                    {
                        Stranger.TweakDungeonGuy(pvp_guy);
                    }
                    else
                    {
                        Stranger.TweakPvPGuyForArenaTest(pvp_guy);
                    }
                }
                pvp_guy.party = parent;
                pvp_guy.transform.position = pos;
                // Forced active, unlike regular units whose AI state comes from conf.state;
                // cooldowns are reset so abilities are ready at once.
                pvp_guy.ai.state = EnumScriptState.ACTIVE;
                pvp_guy.ai.Update();
                pvp_guy.gameObject.layer = (int)Layer.Default;
                pvp_guy.ntag = conf.tag;
                pvp_guy.abilities.ResetAllCooldowns();
                pvp_guy.SetLighting( G.self.lighting );
                pvp_guy.is_boss = conf.is_boss != 0;
                G.self.units.Add( pvp_guy );
            }
            else if( cproto is ProtoUnit )
            {
                var proto = cproto as ProtoUnit;

                // Regular units come from Entity.Reuse with the proto's prefab and are initialised
                // from the proto before any config override.
                var unit = Entity.Reuse<Unit>( proto.prefab );
                unit.Init( proto );
                unit.memory.Set( conf.vars );
                unit.is_boss = proto.is_boss > 0 || conf.is_boss != 0;
                unit.ai.state = conf.state;
                // Each override applies only when its config value is positive, so 0 keeps the
                // proto's own level, max HP, damage range or APS; the damage range is applied if
                // either bound is positive.
                if( conf.level > 0 )
                {
                    unit.combat.SetXpLevel( conf.level );
                }
                if( conf.hp > 0 )
                {
                    unit.combat.SetMaxHP((uint)conf.hp);
                }
                if( conf.base_damage.min > 0 || conf.base_damage.max > 0 )
                {
                    unit.combat.SetDamageRange(conf.base_damage);
                }
                if( conf.aps > 0 )
                {
                    unit.combat.SetAPS(conf.aps);
                }
                // on first spawn, level can be 0, which leads to incorrect damage range and the like
                if( unit.combat.avg_level > 0 )
                {
                    // Runs after the level and stat overrides so it sees them, and before
                    // FillUnitLoot, which reads attack_level.
                    unit.combat.RecalcAttackLevel();
                }
                unit.SetNavTag( EnumNavTag.AI, false );
                unit.ntag = conf.tag;
                // Records the arena that was active at spawn time.
                unit.spawn_arena = G.self.curr_loc.active_arena;
                if( pos.y != 0f && proto.force_y_0 == 1 )
                {
                    pos.y = 0f;
                }
                unit.SetSpawnPos( pos, rot, conf.randomize_spawn_pos == 1 );
                unit.party = parent;
                // Only EVIL units report damage to level_stats, and only non-boss EVIL units get a
                // random speed variation.
                if( unit.party == EnumParty.EVIL )
                {
                    unit.OnDamage += G.self.level_stats.LogDamageDealt;
                    if( !unit.is_boss )
                    {            
                        var diff = 0.1f;
                        // Range(0,3) on ints yields 0, 1 or 2, so the tweak is -0.1, 0 or +0.1.
                        var move_speed = diff * (UnityEngine.Random.Range(0,3)-1);
                        unit.combat.move_speed_tweak.Tweak(move_speed);
                    }
                }
                FillUnitLoot(unit, proto);
                unit.ai.Update();
                unit.SetLighting( G.self.lighting );
                G.self.units.Add( unit );
            }
            else if( cproto is ProtoChest )
            {
                var proto = cproto as ProtoChest;
                // Chests use Entity.New rather than Reuse; level and chest_coop are set before
                // Init(proto) runs.
                var chest = Entity.New<Chest>( proto.prefab );
                chest.level = conf.level;
                chest.chest_coop = proto.with_friend != 0;
                chest.Init( proto );
                // Loot is filled after Init, and promo extra rewards are added after the regular
                // loot.
                FillChestLoot( chest, proto );
                PromoEvents.FillExtraRewards( chest );
                chest.transform.position = pos;
                chest.transform.rotation = rot;
                chest.ntag = conf.tag;
                G.self.chests.Add(chest);
            }
        }

        /// <summary>
        /// Dispatches on the chest type; town chests and any type not listed get no loot from this
        /// node.
        /// </summary>
        private void FillChestLoot(Chest chest, ProtoChest proto)
        {
            if( proto.chest_type == EnumChestType.CHEST_TOWN )
            {
            }
            else if( proto.chest_type == EnumChestType.CHEST_FRIEND )
            {
                FillChestFriendLoot(chest, proto);
            }
            else if( proto.chest_type == EnumChestType.CHEST_REGULAR )
            {
                FillRegularChestLoot(chest, proto);
            }
            else if( proto.chest_type == EnumChestType.CHEST_BOSS )
            {
                FillBossChestLoot(chest, proto);
            }
            else if( proto.chest_type == EnumChestType.CHEST_DUNGEON_GUY )
            {
                FillDungeonFinalChestLoot(chest, proto);
            }
        }

        /// <summary>
        /// For every loot_gen entry of the proto, a reward for conf.level is taken from the coop
        /// generator, cloned and given that entry's p and p_max, so the proto decides how many
        /// draws there are and their chances.
        /// </summary>
        private void FillChestFriendLoot(Chest chest, ProtoChest proto)
        {
            for( int i=0; i<proto.loot_gen.Count; i++ )
            {
                var ldata = proto.loot_gen[i];
                var lreward = G.self.chest_coop_loot_generator.GetForLevel( conf.level ).DeepClone();
                lreward.p = ldata.p;
                lreward.p_max = ldata.p_max;
                chest.loot.Add( lreward, conf.level );
            }
            // An explicit gold_loot in the config replaces the generated friend-chest gold.
            if( !RewardGenerator.IsConfigEmpty( conf.gold_loot ) )
            {
                chest.loot.Add( conf.gold_loot, conf.level );
            }
            else
            {
                chest.loot.Add( XpGoldLootGenerator.GetChestFriendGoldReward( conf.level ), conf.level );
            }
        }
        /// <summary>
        /// A configured loot list replaces all generated item loot, and generated loot is used only
        /// for a positive level. Gold follows the same rule on its own, so one may be configured
        /// and the other generated.
        /// </summary>
        private void FillRegularChestLoot(Chest chest, ProtoChest proto)
        {
            if( !RewardGenerator.IsConfigEmpty( conf.loot ) )
            {
                chest.loot.Add( conf.loot, conf.level );
            }
            else
            if( conf.level > 0 )
            {
                for( int i=0; i<proto.loot_gen.Count; i++ )
                {
                    var ldata = proto.loot_gen[i];
                    // AdjustLevel is called per entry, and the reward is added at the adjusted
                    // level rather than at conf.level.
                    uint chest_lvl = G.self.chest_loot_generator.AdjustLevel( conf.level );
                    var lreward = G.self.chest_loot_generator.GetForLevel( chest_lvl ).DeepClone();
                    lreward.p = ldata.p;
                    lreward.p_max = ldata.p_max;
                    chest.loot.Add( lreward, chest_lvl );
                }
            }
            if( !RewardGenerator.IsConfigEmpty( conf.gold_loot ) )
            {
                chest.loot.Add( conf.gold_loot, conf.level );
            }
            else
            if( conf.level > 0 )
            {
                chest.loot.Add( XpGoldLootGenerator.GetChestGoldReward( conf.level ), conf.level );
            }
        }

        /// <summary>
        /// Same item and gold rules as a regular chest but with the boss gold table, followed by a
        /// possible ability lockbox.
        /// </summary>
        private void FillBossChestLoot(Chest chest, ProtoChest proto)
        {
            if( !RewardGenerator.IsConfigEmpty( conf.loot ) )
            {
                chest.loot.Add( conf.loot, conf.level );
            }
            else
            if( conf.level > 0 )
            {
                for( int i=0; i<proto.loot_gen.Count; i++ )
                {
                    var ldata = proto.loot_gen[i];
                    uint chest_lvl = G.self.chest_loot_generator.AdjustLevel( conf.level );
                    var lreward = G.self.chest_loot_generator.GetForLevel( chest_lvl ).DeepClone();
                    lreward.p = ldata.p;
                    lreward.p_max = ldata.p_max;
                    chest.loot.Add( lreward, chest_lvl );
                }
            }
            if( !RewardGenerator.IsConfigEmpty( conf.gold_loot ) )
            {
                chest.loot.Add( conf.gold_loot, conf.level );
            }
            else
            if( conf.level > 0 )
            {
                chest.loot.Add( XpGoldLootGenerator.GetBossChestGoldReward( conf.level ), conf.level );
            }
            FillLocationBossAbilitiesChestLoot( chest );
        }

        /// <summary>
        /// Fills the final chest of a treasure-search dungeon; outside such a dungeon or before the
        /// last arena it adds nothing.
        /// </summary>
        private void FillDungeonFinalChestLoot(Chest chest, ProtoChest proto)
        {
            var dungeon = WorldNavigator.CurrentDungeon();
            if( dungeon == null ) return;
            var tdungeon = dungeon as TreasureSearchDungeon;
            if( tdungeon == null ) return;
            var is_last_arena = G.self.arena_num == G.self.curr_loc.arenas_total;
            if( !is_last_arena ) return;
            // Boss loot is leveled by the dungeon's current difficulty, while the gold reward uses
            // conf.level.
            var level = tdungeon.GetCurrentDifficultyLevel();
            var boss_chest_reward = G.self.boss_loot_generator.GetForLevel( level ).DeepClone();
            chest.loot.Add( boss_chest_reward, level );
            if( tdungeon.IsPlayingRewardRoom() )
            {
                // The difficulty lockbox is added only while the reward room is being played.
                chest.loot.Add( tdungeon.GetCurrentDifficultyLockbox() );
            }
            chest.loot.Add( XpGoldLootGenerator.GetDungeonGuyChestGoldReward( conf.level ), conf.level );
        }

        /// <summary>
        /// Adds one ability lockbox only if all of these hold: last arena of the location, last
        /// level of a Dungeon, no skip_lockbox in its difficulty config, and either the last
        /// difficulty or a difficulty not yet done.
        /// </summary>
        private void FillLocationBossAbilitiesChestLoot(Chest chest)
        {
            var is_last_arena = G.self.arena_num == G.self.curr_loc.arenas_total;
            if( !is_last_arena ) return;
            var dungeon = WorldNavigator.CurrentDungeon();
            if( dungeon == null || !dungeon.IsLastLevel() ) return;
            var tdungeon = dungeon as Dungeon;
            if( tdungeon == null ) return;
            var diff_conf = tdungeon.GetDifficultyConf();
            if( diff_conf.skip_lockbox > 0 ) return;
            // On the last difficulty the lockbox is given every time; on earlier ones only until
            // that difficulty is done.
            var has_dungeon_lockboxes = tdungeon.IsLastDifficulty() || !tdungeon.IsCurrentDifficultyDone();
            if( has_dungeon_lockboxes )
            {
                var lockbox_proto = G.conf.Get<ProtoAbilityLockbox>( "@lockbox/ability" );
                var lockbox = LootSpawn.Spawn( lockbox_proto.id, 1, chest.level );
                // The dungeon's proto id is stored on the lockbox item in extra_value_2.
                lockbox.extra_value_2 = (int)tdungeon.GetProtoId();
                chest.loot.Add( lockbox );
            }
        }

        private ConfReward MakeLockboxReward(uint pid)
        {
            var res = new ConfReward();
            res.proto_id = pid;
            res.amount = 1;
            res.amount2 = 1;
            res.p = 100;
            res.p_max = 100;
            return res;
        }

        /// <summary>
        /// Builds a unit's drop list in this order: XP-based gold when available, the proto's loot,
        /// the config's loot, then one generated reward per loot_gen entry; empty_loot above 0
        /// skips all of it.
        /// </summary>
        private void FillUnitLoot(Unit u, ProtoUnit proto)
        {
            if( conf.empty_loot > 0 ) return;
            var xpRwd = XpGoldLootGenerator.GetGoldRewardForXP(proto, (uint)u.combat.attack_level );
            if( xpRwd != null )
            {
                u.loot.Add(xpRwd, u.proto.level);
            }
            u.loot.Add( proto.loot, u.proto.level );
            u.loot.Add( conf.loot, u.proto.level );
            // Bosses draw from the boss generator and every other unit from the unit loot
            // generator.
            var gen = u.is_boss ? G.self.boss_loot_generator : G.self.unit_loot_generator;
            for( int i=0; i<proto.loot_gen.Count; i++ )
            {
                var ldata = proto.loot_gen[i];
                // Leveled per entry from u.proto.level through the chosen generator's AdjustLevel.
                uint proto_loot_lvl = gen.AdjustLevel( u.proto.level );
                var lreward = gen.GetForLevel( proto_loot_lvl ).DeepClone();
                lreward.p = ldata.p;
                lreward.p_max = ldata.p_max;
                u.loot.Add( lreward, proto_loot_lvl );
            }
        }

        /// <summary>
        /// Chooses where to spawn: a configured zone name takes precedence over conf.path. An
        /// object with a SpawnZone spawns at a random point in it; other objects become a fixed
        /// spot only when a proto or friend party is set; with no path at all, the agent's own
        /// transform is the spot.
        /// </summary>
        public override void init(object agent)
        {
            string path = string.Empty;
            if( conf.zone != EnumSpawnZone.none )
            {
                path = conf.zone.ToString();
            }
            else if( conf.path.Length > 0 )
            {
                path = conf.path;
            }
            if( path.Length > 0 )
            {
                var go = ScriptUtils.ResolvePath(path);
                var zone = go.GetComponent<SpawnZone>();
                if( zone != null )
                {
                    this.spawn_mode = SpawnMode.ZONE;
                    this.spawn_spot = go.transform;
                }
                else if( conf.party == EnumParty.FRIEND || conf.proto_id != 0 || conf.proto_str.Length > 0 )
                {
                    this.spawn_spot = go.transform;
                    this.spawn_mode = SpawnMode.AT_POS;
                }
            }
            else
            {
                this.spawn_mode = SpawnMode.AT_POS;
                this.spawn_spot = agent.AsComponent<Transform>();
            }
            // Random.value lies in 0..1, so rand_delay 2 and a draw of 0.25 give 0.5 s; rand_delay
            // 0 spawns on the first tick.
            this.spawn_delay = UnityEngine.Random.value * conf.rand_delay;
        }
        public override void deinit(object agent)
        {
            this.spawn_spot = null;
        }
        public override BHS execute(object agent)
        {
            // Counts the delay down by frame time and spawns on the first tick at which it is no
            // longer positive, then succeeds.
            if( this.spawn_delay > 0f )
            {
                this.spawn_delay -= Time.deltaTime;
                return BHS.RUNNING;
            }
            this.Spawn( this.spawn_spot, this.spawn_mode, agent );
            return BHS.SUCCESS;
        }
        public override string inspect(object agent)
        {
            // Reports only conf.path and the tag; a spot chosen through conf.zone does not appear
            // here.
            return "(path:"+conf.path+", tag:"+conf.tag+")";
        }

        /// <summary>
        /// ZONE picks a random point inside a SpawnZone; AT_POS uses a transform's rotation and a
        /// position placed relative to it.
        /// </summary>
        private enum SpawnMode
        {
            ZONE,
            AT_POS
        }
    }
}
namespace game
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Picks a random spawn zone present under the active arena and stores it in the agent's Memory
    /// during init, using the on-screen zone enum when on_screen is positive.
    /// </summary>
    public class Node_Script_PickRandomSpawnZone : ScriptNode<Script_PickRandomSpawnZone>
    {
        public Node_Script_PickRandomSpawnZone() {}

        public override void init(object agent)
        {
            if( conf.on_screen > 0 )
            {
                // Pickupers are created lazily and held in static fields, so all nodes of this
                // type share one per enum type.
                if( on_screen_pickuper == null ) on_screen_pickuper = new SpawnZonePickuper<EnumSpawnZoneOnScreen>();
                on_screen_pickuper.findSuitable( agent, conf.as_string != 0, conf.var );
            }
            else
            {
                if( regular_pickuper == null ) regular_pickuper = new SpawnZonePickuper<EnumSpawnZone>();
                regular_pickuper.findSuitable( agent, conf.as_string != 0, conf.var );
            }
        }
        private static SpawnZonePickuper<EnumSpawnZone> regular_pickuper = null;
        private static SpawnZonePickuper<EnumSpawnZoneOnScreen> on_screen_pickuper = null;
    }
    /// <summary>
    /// Finds which values of the enum T exist, by name, as child objects of the active arena, and
    /// stores one of them chosen at random.
    /// </summary>
    public class SpawnZonePickuper<T> where T : struct, IConvertible
    {
        /// <summary>
        /// Statics of a generic class exist once per closed type, so
        /// SpawnZonePickuper&lt;EnumSpawnZone&gt; and
        /// SpawnZonePickuper&lt;EnumSpawnZoneOnScreen&gt; keep separate lists and value arrays.
        /// </summary>
        private static List<T> suitable;
        private static T[] vals;

        public SpawnZonePickuper() {}

        public void findSuitable( object agent, bool as_string, ConfVarName var_name )
        {
            // The enum values are read once and cached; the suitable list is reused and cleared on
            // each call, so results from an earlier call never carry over.
            if( vals == null ) vals = (T[])Enum.GetValues( typeof(T) );
            if( suitable == null ) suitable = new List<T>();
            else suitable.Clear();
            var arena = G.self.curr_loc.active_arena;
            var arena_go = arena.transform.gameObject;
            for( int i=0; i<vals.Length; i++ )
            {
                string tag = vals[i].ToString();
                // A value is suitable when a child named exactly like it exists under the arena;
                // if two names are found, the list holds two entries and the index below is 0 or
                // 1.
                var zone = arena_go.FindChild(tag);
                if( zone != null ) suitable.Add(vals[i]);
            }
            if( suitable.Count == 0 )
            {
                Error.Verify( false, "No zone to select from" );
            }
            var dungeon = WorldNavigator.CurrentDungeon() as TreasureSearchDungeon;
            // Inside a treasure-search dungeon its own RandomRange is used, so the pick follows
            // the dungeon's random sequence; otherwise Unity's integer Range, whose upper bound is
            // exclusive, gives an index from 0 to Count - 1.
            int rand_index = dungeon != null ? dungeon.RandomRange(0, suitable.Count) : UnityEngine.Random.Range(0, suitable.Count);
            // as_string stores the enum name; otherwise its integer value is stored.
            if( as_string )
            {
                agent.AsComponent<Memory>().Set(var_name, suitable[rand_index].ToString());
            }
            else
            {
                int wz = suitable[rand_index].ToInt32(null); // pass null as IFormatProvider ref, compatible with net 4.0
                agent.AsComponent<Memory>().Set(var_name, wz);
            }
        }
    }
}
