/*
 * Defines configuration records for ability evolution, ability extraction and translated message
 * dictionaries, each able to reset, deep-copy, clone and serialise itself through IDataWriter and
 * IDataReader. Writing always goes write, then BeginArray with getFieldsCount, then writeFields,
 * then EndArray. writeFields emits the base class's fields first and then this class's fields in
 * declaration order. Reading mirrors this: read opens the array, readFields resets the object and
 * then consumes values in exactly the same order, and read closes the array. The list-holding
 * classes frame each element with the element's own write and read, so every element is a nested
 * array in the stream.
 */
using System;
using System.Collections.Generic;

namespace game
{
	/// <summary>
	/// Record that extends ConfUpgradeSpec with five values of its own. Its fields go into the
	/// stream after whatever the base class writes, so the base layout has to be read back before
	/// gen.
	/// </summary>
	public class ConfAbilityEvolve : ConfUpgradeSpec, IMetaStruct
	{
		public UInt32 gen = 0;
		public UInt32 evolve_class = 0;
		public EnumItemQuality quality = EnumItemQuality.COMMON;
		public UInt32 resource = 0;
		public UInt32 resource_amount = 0;

		/// <summary>
		/// CLASS_ID returns its own literal rather than this static field, so the two numbers have
		/// to be changed together to stay equal.
		/// </summary>
		public static UInt32 STATIC_CLASS_ID = 31614952;
		public 		 UInt32 CLASS_ID() { return 31614952; }
		public 		 string CLASS_NAME() { return "ConfAbilityEvolve"; }
		/// <summary>
		/// Declared with new, so it hides the base reset instead of overriding it. A call made
		/// through a ConfUpgradeSpec-typed reference runs only the base version and leaves these
		/// five fields untouched. The base part is cleared first, then the local fields go back to
		/// their initialisers.
		/// </summary>
		public new void reset() { 
			base.reset();
			gen = 0;
			evolve_class = 0;
			quality = EnumItemQuality.COMMON;
			resource = 0;
			resource_amount = 0;
		}
		/// <summary>
		/// The cast throws InvalidCastException when other is not a ConfAbilityEvolve, so only
		/// same-type sources are accepted.
		/// </summary>
		public override void copy(IMetaStruct other) {
			copyFrom((ConfAbilityEvolve)other);
		}
		/// <summary>
		/// Resets first so nothing stale survives, then copies the base part. Every local field is
		/// a number or an enum, so plain assignment gives a fully independent copy.
		/// </summary>
		public void copyFrom(ConfAbilityEvolve other) {
			reset();
			base.copyFrom(other);
			gen = other.gen;
			evolve_class = other.evolve_class;
			quality = other.quality;
			resource = other.resource;
			resource_amount = other.resource_amount;
		}
		/// <summary>
		/// Builds a fresh instance and fills it through the virtual copy, so the clone shares no
		/// state with this object.
		/// </summary>
		public override IMetaStruct clone() {
			var t = new ConfAbilityEvolve();
			t.copy(this);
			return t;
		}
		/// <summary>
		/// Any error from the writer is returned at once. In that case EndArray is never called,
		/// and the writer is left partway through the array.
		/// </summary>
		public override MetaIoError write(game.IDataWriter writer) {
			MetaIoError ret = MetaIoError.NoError;
			// The header count comes from the constant in getFieldsCount, not from the values
			// writeFields actually emits. The reader shown here never compares the two.
			ret = writer.BeginArray(getFieldsCount());
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = writeFields(writer);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			return writer.EndArray();
		}
		/// <summary>
		/// Each write is checked, and the first failure is returned, so the stream holds only the
		/// values that came before it. The value order here must match readFields one for one.
		/// </summary>
		public override MetaIoError writeFields(game.IDataWriter writer) {
		 	MetaIoError ret = MetaIoError.NoError;
		 	if ((ret = base.writeFields(writer)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.WriteU32(gen)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.WriteU32(evolve_class)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	// The enum is stored as its underlying Int32 value, and readFields reads an Int32 back
		 	// at the same position.
		 	if ((ret = writer.WriteI32((Int32)quality)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.WriteU32(resource)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.WriteU32(resource_amount)) != MetaIoError.NoError) {
		 		return ret;
		 	}

			return ret;
		}
		public override MetaIoError read(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;
			ret = reader.BeginArray();
			if (ret != MetaIoError.NoError) {
				// A reader that hits the end of its input where this struct should begin reports
				// End. That is turned into InvalidFormat, so a truncated stream counts as
				// malformed and not as a clean stop. Any other error is passed through unchanged.
				return ret == MetaIoError.End ? MetaIoError.InvalidFormat : ret;
			}

			ret = readFields(reader);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = reader.EndArray();
			if (ret != MetaIoError.NoError) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Calls reset before reading anything. If a value fails, every field read so far keeps the
		/// value it just got and every later field keeps its default. Each failure is logged with
		/// the field name before the code is returned.
		/// </summary>
		public override MetaIoError readFields(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;

			reset();
			if ((ret = base.readFields(reader)) != MetaIoError.NoError) {
				return ret;
			}
			if ((ret = reader.ReadU32(ref gen)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityEvolve.gen', " + ret);
				return ret;
			}
			if ((ret = reader.ReadU32(ref evolve_class)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityEvolve.evolve_class', " + ret);
				return ret;
			}
			{
				// The value is read into a temporary because quality is an enum and cannot be
				// passed as ref Int32. The C# cast accepts any integer, so a value matching no
				// EnumItemQuality member is stored as is, without an error.
				Int32 val = 0;
				if ((ret = reader.ReadI32(ref val)) != MetaIoError.NoError) {
					MetaHelper.LogError("Failed read 'ConfAbilityEvolve.quality', " + ret);
					return ret;
				}
				quality = (EnumItemQuality)val;
			}
			if ((ret = reader.ReadU32(ref resource)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityEvolve.resource', " + ret);
				return ret;
			}
			if ((ret = reader.ReadU32(ref resource_amount)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityEvolve.resource_amount', " + ret);
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// A fixed constant that does not follow the five fields declared here. Adding a field
		/// means updating this number by hand.
		/// </summary>
		public override Int32 getFieldsCount() {
			return 8;
		}
	}
	/// <summary>
	/// Configuration holding a list of ConfAbilityEvolve records, written after the ConfBase fields
	/// as one nested array.
	/// </summary>
	public class ConfAbilityEvolves : ConfBase, IMetaStruct
	{
		public List<ConfAbilityEvolve> evolves = new List<ConfAbilityEvolve>();

		public static UInt32 STATIC_CLASS_ID = 98453286;
		public 		 UInt32 CLASS_ID() { return 98453286; }
		public 		 string CLASS_NAME() { return "ConfAbilityEvolves"; }
		public new void reset() { 
			base.reset();
			// Replaces a null list before clearing it, so the rest of the class can use evolves
			// without a null check after any reset.
			if (evolves == null) { evolves = new List<ConfAbilityEvolve>(); }; evolves.Clear();
		}
		public override void copy(IMetaStruct other) {
			copyFrom((ConfAbilityEvolves)other);
		}
		/// <summary>
		/// Deep copy: each source element is copied into a new ConfAbilityEvolve, so changes to one
		/// list's elements never show in the other. A null source list copies as an empty list.
		/// </summary>
		public void copyFrom(ConfAbilityEvolves other) {
			reset();
			base.copyFrom(other);
			for (Int32 i = 0; other.evolves != null && i < other.evolves.Count; ++i) {
				var tmp = new ConfAbilityEvolve();
				tmp.copyFrom(other.evolves[i]);
				evolves.Add(tmp);
			}
		}
		public override IMetaStruct clone() {
			var t = new ConfAbilityEvolves();
			t.copy(this);
			return t;
		}
		public override MetaIoError write(game.IDataWriter writer) {
			MetaIoError ret = MetaIoError.NoError;
			ret = writer.BeginArray(getFieldsCount());
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = writeFields(writer);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			return writer.EndArray();
		}
		public override MetaIoError writeFields(game.IDataWriter writer) {
		 	MetaIoError ret = MetaIoError.NoError;
		 	if ((ret = base.writeFields(writer)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	// A null list is written as an array of length 0, the same as an empty list, so on
		 	// reading it comes back as an empty list.
		 	if ((ret = writer.BeginArray(evolves != null ? evolves.Count : 0)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	// Each element goes through its framed write, so the outer array holds one nested
		 	// array per record. For example, two records give an outer count of 2 followed by two
		 	// inner arrays.
		 	for (Int32 i = 0; evolves != null && i < evolves.Count; ++i) {
		 		if ((ret = evolves[i].write(writer)) != MetaIoError.NoError) {
		 			return ret;
		 		}
		 	}
		 	if ((ret = writer.EndArray()) != MetaIoError.NoError) {
		 		return ret;
		 	}

			return ret;
		}
		public override MetaIoError read(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;
			ret = reader.BeginArray();
			if (ret != MetaIoError.NoError) {
				return ret == MetaIoError.End ? MetaIoError.InvalidFormat : ret;
			}

			ret = readFields(reader);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = reader.EndArray();
			if (ret != MetaIoError.NoError) {
				return ret;
			}
			return ret;
		}
		public override MetaIoError readFields(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;

			reset();
			if ((ret = base.readFields(reader)) != MetaIoError.NoError) {
				return ret;
			}
			// The list is framed by BeginArray and EndArray inside the struct's own array, so two
			// levels of nesting are opened and closed here.
			if ((ret = reader.BeginArray()) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityEvolves.evolves.BeginArray', " + ret);
				return ret;
			}
			{
				Int32 len = 0;
				// The element count comes from the stream. Capacity is raised to that count before
				// any element is read, and only when the count is larger than the current
				// capacity. A negative length leaves capacity alone, and the loop body never runs.
				ret = reader.GetArraySize(ref len);
				if (ret != MetaIoError.NoError) {
					return ret;
				}
				if (evolves.Capacity < len) {
					evolves.Capacity = len;
				}
				// Counts len down to zero, reading one framed record per step. If an element
				// fails, the records already added stay in the list, and the half-read record is
				// dropped.
				for (; len > 0; --len) {
					var tmp = new ConfAbilityEvolve();
					if ((ret = tmp.read(reader)) != MetaIoError.NoError) {
						MetaHelper.LogError("Failed read 'ConfAbilityEvolves.evolves.[]', " + ret);
						return ret;
					}
					evolves.Add(tmp);
				}
			}
			if ((ret = reader.EndArray()) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityEvolves.evolves.EndArray', " + ret);
				return ret;
			}
			return ret;
		}
		public override Int32 getFieldsCount() {
			return 3;
		}
	}
	/// <summary>
	/// Standalone record that is not derived from ConfBase. Its methods are virtual rather than
	/// override, and it writes no base fields. It owns a nested ConfReward.
	/// </summary>
	public class ConfAbilityExtract : IMetaStruct
	{
		public UInt32 gen = 0;
		public EnumItemQuality quality = EnumItemQuality.COMMON;
		public ConfReward reward = new ConfReward();
		public UInt32 cost = 0;

		public static UInt32 STATIC_CLASS_ID = 158672825;
		public 		 UInt32 CLASS_ID() { return 158672825; }
		public 		 string CLASS_NAME() { return "ConfAbilityExtract"; }
		public void reset() {
			 gen = 0;
			 quality = EnumItemQuality.COMMON;
			// Makes sure reward is never null after reset. It keeps and clears the existing
			// instance instead of allocating a new one.
			if (reward == null) { reward = new ConfReward(); };reward.reset();
			 cost = 0;
		}
		public virtual void copy(IMetaStruct other) {
			copyFrom((ConfAbilityExtract)other);
		}
		public void copyFrom(ConfAbilityExtract other) {
			reset();
			 gen = other.gen;
			 quality = other.quality;
			// Copies into the reward instance this object already has, so the two objects never
			// share a ConfReward.
			reward.copyFrom(other.reward);
			 cost = other.cost;
		}
		public virtual IMetaStruct clone() {
			var t = new ConfAbilityExtract();
			t.copy(this);
			return t;
		}
		public virtual MetaIoError write(game.IDataWriter writer) {
			MetaIoError ret = MetaIoError.NoError;
			ret = writer.BeginArray(getFieldsCount());
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = writeFields(writer);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(game.IDataWriter writer) {
		 	MetaIoError ret = MetaIoError.NoError;
		 	if ((ret = writer.WriteU32(gen)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.WriteI32((Int32)quality)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	// The reward is written with its whole-struct write, not writeFields, so it shows up
		 	// here as one nested value in the stream.
		 	if ((ret = reward.write(writer)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.WriteU32(cost)) != MetaIoError.NoError) {
		 		return ret;
		 	}

			return ret;
		}
		public virtual MetaIoError read(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;
			ret = reader.BeginArray();
			if (ret != MetaIoError.NoError) {
				return ret == MetaIoError.End ? MetaIoError.InvalidFormat : ret;
			}

			ret = readFields(reader);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = reader.EndArray();
			if (ret != MetaIoError.NoError) {
				return ret;
			}
			return ret;
		}
		public virtual MetaIoError readFields(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;

			reset();
			if ((ret = reader.ReadU32(ref gen)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityExtract.gen', " + ret);
				return ret;
			}
			{
				Int32 val = 0;
				if ((ret = reader.ReadI32(ref val)) != MetaIoError.NoError) {
					MetaHelper.LogError("Failed read 'ConfAbilityExtract.quality', " + ret);
					return ret;
				}
				quality = (EnumItemQuality)val;
			}
			// Reads the reward with its whole-struct read, matching writeFields. It fills the
			// existing reward object that reset just cleared.
			if ((ret = reward.read(reader)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityExtract.reward', " + ret);
				return ret;
			}
			if ((ret = reader.ReadU32(ref cost)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityExtract.cost', " + ret);
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Matches the four values that writeFields emits: gen, quality, reward and cost.
		/// </summary>
		public virtual Int32 getFieldsCount() {
			return 4;
		}
	}
	/// <summary>
	/// Configuration holding the list gems of ConfAbilityExtract records. It has the same layout
	/// and the same read, write and copy behaviour as ConfAbilityEvolves.
	/// </summary>
	public class ConfAbilityExtracts : ConfBase, IMetaStruct
	{
		public List<ConfAbilityExtract> gems = new List<ConfAbilityExtract>();

		public static UInt32 STATIC_CLASS_ID = 155889924;
		public 		 UInt32 CLASS_ID() { return 155889924; }
		public 		 string CLASS_NAME() { return "ConfAbilityExtracts"; }
		public new void reset() { 
			base.reset();
			if (gems == null) { gems = new List<ConfAbilityExtract>(); }; gems.Clear();
		}
		public override void copy(IMetaStruct other) {
			copyFrom((ConfAbilityExtracts)other);
		}
		public void copyFrom(ConfAbilityExtracts other) {
			reset();
			base.copyFrom(other);
			// Each source entry becomes a new ConfAbilityExtract, so the nested rewards are also
			// copied and not shared.
			for (Int32 i = 0; other.gems != null && i < other.gems.Count; ++i) {
				var tmp = new ConfAbilityExtract();
				tmp.copyFrom(other.gems[i]);
				gems.Add(tmp);
			}
		}
		public override IMetaStruct clone() {
			var t = new ConfAbilityExtracts();
			t.copy(this);
			return t;
		}
		public override MetaIoError write(game.IDataWriter writer) {
			MetaIoError ret = MetaIoError.NoError;
			ret = writer.BeginArray(getFieldsCount());
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = writeFields(writer);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			return writer.EndArray();
		}
		public override MetaIoError writeFields(game.IDataWriter writer) {
		 	MetaIoError ret = MetaIoError.NoError;
		 	if ((ret = base.writeFields(writer)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.BeginArray(gems != null ? gems.Count : 0)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	for (Int32 i = 0; gems != null && i < gems.Count; ++i) {
		 		if ((ret = gems[i].write(writer)) != MetaIoError.NoError) {
		 			return ret;
		 		}
		 	}
		 	if ((ret = writer.EndArray()) != MetaIoError.NoError) {
		 		return ret;
		 	}

			return ret;
		}
		public override MetaIoError read(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;
			ret = reader.BeginArray();
			if (ret != MetaIoError.NoError) {
				return ret == MetaIoError.End ? MetaIoError.InvalidFormat : ret;
			}

			ret = readFields(reader);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = reader.EndArray();
			if (ret != MetaIoError.NoError) {
				return ret;
			}
			return ret;
		}
		public override MetaIoError readFields(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;

			reset();
			if ((ret = base.readFields(reader)) != MetaIoError.NoError) {
				return ret;
			}
			if ((ret = reader.BeginArray()) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityExtracts.gems.BeginArray', " + ret);
				return ret;
			}
			{
				Int32 len = 0;
				ret = reader.GetArraySize(ref len);
				if (ret != MetaIoError.NoError) {
					return ret;
				}
				// Capacity is reserved only when the stream's count is larger than the current
				// capacity. A negative count skips both this step and the loop.
				if (gems.Capacity < len) {
					gems.Capacity = len;
				}
				for (; len > 0; --len) {
					var tmp = new ConfAbilityExtract();
					if ((ret = tmp.read(reader)) != MetaIoError.NoError) {
						MetaHelper.LogError("Failed read 'ConfAbilityExtracts.gems.[]', " + ret);
						return ret;
					}
					gems.Add(tmp);
				}
			}
			if ((ret = reader.EndArray()) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfAbilityExtracts.gems.EndArray', " + ret);
				return ret;
			}
			return ret;
		}
		public override Int32 getFieldsCount() {
			return 3;
		}
	}
	/// <summary>
	/// One translatable message: the source text, its translation, and a list of plural forms
	/// stored as a nested string array.
	/// </summary>
	public class ConfI18NMsg : IMetaStruct
	{
		public string msg = string.Empty;
		public string translation = string.Empty;
		public List<string> plurals = new List<string>();

		public static UInt32 STATIC_CLASS_ID = 223189571;
		public 		 UInt32 CLASS_ID() { return 223189571; }
		public 		 string CLASS_NAME() { return "ConfI18NMsg"; }
		/// <summary>
		/// Plain reset with no base class. Strings go back to empty, not null, and plurals is
		/// re-created if it was null, then cleared.
		/// </summary>
		public void reset() {
			 msg = string.Empty;
			 translation = string.Empty;
			if (plurals == null) { plurals = new List<string>(); }; plurals.Clear();
		}
		public virtual void copy(IMetaStruct other) {
			copyFrom((ConfI18NMsg)other);
		}
		public void copyFrom(ConfI18NMsg other) {
			reset();
			 msg = other.msg;
			 translation = other.translation;
			// The strings are copied by reference, which is enough because .NET strings are
			// immutable. Only the list itself is new.
			for (Int32 i = 0; other.plurals != null && i < other.plurals.Count; ++i) {
				var tmp = other.plurals[i];
				plurals.Add(tmp);
			}
		}
		public virtual IMetaStruct clone() {
			var t = new ConfI18NMsg();
			t.copy(this);
			return t;
		}
		public virtual MetaIoError write(game.IDataWriter writer) {
			MetaIoError ret = MetaIoError.NoError;
			ret = writer.BeginArray(getFieldsCount());
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = writeFields(writer);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(game.IDataWriter writer) {
		 	MetaIoError ret = MetaIoError.NoError;
		 	if ((ret = writer.WriteString(msg)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.WriteString(translation)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	// Plural forms are written as a nested array of strings, and a null list is written as
		 	// length 0.
		 	if ((ret = writer.BeginArray(plurals != null ? plurals.Count : 0)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	for (Int32 i = 0; plurals != null && i < plurals.Count; ++i) {
		 		if ((ret = writer.WriteString(plurals[i])) != MetaIoError.NoError) {
		 			return ret;
		 		}
		 	}
		 	if ((ret = writer.EndArray()) != MetaIoError.NoError) {
		 		return ret;
		 	}

			return ret;
		}
		public virtual MetaIoError read(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;
			ret = reader.BeginArray();
			if (ret != MetaIoError.NoError) {
				return ret == MetaIoError.End ? MetaIoError.InvalidFormat : ret;
			}

			ret = readFields(reader);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = reader.EndArray();
			if (ret != MetaIoError.NoError) {
				return ret;
			}
			return ret;
		}
		public virtual MetaIoError readFields(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;

			reset();
			// ReadString writes straight into the field through ref, so after a failure here msg
			// may hold whatever the reader left in it.
			if ((ret = reader.ReadString(ref msg)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfI18NMsg.msg', " + ret);
				return ret;
			}
			if ((ret = reader.ReadString(ref translation)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfI18NMsg.translation', " + ret);
				return ret;
			}
			if ((ret = reader.BeginArray()) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfI18NMsg.plurals.BeginArray', " + ret);
				return ret;
			}
			{
				Int32 len = 0;
				ret = reader.GetArraySize(ref len);
				if (ret != MetaIoError.NoError) {
					return ret;
				}
				if (plurals.Capacity < len) {
					plurals.Capacity = len;
				}
				// Each plural starts as string.Empty before the read and is added only if the read
				// succeeds. If a read fails, the forms read before it stay in plurals.
				for (; len > 0; --len) {
					var tmp = string.Empty;
					if ((ret = reader.ReadString(ref tmp)) != MetaIoError.NoError) {
						MetaHelper.LogError("Failed read 'ConfI18NMsg.plurals.[]', " + ret);
						return ret;
					}
					plurals.Add(tmp);
				}
			}
			if ((ret = reader.EndArray()) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfI18NMsg.plurals.EndArray', " + ret);
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Equals the three values written by writeFields: msg, translation and the plurals array.
		/// </summary>
		public virtual Int32 getFieldsCount() {
			return 3;
		}
	}
	/// <summary>
	/// A language dictionary: the lang string followed by a nested array of ConfI18NMsg entries,
	/// after the ConfBase fields.
	/// </summary>
	public class ConfI18NDict : ConfBase, IMetaStruct
	{
		public string lang = string.Empty;
		public List<ConfI18NMsg> msgs = new List<ConfI18NMsg>();

		public static UInt32 STATIC_CLASS_ID = 45591344;
		public 		 UInt32 CLASS_ID() { return 45591344; }
		public 		 string CLASS_NAME() { return "ConfI18NDict"; }
		public new void reset() { 
			base.reset();
			 lang = string.Empty;
			if (msgs == null) { msgs = new List<ConfI18NMsg>(); }; msgs.Clear();
		}
		public override void copy(IMetaStruct other) {
			copyFrom((ConfI18NDict)other);
		}
		public void copyFrom(ConfI18NDict other) {
			reset();
			base.copyFrom(other);
			 lang = other.lang;
			// Each message is deep-copied into a new ConfI18NMsg, so the plural lists are not
			// shared between dictionaries.
			for (Int32 i = 0; other.msgs != null && i < other.msgs.Count; ++i) {
				var tmp = new ConfI18NMsg();
				tmp.copyFrom(other.msgs[i]);
				msgs.Add(tmp);
			}
		}
		public override IMetaStruct clone() {
			var t = new ConfI18NDict();
			t.copy(this);
			return t;
		}
		public override MetaIoError write(game.IDataWriter writer) {
			MetaIoError ret = MetaIoError.NoError;
			ret = writer.BeginArray(getFieldsCount());
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = writeFields(writer);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			return writer.EndArray();
		}
		public override MetaIoError writeFields(game.IDataWriter writer) {
		 	MetaIoError ret = MetaIoError.NoError;
		 	if ((ret = base.writeFields(writer)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	if ((ret = writer.WriteString(lang)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	// The message count is written first and each message follows as its own framed array.
		 	// A null list counts as zero messages.
		 	if ((ret = writer.BeginArray(msgs != null ? msgs.Count : 0)) != MetaIoError.NoError) {
		 		return ret;
		 	}
		 	for (Int32 i = 0; msgs != null && i < msgs.Count; ++i) {
		 		if ((ret = msgs[i].write(writer)) != MetaIoError.NoError) {
		 			return ret;
		 		}
		 	}
		 	if ((ret = writer.EndArray()) != MetaIoError.NoError) {
		 		return ret;
		 	}

			return ret;
		}
		public override MetaIoError read(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;
			ret = reader.BeginArray();
			if (ret != MetaIoError.NoError) {
				return ret == MetaIoError.End ? MetaIoError.InvalidFormat : ret;
			}

			ret = readFields(reader);
			if (ret != MetaIoError.NoError) {
				return ret;
			}

			ret = reader.EndArray();
			if (ret != MetaIoError.NoError) {
				return ret;
			}
			return ret;
		}
		public override MetaIoError readFields(game.IDataReader reader) {
			MetaIoError ret = MetaIoError.NoError;

			reset();
			if ((ret = base.readFields(reader)) != MetaIoError.NoError) {
				return ret;
			}
			// lang is read after the base fields and before the message list, the same order
			// writeFields uses.
			if ((ret = reader.ReadString(ref lang)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfI18NDict.lang', " + ret);
				return ret;
			}
			if ((ret = reader.BeginArray()) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfI18NDict.msgs.BeginArray', " + ret);
				return ret;
			}
			{
				Int32 len = 0;
				ret = reader.GetArraySize(ref len);
				if (ret != MetaIoError.NoError) {
					return ret;
				}
				if (msgs.Capacity < len) {
					msgs.Capacity = len;
				}
				// Reads one framed ConfI18NMsg per step. If any message fails, the whole read
				// stops, and the messages already added stay in msgs.
				for (; len > 0; --len) {
					var tmp = new ConfI18NMsg();
					if ((ret = tmp.read(reader)) != MetaIoError.NoError) {
						MetaHelper.LogError("Failed read 'ConfI18NDict.msgs.[]', " + ret);
						return ret;
					}
					msgs.Add(tmp);
				}
			}
			if ((ret = reader.EndArray()) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'ConfI18NDict.msgs.EndArray', " + ret);
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// A fixed value that does not follow the two fields declared here. It must be updated by
		/// hand whenever the written layout changes.
		/// </summary>
		public override Int32 getFieldsCount() {
			return 4;
		}
	}
}
