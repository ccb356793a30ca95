/*
 * Holds three lists of ConfStatsColorRuleGroup on top of what ConfBase carries and serializes them
 * in a fixed order: ConfBase's fields first, then dodge_chance, damage_reduction and
 * effect_reduction, each as an inner array of groups. write and read add the outer array around
 * writeFields and readFields. readFields has to consume exactly what writeFields produced, in the
 * same order, or every later value is misread. copyFrom and clone build new groups instead of
 * sharing them, so copies are deep.
 */
using System.Collections.Generic;

namespace game
{
    public class ConfStatsColorRules : ConfBase, IMetaStruct
    {
        public List<ConfStatsColorRuleGroup> dodge_chance = new List<ConfStatsColorRuleGroup>();
        public List<ConfStatsColorRuleGroup> damage_reduction = new List<ConfStatsColorRuleGroup>();
        public List<ConfStatsColorRuleGroup> effect_reduction = new List<ConfStatsColorRuleGroup>();

        /// <summary>
        /// Declared with new, so it hides ConfBase's member of the same name. Keep it equal to the
        /// literal that CLASS_ID returns.
        /// </summary>
        public new static uint STATIC_CLASS_ID = 105065819;

        public new uint CLASS_ID() => 105065819;

        public new string CLASS_NAME() => "ConfStatsColorRules";

        public ConfStatsColorRules()
        {
        }

        /// <summary>
        /// Declared with new rather than override, so a call through a ConfBase-typed reference
        /// runs ConfBase.reset and leaves these lists as they were. Here the base part is reset
        /// first, then each list is created if null and emptied, otherwise keeping the same list
        /// instance.
        /// </summary>
        public new void reset()
        {
            base.reset();

            if (dodge_chance == null) dodge_chance = new List<ConfStatsColorRuleGroup>();
            dodge_chance.Clear();

            if (damage_reduction == null) damage_reduction = new List<ConfStatsColorRuleGroup>();
            damage_reduction.Clear();

            if (effect_reduction == null) effect_reduction = new List<ConfStatsColorRuleGroup>();
            effect_reduction.Clear();
        }

        /// <summary>
        /// Declared as override, so a copy requested through a ConfBase reference lands here. The
        /// cast throws InvalidCastException if other is not a ConfStatsColorRules.
        /// </summary>
        public override void copy(IMetaStruct other) => copyFrom((ConfStatsColorRules)other);
        public void copyFrom(ConfStatsColorRules other)
        {
            // reset runs before base.copyFrom so the three lists start empty; the base part is
            // then filled by ConfBase's own copy logic.
            reset();
            base.copyFrom(other);
            
            // Each group is rebuilt through its own copyFrom, which in turn deep-copies its rules,
            // so the two objects share no group or rule. A null list in other adds nothing.
            for (var i = 0; other.dodge_chance != null && i < other.dodge_chance.Count; i++)
            {
                var src = new ConfStatsColorRuleGroup();
                src.copyFrom(other.dodge_chance[i]);
                dodge_chance.Add(src);
            }
            
            for (var i = 0; other.damage_reduction != null && i < other.damage_reduction.Count; i++)
            {
                var src = new ConfStatsColorRuleGroup();
                src.copyFrom(other.damage_reduction[i]);
                damage_reduction.Add(src);
            }
            
            for (var i = 0; other.effect_reduction != null && i < other.effect_reduction.Count; i++)
            {
                var src = new ConfStatsColorRuleGroup();
                src.copyFrom(other.effect_reduction[i]);
                effect_reduction.Add(src);
            }
        }

        public override IMetaStruct clone()
        {
            var result = new ConfStatsColorRules();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.None) return err;
            err = writeFields(writer);
            if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var err = MetaIoError.None;
            // Base fields are written ahead of the lists, and readFields reads them back from the
            // same position.
            if ((err = base.writeFields(writer)) != MetaIoError.None) { return err; }
            // Null lists are written as zero-length arrays, so each complete output has exactly
            // three arrays after the base fields.
            if ((err = writer.BeginArray(dodge_chance != null ? dodge_chance.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; dodge_chance != null && i < dodge_chance.Count; i++)
            {
                if ((err = dodge_chance[i].write(writer)) != MetaIoError.None) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
            if ((err = writer.BeginArray(damage_reduction != null ? damage_reduction.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; damage_reduction != null && i < damage_reduction.Count; i++)
            {
                if ((err = damage_reduction[i].write(writer)) != MetaIoError.None) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
            if ((err = writer.BeginArray(effect_reduction != null ? effect_reduction.Count : 0)) != MetaIoError.None) { return err; }
            for (int i = 0; effect_reduction != null && i < effect_reduction.Count; i++)
            {
                if ((err = effect_reduction[i].write(writer)) != MetaIoError.None) { return err; }
            }
            if ((err = writer.EndArray()) != MetaIoError.None) { return err; }
            return err;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            err = reader.BeginArray();
            if (err != MetaIoError.None)
            {
                // As in ConfStatsColorRuleGroup.read, NoData at the outer array becomes
                // NotImplemented and is not logged.
                return err == MetaIoError.NoData
                    ? MetaIoError.NotImplemented
                    : err;
            }
            err = readFields(reader);
            if (err != MetaIoError.None) return err;
            err = reader.EndArray();
            if (err != MetaIoError.None) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // reset runs here and again inside each nested group's readFields, so every level
            // starts empty. A failure partway leaves the lists holding only the groups read so
            // far.
            reset();
            // A failure in the base part returns without a log entry here.
            if((err = base.readFields(reader)) != MetaIoError.None) { return err; }
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.dodge_chance.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                // Capacity is raised only when the declared count exceeds it. Counts of zero or
                // below add no groups.
                if (dodge_chance.Capacity < curr_cont) { dodge_chance.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    var ret = new ConfStatsColorRuleGroup();
                    // Each group is read as a full nested array through ret.read, so a group that
                    // starts with NoData yields NotImplemented, which is logged here under
                    // dodge_chance and returned.
                    if ((err = ret.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.dodge_chance.[]', " + err); return err; }
                    dodge_chance.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.dodge_chance.EndArray', " + err); return err; }
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.damage_reduction.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                if (damage_reduction.Capacity < curr_cont) { damage_reduction.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    var ret = new ConfStatsColorRuleGroup();
                    if ((err = ret.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.damage_reduction.[]', " + err); return err; }
                    damage_reduction.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.damage_reduction.EndArray', " + err); return err; }
            if((err = reader.BeginArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.effect_reduction.BeginArray', " + err); return err; }
            {
                var curr_cont = 0;
                err = reader.GetArraySize(ref curr_cont);
                if (err != MetaIoError.None) { return err; }
                if (effect_reduction.Capacity < curr_cont) { effect_reduction.Capacity = curr_cont; }
                while (curr_cont > 0) 
                {
                    var ret = new ConfStatsColorRuleGroup();
                    if ((err = ret.read(reader)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.effect_reduction.[]', " + err); return err; }
                    effect_reduction.Add(ret); 
                    curr_cont--;
                }
            }
            if((err = reader.EndArray()) != MetaIoError.None) { MetaHelper.LogError("Failed read 'ConfStatsColorRules.effect_reduction.EndArray', " + err); return err; }
            return err;
        }

        /// <summary>
        /// This is the header count that write places before base.writeFields and the three lists.
        /// read never compares it with the outer array size, so a layout change means changing this
        /// value and writeFields together.
        /// </summary>
        public override int getFieldsCount() { return 5; }
    }
}
