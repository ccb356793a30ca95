/*
 * Holds one dungeon difficulty setting (a time limit, a list of level numbers, two nested rewards,
 * several numeric settings and two floats) and moves it to and from a structured data stream.
 * write wraps writeFields in an array of getFieldsCount entries, and read unwraps the same array
 * around readFields. The order of the writes in writeFields is therefore the wire layout, and
 * readFields must mirror it entry for entry. copyFrom and readFields both start with reset, which
 * zeroes every field but keeps the existing list and reward objects.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {

public class ConfDungeonDifficulty: IMetaStruct
{
    /// <summary>
    /// Holds the same number that CLASS_ID returns; CLASS_ID returns its own literal, so the two
    /// must be kept equal by hand.
    /// </summary>
    public static uint STATIC_CLASS_ID = 168691154;
    public uint time_limit_sec = 0;
    public List<uint> levels = new List<uint>();
    public ConfReward reward = new ConfReward();
    public ConfReward secondary_reward = new ConfReward();
    public uint level = 0;
    public uint auto_balanced = 0;
    public ObscuredFloat difficulty = 0;
    public ObscuredFloat rel_difficulty = 0;
    public uint skip_lockbox = 0;
    public uint CLASS_ID() { return 168691154; }
    public string CLASS_NAME() { return "ConfDungeonDifficulty"; }

    /// <summary>
    /// levels is cleared and both rewards are reset in place, so anything else holding those
    /// objects sees the cleared state; a null list or reward is replaced by a new empty one, so
    /// later code can rely on all three being non-null.
    /// </summary>
    public void reset()
    {
        time_limit_sec = 0;
        if(levels != null) { levels.Clear(); }
        else { levels = new List<uint>(); }
        if(reward != null) { reward.reset(); }
        else { reward = new ConfReward(); }
        if(secondary_reward != null) { secondary_reward.reset(); }
        else { secondary_reward = new ConfReward(); }
        level = 0;
        auto_balanced = 0;
        difficulty = 0;
        rel_difficulty = 0;
        skip_lockbox = 0;
    }

    public virtual void copy(IMetaStruct other)
    {
        // A type other than ConfDungeonDifficulty throws InvalidCastException here; a null other
        // passes the cast and fails inside copyFrom.
        copyFrom((ConfDungeonDifficulty)other);
    }

    public void copyFrom(ConfDungeonDifficulty other)
    {
        // Resetting first empties levels, so the Add loop below yields exactly other's entries
        // rather than appending to old ones, and this list stays a separate object from other's.
        reset();

        time_limit_sec = other.time_limit_sec;
        for (int i = 0; other.levels != null && i < other.levels.Count; i ++)
        {
            levels.Add(other.levels[i]);
        }
        reward.copyFrom(other.reward);
        secondary_reward.copyFrom(other.secondary_reward);
        level = other.level;
        auto_balanced = other.auto_balanced;
        difficulty = other.difficulty;
        rel_difficulty = other.rel_difficulty;
        skip_lockbox = other.skip_lockbox;
    }

    public virtual IMetaStruct clone()
    {
        // The clone receives its values through copy and copyFrom, so it shares no list or reward
        // object with the source.
        ConfDungeonDifficulty _new = new ConfDungeonDifficulty();
        _new.copy(this);
        return _new;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
        // The count must equal the entries writeFields emits (nine here). The first error stops
        // the write and is returned unchanged.
        MetaIoError err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NO_ERROR) { return err; }

        err = writeFields(writer);
        if (err != MetaIoError.NO_ERROR) { return err; }

        return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.NO_ERROR;

    if((err = writer.WriteU32(time_limit_sec)) != MetaIoError.NO_ERROR) { return err; }
    
    // A null levels list is written as an empty array, so a reader always finds an array in this
    // position.
    if((err = writer.BeginArray((levels != null)?(levels.Count):(0))) != MetaIoError.NO_ERROR) { return err; }
    for(int i = 0; levels != null && i < levels.Count; i ++) {
        
        if((err = writer.WriteU32(levels[i])) != MetaIoError.NO_ERROR) { return err; }
    }
    if((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = reward.write(writer)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = secondary_reward.write(writer)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteU32(level)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteU32(auto_balanced)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteFloat(difficulty)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteFloat(rel_difficulty)) != MetaIoError.NO_ERROR) { return err; }
    
    if((err = writer.WriteU32(skip_lockbox)) != MetaIoError.NO_ERROR) { return err; }
    return err;
    }

    public virtual MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.NO_ERROR;

        err = reader.BeginArray();
        // An EOF at the opening of the array is reported as EOA; other errors, including those
        // from readFields and EndArray, are passed back as they are.
        if (err != MetaIoError.NO_ERROR) { return ((err == MetaIoError.EOF) ? (MetaIoError.EOA): err); }

        err = readFields(reader);
        if (err != MetaIoError.NO_ERROR) { return err; }

        err = reader.EndArray();
        if (err != MetaIoError.NO_ERROR) { return err; }

        return err;
    }

    public virtual MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err = MetaIoError.NO_ERROR;
        // Resetting before any read means a failure part way leaves the fields read so far plus
        // defaults for the rest; each failed step logs the field name before returning the error.
        reset();

    if((err = reader.ReadU32(ref time_limit_sec)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.time_limit_sec', " + err); return err; }

    if((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.levels.BeginArray', " + err); return err; }
    {
        int meta_sze_11 = 0;
        err = reader.GetArraySize(ref meta_sze_11);
        if(err != MetaIoError.NO_ERROR) { return err; }
        // Capacity only grows, to avoid reallocations while adding; the list is empty after reset,
        // so no entries are lost.
        if(levels.Capacity < meta_sze_11) { levels.Capacity = meta_sze_11; }
        for(; meta_sze_11 > 0; meta_sze_11 --) {
            uint meta_tmp_11 = 0;
            if((err = reader.ReadU32(ref meta_tmp_11)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.levels.[]', " + err); return err; }
            levels.Add(meta_tmp_11);
        }
    }
    if((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.levels.EndArray', " + err); return err; }
    
    if((err = reward.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.reward', " + err); return err; }
    
    if((err = secondary_reward.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.secondary_reward', " + err); return err; }

    if((err = reader.ReadU32(ref level)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.level', " + err); return err; }

    if((err = reader.ReadU32(ref auto_balanced)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.auto_balanced', " + err); return err; }

    {
        // ReadFloat fills a plain float by ref, and a ref argument must have exactly that type, so
        // the value goes through this temporary before being converted into the ObscuredFloat
        // field.
        float meta_tmp_12 = 0;
    if((err = reader.ReadFloat(ref meta_tmp_12)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.difficulty', " + err); return err; }
        difficulty = (ObscuredFloat)meta_tmp_12;
    }
    
    {
        float meta_tmp_13 = 0;
    if((err = reader.ReadFloat(ref meta_tmp_13)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.rel_difficulty', " + err); return err; }
        rel_difficulty = (ObscuredFloat)meta_tmp_13;
    }

    if((err = reader.ReadU32(ref skip_lockbox)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'ConfDungeonDifficulty.skip_lockbox', " + err); return err; }
    return err;
}

    public virtual int getFieldsCount()
    {
        // Nine: time_limit_sec, levels, both rewards, level, auto_balanced, both difficulties and
        // skip_lockbox, in writeFields order.
        return 9;
    }
}

} // namespace game
