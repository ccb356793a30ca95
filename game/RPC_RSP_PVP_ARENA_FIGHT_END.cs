/*
 * Holds a two-field message, an unsigned status and a list of outcome records, and moves it
 * between objects and an IDataWriter/IDataReader stream. write and read frame the message as an
 * array of getFieldsCount entries and hand the body to writeFields and readFields. Those two must
 * emit and consume the same values in the same order: status, then a nested array of outcomes.
 * After reset, copyFrom, clone or readFields runs, the outcome list is not null, because each of
 * them starts from reset or the constructor.
 */
using System;
using System.Collections.Generic;

namespace game
{
public class RPC_RSP_PVP_ARENA_FIGHT_END : IMetaStruct
{
	public uint status;
	/// <summary>
	/// A null list here is treated as empty by writeFields and copyFrom, and reset replaces it with
	/// a new list.
	/// </summary>
	public List<DataPvpOutcome> outcome;

	public RPC_RSP_PVP_ARENA_FIGHT_END()
	{
		this.outcome = new List<DataPvpOutcome>();
	}

	/// <summary>
	/// CLASS_ID returns the same number as a literal, so assigning this public static field does
	/// not change what CLASS_ID reports.
	/// </summary>
	public static uint STATIC_CLASS_ID = 33427431u;

	public uint CLASS_ID()
	{
		return 33427431u;
	}

	public string CLASS_NAME()
	{
		return "RPC_RSP_PVP_ARENA_FIGHT_END";
	}

	public void reset()
	{
		this.status = 0u;
		if (this.outcome == null) {
			this.outcome = new List<DataPvpOutcome>();
		}
		this.outcome.Clear();
	}

	public virtual void copy(IMetaStruct other)
	{
		// The cast throws InvalidCastException for any other IMetaStruct type, so callers must
		// pass this exact class.
		this.copyFrom((RPC_RSP_PVP_ARENA_FIGHT_END)other);
	}

	/// <summary>
	/// Each outcome is rebuilt in a fresh local that starts from default and is filled by its own
	/// copyFrom, rather than other's element being appended directly; a null source list gives an
	/// empty result.
	/// </summary>
	public void copyFrom(RPC_RSP_PVP_ARENA_FIGHT_END other)
	{
		this.reset();
		this.status = other.status;
		int i = 0;
		while (other.outcome != null && i < other.outcome.Count) {
			DataPvpOutcome item = default(DataPvpOutcome);
			item.copyFrom(other.outcome[i]);
			this.outcome.Add(item);
			i++;
		}
	}

	public virtual IMetaStruct clone()
	{
		RPC_RSP_PVP_ARENA_FIGHT_END newStruct = new RPC_RSP_PVP_ARENA_FIGHT_END();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		if ((metaIoError = writer.WriteU32(this.status)) != MetaIoError.NoError) {
			return metaIoError;
		}
		// A null list is written as a zero-length array, so a reader still finds the array and
		// decodes zero outcomes.
		if ((metaIoError = writer.BeginArray((this.outcome == null) ? 0 : this.outcome.Count)) != MetaIoError.NoError) {
			return metaIoError;
		}
		for (int i = 0; i < ((this.outcome == null) ? 0 : this.outcome.Count); i++) {
			if ((metaIoError = ((IMetaStruct)this.outcome[i]).write(writer)) != MetaIoError.NoError) {
				return metaIoError;
			}
		}
		if ((metaIoError = writer.EndArray()) != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			// Only a missing outer array is escalated from FieldNotFound to CriticalFieldNotFound;
			// errors from readFields and EndArray are returned unchanged.
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		// Because the object is cleared first, outcomes decoded before a failure stay in the list:
		// with 5 in the stream and a failure on the third, 2 remain.
		this.reset();
		if ((metaIoError = reader.ReadU32(ref this.status)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_FIGHT_END.status', " + metaIoError.ToString());
			return metaIoError;
		}
		if ((metaIoError = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_FIGHT_END.outcome.BeginArray', " + metaIoError.ToString());
			return metaIoError;
		}
		int num = 0;
		metaIoError = reader.GetArraySize(ref num);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		// Capacity is only ever raised; a count of zero or below leaves it alone, and the loop
		// below then does not run.
		if (this.outcome.Capacity < num) {
			this.outcome.Capacity = num;
		}
		while (num > 0) {
			DataPvpOutcome item = default(DataPvpOutcome);
			if ((metaIoError = item.read(reader)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_FIGHT_END.outcome.[]', " + metaIoError.ToString());
				return metaIoError;
			}
			this.outcome.Add(item);
			num--;
		}
		if ((metaIoError = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_FIGHT_END.outcome.EndArray', " + metaIoError.ToString());
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		// Must equal the number of top-level values writeFields emits (status and the outcome
		// array), because write announces this count before any field.
		return 2;
	}
}
}
