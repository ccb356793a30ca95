/*
 * Keeps a unit's stat modifiers, moves and turns physics bodies, holds pathfinding paths, builds
 * the A* grid graph from a Rotorz tile system, marks units' footprints on that graph, runs a
 * reusable seeker, schedules local notifications, and times coroutines. Modifiers pushes each
 * accepted modifier's value into a CombatUnit, Abilities or XP component and pulls it back out
 * when the modifier is removed or its time runs out. RotorzGraph.Init has to build the grid graph
 * before NavGridOccupation's graph updates can change anything in it. Notify queues job
 * notifications in memory and only schedules them with the platform when SetupAll runs.
 * CoroutineTimer registers every coroutine it wraps with the single ObjectTimer component, which
 * steps each timing once per physics frame.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using Pathfinding;
using Rotorz.Tile;

namespace game {

    /// <summary>
    /// Each entry in the active list has already been applied forward to the owning object's stats,
    /// and every removal path applies it backward before dropping it, so stats always match the
    /// list.
    /// </summary>
    public class Modifiers : MonoBehaviour, IReleasable, IReusable {

        public delegate void OnModifierExpired(ConfModifier conf);
        /// <summary>
        /// Called with the modifier's config just before a timed modifier is reversed in Update;
        /// manual removals don't raise it.
        /// </summary>
        public OnModifierExpired onExpired;

        /// <summary>
        /// Order matters only for Remove(ConfModifier), which scans from the end and so removes the
        /// most recently added match first.
        /// </summary>
        List<ActiveModifier> active = new List<ActiveModifier>();

        public Modifiers() {
        }

        /// <summary>
        /// Clears the list without applying anything backward, so any stat changes still in the
        /// target components stay as they are.
        /// </summary>
        public void Purge() {
            active.Clear();
            onExpired = null;
        }
        
        public void OnRelease() {
            Purge();
        }
        
        /// <summary>
        /// Returns true when there is no Unit or no weapon, so weapon-specific modifiers do apply
        /// to objects without one.
        /// </summary>
        bool WeaponCategoryMatch( EnumEquipmentCategory cat ) {
            Unit u = gameObject.GetComponent<Unit>();
            if ( u == null ) return true;
            ProtoWeapon w = u.GetWeapon();
            if ( w == null )
                return true; // like monster..
            if ( w.categories.Contains( cat ) )
                return true;
            return false;
        }
        
        /// <summary>
        /// The six weapon-damage types pass only when the equipped weapon has the matching
        /// category; every other modifier type always passes.
        /// </summary>
        bool CanApply( ActiveModifier m ) {
            
            if ( m.conf.type == EnumModifier.DAMAGE_AXE ||
                m.conf.type == EnumModifier.DAMAGE_AXE_INRPC ) {
                return WeaponCategoryMatch( EnumEquipmentCategory.WEAPON_AXE );
                
            } else if ( m.conf.type == EnumModifier.DAMAGE_KATAR ||
                m.conf.type == EnumModifier.DAMAGE_KATAR_INRPC ) {
                return WeaponCategoryMatch( EnumEquipmentCategory.WEAPON_SWORD );
                
            } else if ( m.conf.type == EnumModifier.DAMAGE_MACE ||
                m.conf.type == EnumModifier.DAMAGE_MACE_INRPC ) {
                return WeaponCategoryMatch( EnumEquipmentCategory.WEAPON_MACE );
            }
            return true;
        }
        
        /// <summary>
        /// A modifier that fails CanApply is dropped without a trace: it is not stored, so a later
        /// Remove for it returns false.
        /// </summary>
        public void Add( ActiveModifier m ) {
            if ( ! CanApply( m ) )
                return;
            Apply( gameObject, m.conf, ModVarApplyDirection.FORWARD );
            active.Add( m );
        }
        
        /// <summary>
        /// The lifetime is copied from the config; a ttl_sec of 0 or less makes the modifier
        /// permanent, because Update only counts down positive values.
        /// </summary>
        public void Add( ConfModifier c, int tag = 0 ) {
            ActiveModifier m = new ActiveModifier();
            m.conf = c;
            m.tag = tag;
            m.ttl_sec = c.ttl_sec;
            Add( m );
        }

        /// <summary>
        /// The same tag goes on every modifier in the batch, so RemoveTagged can later take the
        /// whole group off together.
        /// </summary>
        public void Add( HList<ConfModifier> mods, int tag = 0 ) {
            for ( int i = 0; i < mods.Count; ++i )
                Add( mods[i], tag );
        }

        public void Add( List<ConfModifier> mods, int tag = 0 ) {
            for ( int i = 0; i < mods.Count; ++i )
                Add( mods[i], tag );
        }

        /// <summary>
        /// Tries every entry even after one fails and returns false if any of them had no match.
        /// </summary>
        public bool Remove( List<ConfModifier> mods ) {
            bool allRemoved = true;
            for ( int i = 0; i < mods.Count; ++i ) {
                if ( ! Remove( mods[i] ) )
                    allRemoved = false;
            }
            return allRemoved;
        }

        /// <summary>
        /// Entries are matched by type, value and lifetime rather than by identity, each within
        /// 0.01, so a config with equal numbers removes a modifier added from a different config
        /// object. Only one entry is removed per call, even when several match.
        /// </summary>
        public bool Remove( ConfModifier c ) {
            int i = active.Count;
            while ( i-- > 0 ) {
                ActiveModifier m = active[i];
                // The 0.01 tolerance absorbs float rounding; for example, values 1.5 and 1.505 are
                // treated as equal.
                float diff_like_value = Mathf.Abs(m.conf.value - c.value);
                float diff_like_ttl_sec = Mathf.Abs(((float) m.conf.ttl_sec) - ((float) c.ttl_sec));
                if (m.conf.type == c.type && diff_like_value <= .01f && diff_like_ttl_sec <= .01f) {
                    RemoveAt( i );
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks backward so RemoveAt's shifting of later elements doesn't skip entries.
        /// </summary>
        public void RemoveTagged( int tag ) {
            int i = active.Count;
            while ( i-- > 0 ) {
                if ( active[i].tag == tag )
                    RemoveAt( i );
            }
        }

        /// <summary>
        /// Reverses every modifier one by one, unlike Purge, which only forgets them.
        /// </summary>
        public void RemoveAll() {
            int i = active.Count;
            while ( i-- > 0 )
                RemoveAt( i );
        }

        /// <summary>
        /// Reverses the stat change before dropping the entry; this is the only place entries leave
        /// the list apart from Purge.
        /// </summary>
        void RemoveAt( int idx ) {
            ActiveModifier m = active[idx];
            Apply( gameObject, m.conf, ModVarApplyDirection.BACKWARD );
            active.RemoveAt( idx );
        }

        /// <summary>
        /// Counts down from the end so an expiring entry can be removed in the middle of the loop.
        /// </summary>
        void Update() {
            int i = active.Count;
            while ( i-- > 0 ) {
                ActiveModifier m = active[i];
                // Entries at or below zero are permanent and are skipped. For example, with
                // ttl_sec of 0.5 and a 0.02 s frame, the entry expires after 25 frames.
                if ( m.ttl_sec > 0.0f ) {
                    m.ttl_sec -= Time.deltaTime;
                    if ( m.ttl_sec <= 0.0f ) {
                        if ( onExpired != null )
                            onExpired( m.conf );
                        RemoveAt( i );
                    }
                    else {
                        // Writes the decremented entry back into the list so the countdown carries
                        // over to the next frame.
                        active[ i ] = m;
                    }
                }
            }
        }

        /// <summary>
        /// Maps each modifier type to one stat accumulator and passes the value, the direction and
        /// the persistent flag. The same code path serves both adding and removing, so the backward
        /// call exactly cancels the forward one. Types that aren't listed fall through with no
        /// effect.
        /// </summary>
        public static void Apply( GameObject o, ConfModifier mod, ModVarApplyDirection dir ) {
            // Only the value 1 counts as persistent; any other number is treated as
            // non-persistent.
            bool persistent = mod.persistent == 1;
            if ( mod.type == EnumModifier.HP_BONUS ) {
                o.GetComponent<CombatUnit>().hp_bonus.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.HP_MULT ) {
                o.GetComponent<CombatUnit>().hp_tweak.Apply( mod.value, dir, persistent );


            } else if ( mod.type == EnumModifier.ATTACK_BONUS || mod.type == EnumModifier.DAMAGE_AXE ||
                        mod.type == EnumModifier.DAMAGE_KATAR || mod.type == EnumModifier.DAMAGE_MACE ) {
                o.GetComponent<CombatUnit>().attack_bonus.Apply( mod.value, dir, persistent );
            }
            else if ( mod.type == EnumModifier.ATTACK_MULT || mod.type == EnumModifier.DAMAGE_AXE_INRPC ||
                        mod.type == EnumModifier.DAMAGE_KATAR_INRPC || mod.type == EnumModifier.DAMAGE_MACE_INRPC ) {
                o.GetComponent<CombatUnit>().attack_tweak.Apply( mod.value, dir, persistent );
            }
            else if ( mod.type == EnumModifier.APS_MULT ) {
                o.GetComponent<CombatUnit>().aps_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.DEFENSE_BONUS ) {
                // Defense bonus is rounded up before use, so 2.3 is applied as 3. The same
                // rounding on removal keeps the two directions symmetric.
                o.GetComponent<CombatUnit>().defense_bonus.Apply(Mathf.Ceil(mod.value), dir, persistent);

            } else if ( mod.type == EnumModifier.DEFENSE_MULT ) {
                o.GetComponent<CombatUnit>().defense_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.DAMAGE_REDUCTION_BONUS ) {
                o.GetComponent<CombatUnit>().damage_reduction_bonus.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.EVASION_BONUS ) {
                o.GetComponent<CombatUnit>().evasion_bonus.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.EVASION_MULT ) {
                o.GetComponent<CombatUnit>().evasion_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.DODGE_BONUS ) {
                o.GetComponent<CombatUnit>().dodge_melee_chance.Apply( mod.value, dir, persistent );
                o.GetComponent<CombatUnit>().dodge_ranged_chance.Apply(mod.value, dir, persistent);

            } else if ( mod.type == EnumModifier.DODGE_BONUS_MELEE ) {
                o.GetComponent<CombatUnit>().dodge_melee_chance.Apply(mod.value, dir, persistent);
            
            } else if ( mod.type == EnumModifier.DODGE_BONUS_RANGED ) {
                o.GetComponent<CombatUnit>().dodge_ranged_chance.Apply(mod.value, dir, persistent);
            
            } else if ( mod.type == EnumModifier.CRIT_CHANCE_BONUS ) {
                o.GetComponent<CombatUnit>().crit_chance.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.CRIT_DMG_MULT ) {
                o.GetComponent<CombatUnit>().crit_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.CRIT_RECEIVE_CHANCE_BONUS ) {
                o.GetComponent<CombatUnit>().crit_receive_chance.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.CRIT_RECEIVE_DMG_MULT ) {
                o.GetComponent<CombatUnit>().crit_receive_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.DAMAGE_RECEIVE_DMG_MULT ) {
                o.GetComponent<CombatUnit>().damage_receive_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.MOVE_SPEED_MULT ) {
                o.GetComponent<CombatUnit>().move_speed_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.EFFECT_RESIST_BONUS ) {
                o.GetComponent<CombatUnit>().effect_resistance_bonus.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.EFFECT_RESIST_MULT ) {
                o.GetComponent<CombatUnit>().effect_resistance_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.COOLDN_REDUCT_MULT ) {
                o.GetComponent<Abilities>().cooldown_reduction.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.MISS_CHANCE_BONUS ) {
                o.GetComponent<CombatUnit>().miss_chance.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.XP_BONUS ) {
                o.GetComponent<XP>().bonus.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.XP_MULT ) {
                o.GetComponent<XP>().tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.GOLD_MULT ) {
                // The no-op branches that follow leave these types to be handled by other code
                // that reads the modifier list.
                o.GetComponent<CombatUnit>().gold_tweak.Apply( mod.value, dir, persistent );

            } else if ( mod.type == EnumModifier.WALK_FRIENDLY ) {
                // do nothing
            } else if ( mod.type == EnumModifier.POSTPROCESS || 
                mod.type == EnumModifier.ENERGY || mod.type == EnumModifier.FATIGUE ) {
                // do nothing
            }
        }
        
        /// <summary>
        /// Applies the list in order with no CanApply filtering and without recording the modifiers
        /// anywhere.
        /// </summary>
        public static void Apply( GameObject o, List<ConfModifier> mods, ModVarApplyDirection dir ) {            
            for ( int i = 0; i < mods.Count; ++i )
                Apply( o, mods[i], dir );
        }
    }

    /// <summary>
    /// Shared inputs that controlling code writes and motor subclasses read each physics step.
    /// </summary>
    public class MovementMotor : MonoBehaviour {

        /// <summary>
        /// Direction of the character.
        /// </summary>
        public Vector3 movementDirection;

        /// <summary>
        /// The world position the bot is trying to reach.
        /// </summary>
        public Vector3 movementTarget;

        public Vector3 facingDirection;

    }

    /// <summary>
    /// Drives a Rigidbody toward the requested velocity with forces, and steers it by setting
    /// angular velocity around the world up axis.
    /// </summary>
    public class FreeMovementMotor : MovementMotor {

        /// <summary>
        /// walkingSpeed scales the unit-length direction into the target speed; walkingSnappyness
        /// sets how hard the velocity error is corrected; turningSmoothing scales the turning rate.
        /// </summary>
        public float walkingSpeed = 5.0f;
        public float walkingSnappyness = 50.0f;
        public float turningSmoothing = 0.15f;

        /// <summary>
        /// A zero movement direction stops the body at once instead of letting it slow down.
        /// </summary>
        public void FixedUpdate() {

            // calculate desired velocity here
            if ( movementDirection == Vector3.zero ) 
                rigidbody.velocity = Vector3.zero;
            else {
                // For example, direction (1,0,0) at speed 5 with current velocity (2,0,0) gives an
                // error of (3,0,0), which becomes an acceleration of 150 with snappyness 50.
                Vector3 desiredVelocity = movementDirection * walkingSpeed;

                // calc velocity from the difference of what we have and what we should have
                Vector3 v = (desiredVelocity - rigidbody.velocity);
                
                // it makes no sense to modify Y so reset it
                if (rigidbody.useGravity)
                    v.y = 0.0f;

                // apply the velocity modfication
                rigidbody.AddForce( v * walkingSnappyness, ForceMode.Acceleration );
            }

            // adjust facing direction
            Vector3 dir = this.facingDirection;
            // When no facing direction is set, the body turns toward where it is moving.
            if ( dir == Vector3.zero ) dir = this.movementDirection;
            
            if ( dir == Vector3.zero ) rigidbody.angularVelocity = Vector3.zero;
            else {
                // The signed angle between the current forward vector and the target direction,
                // scaled by turningSmoothing, becomes the spin rate, so larger misalignment turns
                // the body faster.
                float angle = MathUtils.AngleAroundAxis( transform.forward, dir, Vector3.up );
                rigidbody.angularVelocity = Vector3.up * angle * turningSmoothing;
            }
        }

    }

    /// <summary>
    /// Wraps an A* path with a claim, so the pathfinding pool doesn't recycle it while it is held,
    /// and with a cursor for the current waypoint.
    /// </summary>
    public class NavPath {
        public Pathfinding.Path path;
        /// <summary>
        /// -1 means no path is held; Set resets it to 0, the first waypoint.
        /// </summary>
        public int pathIndex = -1;
        
        public List<Vector3> vectorPath { get { return this.path.vectorPath; } }
        
        public int Length {
            get { return this.path.vectorPath.Count; }
        }
        
        public Vector3 this[int idx]
        {
            get { return this.path.vectorPath[idx]; }
            set { this.path.vectorPath[idx] = value; }
        }
        
        /// <summary>
        /// The previous path is released before the new one is claimed, so each NavPath holds at
        /// most one claim.
        /// </summary>
        public void Set( Pathfinding.Path p ) {
            Release();
            path = p;
            // Claims under this object, so Release must be called with the same object, which
            // Release does.
            path.Claim( this );
            pathIndex = 0;
        }
        
        /// <summary>
        /// Safe to call repeatedly: the second call finds path null and only resets the cursor.
        /// </summary>
        public void Release() {
            if ( this.path != null ) {
                this.path.Release( this );
                this.path = null;
            }
            this.pathIndex = -1;
        }

        public bool Empty() {
            return path == null;
        }

        /// <summary>
        /// A path that is still being computed counts as valid here; use IsReturned to know the
        /// result is ready.
        /// </summary>
        public bool IsValid() {
            return ! Empty() && !path.error;
        }
        
        public bool IsReturned() {
            return !Empty() && path.GetState() == PathState.Returned;
        }
        /// <summary>
        /// Reports Error when nothing is held, so callers can test a single state instead of
        /// checking for null first.
        /// </summary>
        public PathState GetState() {
            if ( path == null )
                return PathState.Error;
            return path.GetState();
        }
        
    }

    /// <summary>
    /// Builds a single A* grid graph whose cells line up one to one with the tile system's cells,
    /// taking walkability and tags from the painted tiles.
    /// </summary>
    public static class RotorzGraph {

        /// <summary>
        /// Node arrays are kept across Init calls and reused for any graph with the same cell
        /// count, which avoids reallocating on map reloads of equal size.
        /// </summary>
        static List<GridNode[]> node_cache = new List<GridNode[]>();
        
        /// <summary>
        /// The cache is keyed only by array length, so a 10×8 map and an 8×10 map share one array.
        /// </summary>
        static void MakeNodes( GridGraph gg, int graphIndex ) {
            int length = gg.width * gg.depth;
            GridNode[] nodes = null; 
            // try to reuse
            for ( int i = 0; i < node_cache.Count; ++i ) {
                // Reused nodes keep their old fields; Init's reset loop overwrites the ones that
                // matter right after this call.
                if ( node_cache[i].Length == length ) {
                    nodes = node_cache[i];
                    break;
                }
            }
            // allocate new nodes
            if ( nodes == null ) {
                nodes = new GridNode[length];
                for ( int i = 0; i < nodes.Length; ++i ) {
                    nodes[i] = new GridNode( gg.active );
                    nodes[i].GraphIndex = (uint) graphIndex;
                }
                node_cache.Add( nodes );
            }            
            gg.nodes = nodes; // replace nodes in graph
        }

        /// <summary>
        /// Uses the only existing graph or creates one when there are none.
        /// </summary>
        public static void Init( AstarPath astar, TileSystem ts ) {
            GridGraph gg = null;
            // For example, with cell size 1, 10 columns, 8 rows and the tile system at the origin,
            // the center comes out at (5, 0, -4) and then moves to z = -5.
            if ( astar.astarData.graphs.Length == 0 ) {
                gg = astar.astarData.CreateGraph( typeof( GridGraph ) ) as GridGraph;
                astar.astarData.AddGraph( gg );
            }
            else if ( astar.astarData.graphs.Length == 1 ) {
                gg = astar.astarData.graphs[ 0 ] as GridGraph;
            }
            
            gg.width = ts.ColumnCount;
            gg.depth = ts.RowCount;
            gg.size = new Vector2( ts.CellSize.x, ts.CellSize.z );
            // The tile rows extend along negative z from the tile system's position, so half the
            // grid's depth is subtracted.
            gg.center = ts.transform.position + new Vector3(
                ts.CellSize.x * ts.ColumnCount * 0.5f, 0, -ts.CellSize.z * ts.RowCount * 0.5f );
            // The extra one-cell shift lines node centers up with tile cells; removing it offsets
            // every node by one row.
            gg.center.z -= ts.CellSize.z; // shift it so that tile grid matches pathfinding grid
            gg.UpdateSizeFromWidthDepth();
            gg.GenerateMatrix();
            gg.SetUpOffsetsAndCosts();
            
            // setup nodes
            int graphIndex = astar.astarData.GetGraphIndex( gg );
            GridNode.SetGridGraph( graphIndex, gg );
            MakeNodes( gg, graphIndex );
            
            // initialize nodes
            if ( gg.collision == null ) {
                gg.collision = new GraphCollision();
            }
            gg.collision.Initialize( gg.matrix, gg.nodeSize );
            
            // Every node is reset to unwalkable and untagged first, so cells without tiles stay
            // blocked.
            for ( int i = 0; i < gg.nodes.Length; i++ ) {
                GridNode node = gg.nodes[i];

                node.NodeInGridIndex = i;

                node.position = gg.GetNodePosition( i, 0 );

                node.Penalty = 1; // setup penalty
                // Walkability must be set before connections are calculated, because connections
                // are built only between walkable neighbours.
                node.Walkable = false; // must be non walkable by default
                node.WalkableErosion = true;
                node.ResetConnectionsInternal();
                node.Tag = 0; // untagged
            }

            // setup walkable nodes from Rotorz grid
            for ( int z = 0; z < gg.depth; z++ ) {
                // Graph z counts opposite to tile rows: with depth 8, z = 0 reads row 8 and z = 7
                // reads row 1.
                for ( int x = 0; x < gg.width; x++ ) {
                    TileData td = ts.GetTileOrNull( gg.depth - z, x );
                    if ( td != null && !td.Empty ) {
                        int index = z * gg.width + x;
                        GridNode node = gg.nodes[index];
                        node.Walkable = true;
                        // The brush category becomes the node tag, which lets a seeker's
                        // traversable tags and tag penalties treat tile categories differently.
                        node.Tag = (uint) td.brush.category;
                    }
                }
            }
            
            // setup neighbour connections
            for ( int z = 0; z < gg.depth; z++ ) {
                // Connections need their own pass after all walkability is known; doing this in
                // the loop above would miss neighbours that aren't processed yet.
                for ( int x = 0; x < gg.width; x++ ) {
                    TileData td = ts.GetTileOrNull( gg.depth - z, x );
                    if ( td != null && !td.Empty ) {
                        int index = z * gg.width + x;
                        GridNode node = gg.nodes[index];
                        // Only tiled cells get connections; empty cells keep the empty connection
                        // set from the reset loop.
                        gg.CalculateConnections( gg.nodes, x, z, node );
                    }
                }
            }
        
            // Erosion runs after connections so it works on the finished walkable set, and flood
            // fill afterward recomputes the connected areas that path requests depend on.
            gg.ErodeWalkableArea();
            astar.FloodFill();
        }

    }


    /// <summary>
    /// Marks the area under an entity on the active A* graph, either by adding a large penalty or
    /// by making it unwalkable, and moves that mark as the entity moves. The previous bounds are
    /// remembered so the exact same region can be unmarked.
    /// </summary>
    public class NavGridOccupation : EntityComponent, IReleasable, IReusable {

        /// <summary>
        /// When false, both UpdateGUO and RemoveGUO do nothing, including the cleanup on release.
        /// </summary>
        public bool auto_update = true;
        /// <summary>
        /// The center must move at least this far before the mark is moved; the comparison is on
        /// squared distance, so a threshold of 2 means a squared distance of 4.
        /// </summary>
        public float dist_threshold = 2f;
        /// <summary>
        /// Scales the collider or unit bounds; a size of 2 becomes 3 with 1.5.
        /// </summary>
        public float bounds_coeff = 1.5f;
        bool guo_set;
        Bounds guo_prev_bounds;

        public bool make_unwalkable;
        Unit u;

        /// <summary>
        /// The same amount is added in UpdateGUO and subtracted in RemoveGUO, so overlapping
        /// entities stack penalties and unmarking leaves the others intact.
        /// </summary>
        static readonly int GUO_PENALTY = 50000;

        /// <summary>
        /// Sets guo_set to false without undoing the graph change, so RemoveGUO (run by OnRelease)
        /// has to come first for the mark to be lifted.
        /// </summary>
        public void Purge() {
            auto_update = true;
            make_unwalkable = false;
            dist_threshold = 2f;
            bounds_coeff = 1.5f;
            guo_set = false;
            guo_prev_bounds = new Bounds();
            u = GetComponent<Unit>();
        }

        /// <summary>
        /// Lifts this entity's mark from the graph before the object goes back into reuse.
        /// </summary>
        public override void OnRelease () {
            RemoveGUO();
        }

        void Start() {
            u = GetComponent<Unit>();
        }

        /// <summary>
        /// A Unit's own bounds are preferred; the collider is used only when the object has no
        /// Unit.
        /// </summary>
        public Bounds GetBounds() {
            Bounds b;
            if ( u == null ) {
                b = collider.bounds;
            } else {
                b = u.GetBounds();
            }
            b.size *= bounds_coeff;
            return b;
        }

        public void Update() {
            UpdateGUO( false );
        }

        /// <summary>
        /// Called with force = false every frame; calling it directly forces a redraw even if the
        /// entity hasn't moved.
        /// </summary>
        public void UpdateGUO( bool force = true ) {
            if ( ! auto_update ) return;
            
            Bounds b = GetBounds();

            // Skips the update while the previous mark exists and the center has moved less than
            // the threshold, for example 1.5 units when the threshold is 2 (2.25 < 4).
            if ( ! force && guo_set )
                if ( ( guo_prev_bounds.center - b.center ).sqrMagnitude < ( dist_threshold*dist_threshold ) )
                    return;

            // The old mark is removed before the new one is added, so the penalty never stays
            // doubled where the old and new regions overlap.
            RemoveGUO();
            
            GraphUpdateObject guo = new GraphUpdateObject();
            guo.updatePhysics = false;
            guo.requiresFloodFill = false;
            // The unwalkable mode changes only walkability; the penalty mode leaves erosion alone
            // so tile-based erosion isn't recalculated.
            if ( make_unwalkable ) {
                guo.modifyWalkability = true;
                guo.setWalkability = false;
            }
            else {
                guo.updateErosion = false;
                guo.addPenalty = GUO_PENALTY;
            }
            guo.bounds = b;
            
            if ( AstarPath.active != null )
                AstarPath.active.UpdateGraphs( guo );
            // Marked as set even when no AstarPath is active, so RemoveGUO will later send the
            // matching undo.
            guo_set = true;
            guo_prev_bounds = b;
        }

        /// <summary>
        /// Sends the inverse of the last update over the stored bounds, not the current ones, so
        /// the region that was changed is the one that gets restored.
        /// </summary>
        public void RemoveGUO() {
            if ( !auto_update ) return;
            
            if ( ! guo_set ) return;
            
            GraphUpdateObject guo = new GraphUpdateObject();
            guo.updatePhysics = false;
            guo.requiresFloodFill = false;
            // Uses the remembered bounds because the entity may already have moved away.
            guo.bounds = guo_prev_bounds;
            if ( make_unwalkable ) {
                guo.modifyWalkability = true;
                guo.setWalkability = true;
            }
            else {
                guo.updateErosion = false;
                // A negative penalty cancels the amount added in UpdateGUO.
                guo.addPenalty = -GUO_PENALTY;
            }
            
            if ( AstarPath.active != null )
                AstarPath.active.UpdateGraphs( guo );
            guo_set = false;
        }
    }

    /// <summary>
    /// Same as Seeker, but reusable. Doesn't seek while canStartPath is false.
    /// </summary>
    public class ReusableSeeker : Seeker, IReleasable, IReusable {

        /// <summary>
        /// While this is false, StartPath returns a fresh path that is never sent to the
        /// pathfinder, so no callbacks fire for it.
        /// </summary>
        public bool canStartPath = true; // doesn't seek until this is set to true

        public ReusableSeeker() {}

        /// <summary>
        /// Resets the inherited seeker settings, gizmos, callbacks and cached results so a pooled
        /// instance starts from the same state each time.
        /// </summary>
        public void Purge() {
            gizmoColor = new Color( 0, 1, 0, 1 );
            drawGizmos = true;
            detailedGizmos = false;
            saveGetNearestHints = true; // better performance
            
            startEndModifier.addPoints = false;
            startEndModifier.exactStartPoint = StartEndModifier.Exactness.ClosestOnNode;
            startEndModifier.exactEndPoint = StartEndModifier.Exactness.ClosestOnNode;
            startEndModifier.useRaycasting = false;
            // A mask of -1 sets every bit, so all layers are included.
            startEndModifier.mask = -1;
            startEndModifier.useGraphRaycasting = false;

            // Setting both tag masks to -1 lets the seeker traverse all tags, including those
            // taken from tile brush categories.
            traversableTags.tagsChange = -1;
            traversableTags.tagsSet = -1;

            for ( int i = 0; i < tagPenalties.Length; ++i )
                tagPenalties[i] = 0;
            
            pathCallback = null;
            preProcessPath = null;
            postProcessOriginalPath = null;
            postProcessPath = null;
            
            if ( lastCompletedVectorPath != null )
                lastCompletedVectorPath.Clear();
            if ( lastCompletedNodePath != null )
                lastCompletedNodePath.Clear();
            path = null;
        }

        public Pathfinding.Path StartPath( Vector3 start, Vector3 end ) {
            // The constructed path has no callback and is not queued; callers get an object in its
            // initial state rather than null.
            return canStartPath ? base.StartPath( start, end ) : ABPath.Construct( start, end, null );
        }

        public void OnRelease () {
            // Runs the base seeker's teardown while the component itself is kept for reuse.
            base.OnDestroy(); // "The seeker can reuse some information"
        }

    }

    /// <summary>
    /// Local notifications management.
    /// 
    /// Each notification is shifted into the first session window it has not yet passed
    /// (NOTIFY_TIME_WINDOW_FOR_SEND, in minutes). If the resulting time falls outside
    /// the NOTIFY_HR_SINCE <-> NOTIFY_HR_TILL hours, it is moved to NOTIFY_HR_SINCE.
    /// </summary>
    public static class Notify {

        /// <summary>
        /// Pending notifications in memory; nothing reaches the platform until SetupAll schedules
        /// them.
        /// </summary>
        static List<DataNotification> notifications = new List<DataNotification>();
        
        static readonly int NOTIFY_HR_SINCE = 9;
        static readonly int NOTIFY_HR_TILL = 22;
        /// <summary>
        /// Offsets in minutes from now. A finish time is pushed out to the first window it falls
        /// before.
        /// </summary>
        static readonly int[] NOTIFY_TIME_WINDOW_FOR_SEND = { 30, 60, 150, 390, 750 };

        /// <summary>
        /// One slot per window plus one extra: index 5 is used when a finish falls after every
        /// window.
        /// </summary>
        static readonly VarName[] NOTIFY_STATS = {
            new VarName( "NOTIFY_STATS_SEND_1" ),
            new VarName( "NOTIFY_STATS_SEND_2" ),
            new VarName( "NOTIFY_STATS_SEND_3" ),
            new VarName( "NOTIFY_STATS_SEND_4" ),
            new VarName( "NOTIFY_STATS_SEND_5" ),
            new VarName( "NOTIFY_STATS_SEND_6" )
        };

        /// <summary>
        /// A return counts as caused by a notification if it lands within 5 minutes either side of
        /// a recorded send time.
        /// </summary>
        static readonly double NOTIFY_STATS_SEND_RANGE_MINUTES = 5;

        /// <summary>
        /// Compares the return time with each slot's recorded send time, reports each slot that
        /// matches, and then clears every slot so each send is counted once. If no slot matches,
        /// the return is reported as organic.
        /// </summary>
        public static void SendStats( double time_stamp ) {
            bool push = false;
            for ( int i = 0; i < NOTIFY_STATS.Length; ++i ) {
                // Slots are stored as time vectors; an unset slot reads as zero and is skipped.
                Vector3 time = (Vector3) G.self.pmemory.GetOr( NOTIFY_STATS[ i ], Vector3.zero );
                double stamp = time.ToStamp();
                if ( stamp > 0 ) {
                    // offset is small enough then move along
                    DateTime d1 = stamp.ToDate();
                    DateTime d2 = time_stamp.ToDate();
                    double diff = d2.Subtract( d1 ).TotalMinutes;
                    // For example, a slot at 12:00 with a return at 12:03 gives a difference of 3
                    // and reports notification 1 for slot 0.
                    if ( -NOTIFY_STATS_SEND_RANGE_MINUTES < diff && diff < NOTIFY_STATS_SEND_RANGE_MINUTES ) {
                        NStats.Event( string.Format( "/return/notification/{0}", i + 1 ), 1 );
                        push = true;
                    }
                }
                // Cleared whether or not it matched.
                G.self.pmemory.Set( NOTIFY_STATS[ i ], Vector3.zero );
            }
            // At most one organic event is sent per call, however many slots were empty.
            if ( ! push ) {
                NStats.Event( "/return/organic", 1 );
            }
        }

        /// <summary>
        /// Chooses localized text by job type and queues the notification for the job's finish
        /// time. The product's proto id together with the start stamp identifies it for a later
        /// RemoveLocal.
        /// </summary>
        public static void AddLocal( CraftJob job ) {

            string type = "";
            string msg = "";
            if ( job.type == EnumItemList.CRAFTING ) {
                type = L.T("Equipment upgrade complete!");
                msg = L.T( "'{0}' has been upgraded! Collect it from the Blacksmith", job.product.proto.name );
            } else if ( job.type == EnumItemList.ABILITY_UPGRADE ) {
                type = L.T("Ability upgrade complete!");
                msg = L.T( "'{0}' has leveled up! Collect it from the White Mage", job.product.proto.name );
            } else if ( job.type == EnumItemList.MANA_DRAIN ) {
                InventoryItem p = job.product;
                if ( p.proto is ProtoGem ) {
                    type = L.T("Gem extraction complete!");
                    msg = L.T("Collect resources from the Jeweler right now!");
                } else {
                    type = L.T("Mana extraction complete!");
                    msg = L.T("Collect resources from the Jeweler right now!");
                }
            } else if ( job.type == EnumItemList.MANA_UPGRADE ) {
                type = L.T("Jewelry level improved!");
                msg = L.T("Mana storage capacity increased.");
                // A mana upgrade delays the queued notifications whose payload is a ProtoManaJewel
                // by this job's duration.
                PostponeNotifications< ProtoManaJewel >( (uint) job.duration );
            } else {
                type = L.T( "'{0}' ready", job.product.proto.name );
                msg = L.T( "Grab it while it's hot!");
            }

            // custom port update - we're using plugin with iOS 8 issue, need to include title in message body
            if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
                // On iPhone the title is folded into the message body and the game name becomes
                // the title.
                msg = string.Format("{0}. {1}", type, msg);
                type = L.T("Guild Of Heroes");
            }

            // Only queued here; SetupAll must run before the notification is scheduled.
            AddLocal( type, msg, (uint) job.duration, 
                job.product.proto_id, job.start_stamp );
        }

        /// <summary>
        /// A product that is a potion means a brew; anything else is treated as a potion-making
        /// level upgrade.
        /// </summary>
        public static void AddLocal( RecipeJob job ) {
            ProtoItem product = job.item.proto;
            bool brewing = product is ProtoPotion; // else forging
            
            string type = brewing ? L.T("Potion brewing complete!") : L.T("Potion-Making level improved!");
            string msg = brewing ? L.T("Collect from the Healer while it's hot!") : L.T("Now you can craft better potions.");
            if ( ! brewing ) {
                // A level upgrade delays queued potion notifications by the upgrade time.
                PostponeNotifications< ProtoPotion >( job.proto.time );
            }

            // custom port update - we're using plugin with iOS 8 issue, need to include title in message body
            if ( Platform.IsiOS() ) {
                msg = string.Format("{0}. {1}", type, msg);
                type = L.T("Guild Of Heroes");
            }

            AddLocal( type, msg,
                job.proto.time, product.id,
                job.start_stamp );            
        }

        /// <summary>
        /// Payloads are looked up as config ids of the given type; only entries found under that
        /// type get the extra seconds.
        /// </summary>
        static void PostponeNotifications< JobProductType >( uint seconds ) where JobProductType : ConfBase {
            for ( int i = 0; i < notifications.Count; ++i ) {
                DataNotification n = notifications[ i ];
                if ( G.conf.Find< JobProductType >( n.payload ) != null )
                    n.duration += seconds;
            }
        }

        /// <summary>
        /// Schedules with the platform controller using a delay in seconds and returns the
        /// controller's id, which CancelLocalNotification needs later.
        /// </summary>
        public static int NewLocal( string title, string msg, int seconds ) {
            int id = UM_NotificationController.instance.ScheduleLocalNotification( // in seconds
                title, msg, seconds );
            return id;
        }

        /// <summary>
        /// Duplicate payload and stamp pairs are allowed, but Find and RemoveLocal only ever reach
        /// the first one.
        /// </summary>
        public static void AddLocal( string title, string msg, uint duration,
            uint proto_id, uint start_stamp ) {
            DataNotification n = new DataNotification();
            // Stays -1 until SetupAll schedules it, and is reset to -1 again by CancelAll.
            n.id = -1; // not yet registered in notifications api
            n.payload = proto_id;
            n.start_stamp = start_stamp;
            n.duration = duration;
            n.title = title;
            n.msg = msg;
            notifications.Add( n );
        }

        /// <summary>
        /// Drops entries whose finish (start plus duration) is already earlier than the given time;
        /// iterating backward keeps the indices valid while removing.
        /// </summary>
        public static void PurgeOld( double time_stamp ) {
            int k = notifications.Count;
            while ( k-- > 0 ) {
                DataNotification n = notifications[ k ];
                double time_finish = n.start_stamp + n.duration;
                if ( time_finish < time_stamp )
                    notifications.RemoveAt( k );
            }
        }

        /// <summary>
        /// Meant to follow CancelAll, because every queued entry is scheduled again here. Example:
        /// now 10:00 and a finish at 10:45 is 45 minutes away; window 30 gives -15, window 60 gives
        /// 15, so the send moves to 11:00, which is within hours.
        /// </summary>
        public static void SetupAll( double time_stamp ) {
            DateTime now = time_stamp.ToDate();
            PurgeOld( time_stamp );
            for ( int i = 0; i < notifications.Count; ++i ) {
                DataNotification n = notifications[ i ];
                double time_finish = n.start_stamp + n.duration;
                DateTime finish = time_finish.ToDate();

                // estimate window for job finish
                int wind = 0; // in time window [0]
                double diff = 0;
                // If no window is later than the finish, the loop ends with wind equal to 5 and
                // the finish time is left unchanged.
                for ( ; wind < NOTIFY_TIME_WINDOW_FOR_SEND.Length; ++wind ) {
                    // A positive difference means the finish falls before this window, and it is
                    // pushed out to exactly the window's offset from now.
                    diff = NOTIFY_TIME_WINDOW_FOR_SEND[ wind ] - finish.Subtract( now ).TotalMinutes;
                    if ( diff > 0 ) {
                        // this is in session window..
                        finish = finish.AddMinutes( diff );
                        time_finish = finish.ToStamp();
                        break;
                    }
                }
                
                // check if current window satisfies NOTIFY_HR_* criteria
                if ( finish.Hour >= NOTIFY_HR_TILL || finish.Hour < NOTIFY_HR_SINCE ) {
                    // Hour 22 or later moves the send to 09:00 the next day; earlier than 9 moves
                    // it to 09:00 on the same day. For example, 23:10 becomes 09:00 tomorrow and
                    // 07:30 becomes 09:00 today.
                    if ( finish.Hour >= NOTIFY_HR_TILL ) {
                        // move one day forward
                        finish = finish.AddDays( 1 );
                    }
                    // Minutes and seconds are dropped, so every moved notification fires exactly
                    // on the hour.
                    finish = new DateTime( finish.Year, finish.Month, finish.Day, 
                        NOTIFY_HR_SINCE, 0, 0 );
                    time_finish = finish.ToStamp();
                }

                // put window number there for stats usage
                G.self.pmemory.Set( NOTIFY_STATS[ wind ], time_finish.ToTimeVector() );

                // The delay is the adjusted finish minus the current time in seconds; each stats
                // slot keeps only the last notification assigned to its window.
                n.id = NewLocal( n.title, n.msg,
                    (int) ( time_finish - (uint) time_stamp ) );
            }
        }

        /// <summary>
        /// The entries stay queued with their ids reset, so SetupAll can schedule them again.
        /// </summary>
        public static void CancelAll() {
            // let's get rid of all dups first
            UM_NotificationController.instance.CancelAllLocalNotifications();
            for ( int i = 0; i < notifications.Count; ++i ) {
                DataNotification n = notifications[ i ];
                n.id = -1;
            }
        }

        /// <summary>
        /// Replaces the queue with the saved entries; their ids are restored as saved and are not
        /// checked against the platform.
        /// </summary>
        public static void Load( List<DataNotification> data ) {
            notifications.Clear();
            notifications.AddRange( data );
        }

        /// <summary>
        /// Fills the caller's list with the same entries the queue holds.
        /// </summary>
        public static void Save( ref List<DataNotification> data ) {
            data.Clear();
            data.AddRange( notifications );
        }

        public static void RemoveLocal( CraftJob job ) {
            RemoveLocal( job.product.proto_id, job.start_stamp );
        }

        public static void RemoveLocal( RecipeJob job ) {
            RemoveLocal( job.item.proto.id, job.start_stamp );
        }

        /// <summary>
        /// Cancels by the stored id and removes the first entry matching the proto id and start
        /// stamp; does nothing when none matches.
        /// </summary>
        static void RemoveLocal( uint proto_id, uint start_stamp ) {
            DataNotification n = Find( proto_id, start_stamp );
            if ( n == null ) return;
            UM_NotificationController.instance.CancelLocalNotification( n.id );
            // Remove takes out the same instance Find returned.
            notifications.Remove( n ); // assume exists
        }

        static DataNotification Find( uint payload, uint start_stamp ) {
            for ( int i = 0; i < notifications.Count; ++i ) {
                DataNotification n = notifications[ i ];
                if ( n.payload == payload && n.start_stamp == start_stamp )
                    return n;
            }
            return null;
        }

    }

    /// <summary>
    /// A single component that advances named countdowns in physics time; timings are looked up by
    /// reference equality of the object passed in.
    /// </summary>
    public class ObjectTimer : MonoBehaviour {
        public class Timing {
            public System.Action OnTimeLimitReached;

            /// <summary>
            /// The callback is added to this timing's own delegate, which starts empty, so each
            /// timing holds exactly the one callback passed in.
            /// </summary>
            public Timing(object what, float time_limit, System.Action on_limit_reached) {
                this.entity         = what;
                this.time_limit     = time_limit;
                OnTimeLimitReached += on_limit_reached;
            }

            public float time_limit { get; private set; }
            public float time_passed { get; private set; }
            public object entity { get; private set; }

            public bool Reached() {
                return this.time_passed >= this.time_limit;
            }

            /// <summary>
            /// Fires the callback only on the step that crosses the limit. With a limit of 2 and a
            /// 0.02 s step, it fires on the 100th step. With a limit of 0 or less, Reached is
            /// already true before the first step, so the callback is not invoked. Time keeps
            /// accumulating after the limit is reached.
            /// </summary>
            public void Step(float delta) {
                bool was_reached = this.Reached();
                this.time_passed += delta;
                // Checking was_reached first keeps the callback from firing again on later steps.
                if ( ! was_reached && this.Reached() && OnTimeLimitReached != null)
                    this.OnTimeLimitReached.Invoke();
            }
        }

        /// <summary>
        /// Created lazily on the game root object the first time Get is called.
        /// </summary>
        private static ObjectTimer instance;
        private List<ObjectTimer.Timing> timings = new List<ObjectTimer.Timing>();

        /// <summary>
        /// AddComponentOnce reuses an existing component, so repeated calls after a reset still
        /// return one instance.
        /// </summary>
        public static ObjectTimer Get() {
            if ( instance == null )
                instance = G.self.gameObject.AddComponentOnce<ObjectTimer>();
            return instance;
        }

        public void Add(object what, float time_limit, System.Action on_limit_reached) {
            timings.Add(new ObjectTimer.Timing(what, time_limit, on_limit_reached));
        }

        /// <summary>
        /// Removes every timing registered for the object, not just the first.
        /// </summary>
        public void Remove(object what) {
            for (int i = timings.Count - 1; i >= 0; i--) {
                var timing = timings[i];
                if (what == timing.entity)
                    timings.RemoveAt(i);
            }
        }

        /// <summary>
        /// Searches from the end, so with duplicate registrations the newest one answers; an
        /// unknown object returns false.
        /// </summary>
        public bool LimitReached(object what) {
            for (int i = timings.Count - 1; i >= 0; i--) {
                var timing = timings[i];
                if (what == timing.entity)
                    return timing.Reached();
            }
            return false;
        }

        /// <summary>
        /// Timings run on fixedDeltaTime, so limits are measured in physics time and pause when the
        /// physics time scale is zero.
        /// </summary>
        void FixedUpdate() {
            for (int i = 0; i < timings.Count; i++)
                timings[i].Step(Time.fixedDeltaTime);
        }
    }

    /// <summary>
    /// Runs a coroutine on ObjectTimer and reports whether it took longer than the limit; the
    /// coroutine itself is never stopped.
    /// </summary>
    public class CoroutineTimer {
        public float time_limit { get; private set; }

        public System.Action OnTimeLimitReached;
        public System.Action<bool> OnInvocationComplete;

        ObjectTimer t;

        /// <summary>
        /// Fetches the shared ObjectTimer up front, which creates it if needed, so the timer can be
        /// built before any coroutine runs.
        /// </summary>
        public CoroutineTimer( float time_limit ) {
            this.t = ObjectTimer.Get();
            this.time_limit = time_limit;
        }

        /// <summary>
        /// The coroutine object itself is the timing key, so wrapping the same enumerator twice at
        /// once would share one key.
        /// </summary>
        public IEnumerator Invoke( IEnumerator coroutine ) {
            // The current value of OnTimeLimitReached is captured here; handlers assigned after
            // Invoke starts won't be called for this run.
            t.Add( coroutine, time_limit, OnTimeLimitReached );
            // Runs on the ObjectTimer's MonoBehaviour, so the coroutine keeps running even if the
            // caller's object is disabled.
            yield return t.StartCoroutine( coroutine );
            // Receives true when the run lasted at least the limit, read before the timing is
            // removed.
            if ( OnInvocationComplete != null )
                OnInvocationComplete( t.LimitReached( coroutine ) );
            t.Remove( coroutine );
            yield break;
        }

        /// <summary>
        /// Starts the wrapped run without the caller having to yield; results come only through the
        /// two callbacks.
        /// </summary>
        public void InvokeAndForget( IEnumerator coroutine ) {
            t.StartCoroutine( Invoke( coroutine ) );
        }
    }
}
