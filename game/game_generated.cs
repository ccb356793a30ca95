/*
 * Holds five script command records that derive from ScriptBase and implement IMetaStruct, each
 * carrying plain settings such as a spawn description, a target, a path with a flag, a variable
 * name with flags, and a tag with a count. Every class follows one pattern: reset restores
 * defaults, copyFrom resets and then deep-copies nested records and lists, clone builds a new
 * instance and copies into it, and write/read wrap writeFields/readFields in one array whose
 * length comes from getFieldsCount. writeFields emits the base fields first and then the class's
 * own fields in declaration order, and readFields consumes them in that same order, so the two
 * must change together. Each serialization step stops at the first MetaIoError other than None and
 * returns it.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
    // Spawn unit
    public class Script_Spawn : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Declaration order here is the wire order used by writeFields and readFields; adding,
        /// removing or moving a field means updating both methods, reset, copyFrom and the 23
        /// returned by getFieldsCount.
        /// </summary>
        public string path = string.Empty;
        /// <summary>
        /// Enum fields such as zone, party and state are written as I32 and cast back on read
        /// without a range check, so any integer in the stream becomes a value, even one with no
        /// named member.
        /// </summary>
        public EnumSpawnZone zone;
        /// <summary>
        /// pos and rot are nested records that own their own serialization; writeFields and
        /// readFields delegate to their write and read at this position in the field order.
        /// </summary>
        public ConfPosition pos = new ConfPosition();
        public ConfRotation rot = new ConfRotation();
        public EnumParty party;
        public uint tag;
        public uint proto_id;
        public string proto_str = string.Empty;
        public uint is_boss;
        public uint level;
        /// <summary>
        /// hp starts at -1 and reset restores -1, while the other integer fields return to zero.
        /// </summary>
        public int hp = -1;
        /// <summary>
        /// aps is an ObscuredFloat, so writeFields passes it to WriteFloat through an implicit
        /// float conversion and readFields fills it from a plain float temporary, because a ref
        /// argument must be an actual float variable.
        /// </summary>
        public ObscuredFloat aps = 0.0F;
        /// <summary>
        /// reset does not leave base_damage at its own defaults: after base_damage.reset it sets
        /// min and max to -1.0.
        /// </summary>
        public ConfRange base_damage = new ConfRange();
        public uint empty_loot;
        /// <summary>
        /// loot, gold_loot and vars are owned by this instance: copyFrom fills them with freshly
        /// copied elements and readFields appends newly read ones, so no element object is shared
        /// with another instance.
        /// </summary>
        public List<ConfReward> loot = new List<ConfReward>();
        public List<ConfReward> gold_loot = new List<ConfReward>();
        public EnumScriptState state = EnumScriptState.SPAWNED;
        public List<ConfMemVar> vars = new List<ConfMemVar>();
        /// <summary>
        /// rand_delay starts at 0.2 here and in reset; readFields replaces it with the float from
        /// the stream.
        /// </summary>
        public ObscuredFloat rand_delay = 0.2F;
        public string nickname = string.Empty;
        /// <summary>
        /// randomize_spawn_pos and tweak_pvp default to 1 here and in reset, while the other uint
        /// fields such as is_boss and empty_loot default to 0.
        /// </summary>
        public uint randomize_spawn_pos = 1;
        public uint tweak_pvp = 1;
        public int pvp_arena_index;

        /// <summary>
        /// STATIC_CLASS_ID and CLASS_ID hold the same number, so changing one alone makes them
        /// disagree; both are declared with new, so a call through a ScriptBase reference reaches
        /// the base member, not these.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 87561348;
        public new uint CLASS_ID() { return 87561348; }
        public new string CLASS_NAME() { return "Script_Spawn"; }
        /// <summary>
        /// reset hides the base reset with new instead of overriding it, so code holding a
        /// ScriptBase reference runs only the base version, whereas copyFrom and readFields here
        /// call this one. Lists are cleared in place, or recreated if they were set to null, so
        /// later Add calls in copyFrom and readFields always have a list to append to.
        /// </summary>
        public new void reset()
        {
            base.reset();
            this.path = string.Empty;
            this.zone = EnumSpawnZone.none;
            // pos is reset and then its type and coordinates are assigned explicitly, so after
            // reset it is CURRENT at 0,0,0 whatever ConfPosition.reset itself chooses.
            this.pos.reset();
            this.pos.type = EnumPositionType.CURRENT;
            this.pos.x = 0.0F;
            this.pos.y = 0.0F;
            this.pos.z = 0.0F;
            this.rot.reset();
            this.rot.type = EnumRotationType.NONE;
            // reset makes party EVIL; a freshly constructed instance has the enum's zero value
            // until reset or a copy or read runs.
            this.party = EnumParty.EVIL;
            this.tag = 0;
            this.proto_id = 0;
            this.proto_str = string.Empty;
            this.is_boss = 0;
            this.level = 0;
            this.hp = -1;
            this.aps = 0.0F;
            this.base_damage.reset();
            this.base_damage.min = -1.0F;
            this.base_damage.max = -1.0F;
            this.empty_loot = 0;
            // Clearing keeps the existing list object and its capacity instead of allocating a new
            // one.
            if (this.loot == null) this.loot = new List<ConfReward>(); else this.loot.Clear();
            if (this.gold_loot == null) this.gold_loot = new List<ConfReward>(); else this.gold_loot.Clear();
            this.state = EnumScriptState.SPAWNED;
            if (this.vars == null) this.vars = new List<ConfMemVar>(); else this.vars.Clear();
            this.rand_delay = 0.2F;
            this.nickname = string.Empty;
            this.randomize_spawn_pos = 1;
            this.tweak_pvp = 1;
            this.pvp_arena_index = 0;
        }

        /// <summary>
        /// copy casts the interface argument, so another IMetaStruct type throws
        /// InvalidCastException; a null argument passes the cast and then throws once its members
        /// are accessed.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_Spawn)other);
        }

        /// <summary>
        /// copyFrom resets this instance first, so the lists are empty before the loops append;
        /// without that step, copying into a populated instance would leave old elements in front
        /// of the new ones. Scalars and strings are assigned directly, while pos, rot, base_damage
        /// and every list element go through their own copyFrom, giving a deep copy. Example: a
        /// source with 2 loot rewards and 1 var leaves this with 2 new ConfReward objects and 1 new
        /// ConfMemVar.
        /// </summary>
        public void copyFrom(Script_Spawn other)
        {
            reset();
            base.copyFrom(other);
            this.path = other.path;
            this.zone = other.zone;
            this.pos.copyFrom(other.pos);
            this.rot.copyFrom(other.rot);
            this.party = other.party;
            this.tag = other.tag;
            this.proto_id = other.proto_id;
            this.proto_str = other.proto_str;
            this.is_boss = other.is_boss;
            this.level = other.level;
            this.hp = other.hp;
            this.aps = other.aps;
            this.base_damage.copyFrom(other.base_damage);
            this.empty_loot = other.empty_loot;
            // A null source list is skipped, which leaves this list empty after reset rather than
            // null.
            if (other.loot != null)
            {
                for (int i = 0; i < other.loot.Count; ++i)
                {
                    var cp = new ConfReward();
                    cp.copyFrom(other.loot[i]);
                    this.loot.Add(cp);
                }
            }
            if (other.gold_loot != null)
            {
                for (int i = 0; i < other.gold_loot.Count; ++i)
                {
                    var cp = new ConfReward();
                    cp.copyFrom(other.gold_loot[i]);
                    this.gold_loot.Add(cp);
                }
            }
            // state is copied between the lists to keep the same order as the field declarations.
            this.state = other.state;
            if (other.vars != null)
            {
                for (int i = 0; i < other.vars.Count; ++i)
                {
                    var cp = new ConfMemVar();
                    cp.copyFrom(other.vars[i]);
                    this.vars.Add(cp);
                }
            }
            this.rand_delay = other.rand_delay;
            this.nickname = other.nickname;
            this.randomize_spawn_pos = other.randomize_spawn_pos;
            this.tweak_pvp = other.tweak_pvp;
            this.pvp_arena_index = other.pvp_arena_index;
        }

        /// <summary>
        /// clone creates a fresh instance and routes through copy and copyFrom, so the result has
        /// equal content and no shared nested objects or list elements.
        /// </summary>
        public override IMetaStruct clone()
        {
            var ret = new Script_Spawn();
            ret.copy(this);
            return ret;
        }
        /// <summary>
        /// write frames the record as one array whose declared length is getFieldsCount; if
        /// BeginArray or writeFields fails, that error is returned and EndArray is not called.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None) return error;
            error = writeFields(writer);
            if (error != MetaIoError.None) return error;
            return writer.EndArray();
        }
        /// <summary>
        /// Base fields go first, then this class's fields in the fixed order that readFields
        /// mirrors step for step.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {

            var error = MetaIoError.None;
            if ((error = base.writeFields(writer)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(path)) != MetaIoError.None) return error;
            if ((error = writer.WriteI32((int)zone)) != MetaIoError.None) return error;
            if ((error = pos.write(writer)) != MetaIoError.None) return error;
            if ((error = rot.write(writer)) != MetaIoError.None) return error;
            if ((error = writer.WriteI32((int)party)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(tag)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(proto_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(proto_str)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(is_boss)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(level)) != MetaIoError.None) return error;
            // hp goes out as a signed I32 so its -1 default survives the round trip, unlike the
            // U32 fields around it.
            if ((error = writer.WriteI32(hp)) != MetaIoError.None) return error;
            if ((error = writer.WriteFloat(aps)) != MetaIoError.None) return error;
            if ((error = base_damage.write(writer)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(empty_loot)) != MetaIoError.None) return error;
            // Each list becomes a nested array headed by its element count; a null list is written
            // as an empty array because both the count expression and the loop condition check for
            // null.
            if ((error = writer.BeginArray(loot != null ? loot.Count : 0)) != MetaIoError.None) return error;
            for (int i = 0; loot != null && i < loot.Count; ++i)
            {
                if ((error = loot[i].write(writer)) != MetaIoError.None)
                    return error;
            }
            if ((error = writer.EndArray()) != MetaIoError.None) return error;
            if ((error = writer.BeginArray(gold_loot != null ? gold_loot.Count : 0)) != MetaIoError.None) return error;
            for (int i = 0; gold_loot != null && i < gold_loot.Count; ++i)
            {
                if ((error = gold_loot[i].write(writer)) != MetaIoError.None)
                    return error;
            }
            if ((error = writer.EndArray()) != MetaIoError.None) return error;
            // state sits between gold_loot and vars on the wire rather than next to the other
            // scalars, and readFields reads it at that same place.
            if ((error = writer.WriteI32((int)state)) != MetaIoError.None) return error;
            if ((error = writer.BeginArray(vars != null ? vars.Count : 0)) != MetaIoError.None) return error;
            for (int i = 0; vars != null && i < vars.Count; ++i)
            {
                if ((error = vars[i].write(writer)) != MetaIoError.None)
                    return error;
            }
            if ((error = writer.EndArray()) != MetaIoError.None) return error;
            // rand_delay, nickname, randomize_spawn_pos, tweak_pvp and pvp_arena_index close the
            // record in this order; error is None when this line returns successfully.
            if ((error = writer.WriteFloat(rand_delay)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(nickname)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(randomize_spawn_pos)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(tweak_pvp)) != MetaIoError.None) return error;
            if ((error = writer.WriteI32(pvp_arena_index)) != MetaIoError.None) return error;
            return error;
        }
        /// <summary>
        /// read expects the framing that write produces; an EoF at the opening BeginArray is
        /// reported as IncompleteRead, while any other error, including those from readFields or
        /// EndArray, is returned unchanged.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            if ((error = reader.BeginArray()) != MetaIoError.None) return error == MetaIoError.EoF ? MetaIoError.IncompleteRead : error;
            if ((error = readFields(reader)) != MetaIoError.None) return error;
            if ((error = reader.EndArray()) != MetaIoError.None) return error;
            return error;
        }
        /// <summary>
        /// readFields resets first, so lists start empty and every field not yet read holds its
        /// reset value; if a step fails, the object keeps the fields read so far and reset values
        /// for the rest. Each failing field is logged with its name before returning, but errors
        /// from base.readFields and GetArraySize are returned without a log here.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None) return error;
            if ((error = reader.ReadString(ref path)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.path', " + error);
                return error;
            }
            // Enums are read into an int local and then cast, because ReadI32 needs an int passed
            // by ref.
            var zoneInt = 0;
            if ((error = reader.ReadI32(ref zoneInt)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.zone', " + error);
                return error;
            }
            zone = (EnumSpawnZone)zoneInt;
            if ((error = pos.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.pos', " + error);
                return error;
            }
            if ((error = rot.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.rot', " + error);
                return error;
            }
            var partyInt = 0;
            if ((error = reader.ReadI32(ref partyInt)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.party', " + error);
                return error;
            }
            party = (EnumParty)partyInt;
            if ((error = reader.ReadU32(ref tag)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.tag', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref proto_id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.proto_id', " + error);
                return error;
            }
            if ((error = reader.ReadString(ref proto_str)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.proto_str', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref is_boss)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.is_boss', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref level)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.level', " + error);
                return error;
            }
            if ((error = reader.ReadI32(ref hp)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.hp', " + error);
                return error;
            }
            // The float temporary exists because ReadFloat takes a float by ref and aps is an
            // ObscuredFloat; the value is assigned only after a successful read.
            var temp_aps = 0.0F;
            if ((error = reader.ReadFloat(ref temp_aps)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.aps', " + error);
                return error;
            }
            aps = temp_aps;
            if ((error = base_damage.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.base_damage', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref empty_loot)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.empty_loot', " + error);
                return error;
            }
            // Each list is read as BeginArray, GetArraySize, that many elements, then EndArray,
            // the same layout writeFields produces.
            if ((error = reader.BeginArray()) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.loot.BeginArray', " + error);
                return error;
            }
            var loot_size = 0;
            error = reader.GetArraySize(ref loot_size);
            if (error != MetaIoError.None)
                return error;
            // Capacity is raised to the announced size so the following Adds do not reallocate; it
            // is never lowered, so a list that held more room keeps it.
            if (loot.Capacity < loot_size)
                loot.Capacity = loot_size;
            // The loop counts the size down and reads one element per pass; a size of 3 runs the
            // body with 3, 2 and 1, adding three rewards, and a size of zero or below reads none.
            while (loot_size > 0)
            {
                loot_size--;
                var loot_v = new ConfReward();
                if ((error = loot_v.read(reader)) != MetaIoError.None)
                {
                    MetaHelper.LogError("Failed read 'Script_Spawn.loot.[]', " + error);
                    return error;
                }
                this.loot.Add(loot_v);
            }
            if ((error = reader.EndArray()) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.loot.EndArray', " + error);
                return error;
            }
            if ((error = reader.BeginArray()) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.gold_loot.BeginArray', " + error);
                return error;
            }
            var gold_loot_size = 0;
            error = reader.GetArraySize(ref gold_loot_size);
            if (error != MetaIoError.None)
                return error;
            if (gold_loot.Capacity < gold_loot_size)
                gold_loot.Capacity = gold_loot_size;
            while (gold_loot_size > 0)
            {
                gold_loot_size--;
                var gold_loot_v = new ConfReward();
                if ((error = gold_loot_v.read(reader)) != MetaIoError.None)
                {
                    MetaHelper.LogError("Failed read 'Script_Spawn.gold_loot.[]', " + error);
                    return error;
                }
                this.gold_loot.Add(gold_loot_v);
            }
            if ((error = reader.EndArray()) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.gold_loot.EndArray', " + error);
                return error;
            }
            // state is read after gold_loot and before vars to match the order in writeFields.
            var stateInt = 0;
            if ((error = reader.ReadI32(ref stateInt)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.state', " + error);
                return error;
            }
            state = (EnumScriptState)stateInt;
            if ((error = reader.BeginArray()) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.vars.BeginArray', " + error);
                return error;
            }
            var vars_size = 0;
            error = reader.GetArraySize(ref vars_size);
            if (error != MetaIoError.None)
                return error;
            // vars uses the same capacity-then-count-down pattern as loot, with ConfMemVar
            // elements.
            if (vars.Capacity < vars_size)
                vars.Capacity = vars_size;
            while (vars_size > 0)
            {
                vars_size--;
                var vars_v = new ConfMemVar();
                if ((error = vars_v.read(reader)) != MetaIoError.None)
                {
                    MetaHelper.LogError("Failed read 'Script_Spawn.vars.[]', " + error);
                    return error;
                }
                this.vars.Add(vars_v);
            }
            if ((error = reader.EndArray()) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.vars.EndArray', " + error);
                return error;
            }
            // rand_delay follows the same float-temporary route as aps; if this read fails the
            // field keeps its reset value of 0.2.
            var temp_rand_delay = 0.0F;
            if ((error = reader.ReadFloat(ref temp_rand_delay)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.rand_delay', " + error);
                return error;
            }
            rand_delay = temp_rand_delay;
            if ((error = reader.ReadString(ref nickname)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.nickname', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref randomize_spawn_pos)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.randomize_spawn_pos', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref tweak_pvp)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.tweak_pvp', " + error);
                return error;
            }
            // pvp_arena_index is read as a signed I32, matching WriteI32 in writeFields.
            if ((error = reader.ReadI32(ref pvp_arena_index)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_Spawn.pvp_arena_index', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// 23 equals the number of instance fields declared in this class, from path through
        /// pvp_arena_index; write uses it as the declared array length.
        /// </summary>
        public override int getFieldsCount()
        {
            return 23;
        }
    }

    /// <summary>
    /// Carries one nested ConfTarget, serialized as a single field after the base fields.
    /// </summary>
    public class Script_ForceThink : ScriptBase, IMetaStruct
    {
        public ConfTarget target = new ConfTarget();

        public static new uint STATIC_CLASS_ID = 53560355;
        public new uint CLASS_ID() { return 53560355; }
        public new string CLASS_NAME() { return "Script_ForceThink"; }
        /// <summary>
        /// Resets the base part and then the target in place, keeping the same ConfTarget object.
        /// </summary>
        public new void reset()
        {
            base.reset();
            this.target.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ForceThink)other);
        }

        /// <summary>
        /// target is copied through its own copyFrom, so a copy or clone does not share the
        /// ConfTarget instance with the source.
        /// </summary>
        public void copyFrom(Script_ForceThink other)
        {
            reset();
            base.copyFrom(other);
            this.target.copyFrom(other.target);
        }

        public override IMetaStruct clone()
        {
            var ret = new Script_ForceThink();
            ret.copy(this);
            return ret;
        }
        /// <summary>
        /// Same framing as Script_Spawn.write, with an array length of 1 from getFieldsCount.
        /// </summary>
        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None) return error;
            error = writeFields(writer);
            if (error != MetaIoError.None) return error;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {

            var error = MetaIoError.None;
            if ((error = base.writeFields(writer)) != MetaIoError.None) return error;
            if ((error = target.write(writer)) != MetaIoError.None) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            // EoF at the opening array becomes IncompleteRead here as well; later errors pass
            // through.
            if ((error = reader.BeginArray()) != MetaIoError.None) return error == MetaIoError.EoF ? MetaIoError.IncompleteRead : error;
            if ((error = readFields(reader)) != MetaIoError.None) return error;
            if ((error = reader.EndArray()) != MetaIoError.None) return error;
            return error;
        }
        /// <summary>
        /// A failure in base.readFields returns without logging, while a target failure is logged
        /// with the field name before returning.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;
            if ((error = target.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ForceThink.target', " + error);
                return error;
            }
            return error;
        }
        public override int getFieldsCount()
        {
            return 1;
        }
    }

    // Apply GUS file to current game
    public class Script_ApplyGUS : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// path and invert are written as a string and a U32 in that order, matching readFields and
        /// the count of 2.
        /// </summary>
        public string path = string.Empty;
        public uint invert;

        public static new uint STATIC_CLASS_ID = 54532455;
        public new uint CLASS_ID() { return 54532455; }
        public new string CLASS_NAME() { return "Script_ApplyGUS"; }
        public new void reset()
        {
            base.reset();
            this.path = string.Empty;
            this.invert = 0;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ApplyGUS)other);
        }

        /// <summary>
        /// Both fields are assigned directly after reset; a string shares its reference, which is
        /// harmless because strings cannot be changed in place.
        /// </summary>
        public void copyFrom(Script_ApplyGUS other)
        {
            reset();
            base.copyFrom(other);
            this.path = other.path;
            this.invert = other.invert;
        }

        public override IMetaStruct clone()
        {
            var ret = new Script_ApplyGUS();
            ret.copy(this);
            return ret;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None) return error;
            error = writeFields(writer);
            if (error != MetaIoError.None) return error;
            return writer.EndArray();
        }
        /// <summary>
        /// Base fields first, then path and invert, in the same order readFields consumes them.
        /// </summary>
        public override MetaIoError writeFields(IDataWriter writer)
        {

            var error = MetaIoError.None;
            if ((error = base.writeFields(writer)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(path)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(invert)) != MetaIoError.None) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            if ((error = reader.BeginArray()) != MetaIoError.None) return error == MetaIoError.EoF ? MetaIoError.IncompleteRead : error;
            if ((error = readFields(reader)) != MetaIoError.None) return error;
            if ((error = reader.EndArray()) != MetaIoError.None) return error;
            return error;
        }
        /// <summary>
        /// If path fails to read, invert keeps its reset value of 0 and the error is returned after
        /// logging.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None) return error;
            if ((error = reader.ReadString(ref path)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ApplyGUS.path', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref invert)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ApplyGUS.invert', " + error);
                return error;
            }
            return error;
        }
        public override int getFieldsCount()
        {
            return 2;
        }
    }

    /// <summary>
    /// Holds a ConfVarName plus two uint fields, serialized in the order var, as_string, on_screen.
    /// </summary>
    public class Script_PickRandomSpawnZone : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// var is a legal field name because var is only a contextual keyword in C#.
        /// </summary>
        public ConfVarName var = new ConfVarName();

        public uint as_string;

        public uint on_screen;

        public static new uint STATIC_CLASS_ID = 33156127;
        public new uint CLASS_ID() { return 33156127; }
        public new string CLASS_NAME() { return "Script_PickRandomSpawnZone"; }
        /// <summary>
        /// var is recreated when null before it is reset, so copyFrom and readFields can call into
        /// it right after reset without their own null checks.
        /// </summary>
        public new void reset()
        {
            base.reset();
            if (this.var == null) this.var = new ConfVarName();
            this.var.reset();
            this.as_string = 0;
            this.on_screen = 0;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_PickRandomSpawnZone)other);
        }

        /// <summary>
        /// var is copied through its own copyFrom, keeping this instance's ConfVarName object
        /// rather than sharing the source's.
        /// </summary>
        public void copyFrom(Script_PickRandomSpawnZone other)
        {
            reset();
            base.copyFrom(other);
            this.var.copyFrom(other.var);
            this.as_string = other.as_string;
            this.on_screen = other.on_screen;
        }
        public override IMetaStruct clone()
        {
            var ret = new Script_PickRandomSpawnZone();
            ret.copy(this);
            return ret;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None) return error;
            error = writeFields(writer);
            if (error != MetaIoError.None) return error;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {

            var error = MetaIoError.None;
            if ((error = base.writeFields(writer)) != MetaIoError.None) return error;
            if ((error = var.write(writer)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(as_string)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(on_screen)) != MetaIoError.None) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            if ((error = reader.BeginArray()) != MetaIoError.None) return error == MetaIoError.EoF ? MetaIoError.IncompleteRead : error;
            if ((error = readFields(reader)) != MetaIoError.None) return error;
            if ((error = reader.EndArray()) != MetaIoError.None) return error;
            return error;
        }
        /// <summary>
        /// After reset, var reads its own nested data, then as_string and on_screen as U32 values;
        /// the first failure is logged and returned.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;
            if ((error = this.var.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_PickRandomSpawnZone.var', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref as_string)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_PickRandomSpawnZone.as_string', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref on_screen)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_PickRandomSpawnZone.on_screen', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// 3 matches var, as_string and on_screen.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }
    }
    /// <summary>
    /// Stores a tag, a one-byte is_boss and a count, serialized in that order after the base
    /// fields.
    /// </summary>
    public class Script_WaitForUnitsGone : ScriptBase, IMetaStruct
    {
        public uint tag;
        /// <summary>
        /// is_boss is a byte here and travels as U8, while Script_Spawn.is_boss is a uint sent as
        /// U32, so the two fields have different widths on the wire.
        /// </summary>
        public byte is_boss;
        public uint count;

        public static new uint STATIC_CLASS_ID = 11955511;
        public new uint CLASS_ID() { return 11955511; }
        public new string CLASS_NAME() { return "Script_WaitForUnitsGone"; }
        public new void reset()
        {
            base.reset();
            this.tag = 0;
            this.is_boss = 0;
            this.count = 0;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_WaitForUnitsGone)other);
        }

        /// <summary>
        /// All three fields are value types, so direct assignment after reset gives an independent
        /// copy.
        /// </summary>
        public void copyFrom(Script_WaitForUnitsGone other)
        {
            reset();
            base.copyFrom(other);
            this.tag = other.tag;
            this.is_boss = other.is_boss;
            this.count = other.count;
        }

        public override IMetaStruct clone()
        {
            var ret = new Script_WaitForUnitsGone();
            ret.copy(this);
            return ret;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None) return error;
            error = writeFields(writer);
            if (error != MetaIoError.None) return error;
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {

            var error = MetaIoError.None;
            if ((error = base.writeFields(writer)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(tag)) != MetaIoError.None) return error;
            // WriteU8 matches the byte field, and readFields uses ReadU8 at the same position;
            // changing the field's type means changing both calls.
            if ((error = writer.WriteU8(is_boss)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(count)) != MetaIoError.None) return error;
            return error;
        }
        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            if ((error = reader.BeginArray()) != MetaIoError.None) return error == MetaIoError.EoF ? MetaIoError.IncompleteRead : error;
            if ((error = readFields(reader)) != MetaIoError.None) return error;
            if ((error = reader.EndArray()) != MetaIoError.None) return error;
            return error;
        }
        /// <summary>
        /// Reads tag, is_boss and count in the order written; a failure leaves the remaining fields
        /// at zero from reset.
        /// </summary>
        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;
            if ((error = reader.ReadU32(ref tag)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_WaitForUnitsGone.tag', " + error);
                return error;
            }
            if ((error = reader.ReadU8(ref is_boss)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_WaitForUnitsGone.is_boss', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref count)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_WaitForUnitsGone.count', " + error);
                return error;
            }
            return error;
        }
        /// <summary>
        /// 3 matches tag, is_boss and count.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }
    }
}
