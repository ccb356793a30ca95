/*
 * Defines PvP arena configuration records that deep-copy themselves and serialize through
 * IDataWriter and IDataReader as nested arrays. ConfPvPArena is the root: it writes its ConfBase
 * fields first, then three numbers, then lists of rating ranges, initial ratings, leagues and
 * matching tables, then the rules text. Each ConfPvPArenaMatching holds a rating bound and a list
 * of ConfPvPArenaMatchingOption values. ConfModifierRatingValue, ConfRatingUpgradeMult and
 * ConfRatingQualityMult follow the same pattern but are not nested in the arena records here.
 * Every record writes an array header sized by getFieldsCount, then its fields in a fixed order,
 * and reads them back in that order after a reset, so writeFields and readFields must always
 * change together.
 */
using System.Collections.Generic;

namespace game
{
	/// <summary>
	/// A record of three floats that serializes as a three-element array. It is stored only as an
	/// element of ConfPvPArenaMatching.options, which writes, reads and copies it element by
	/// element.
	/// </summary>
	public class ConfPvPArenaMatchingOption : IMetaStruct
	{
		/// <summary>
		/// CLASS_ID returns this value; writeFields never writes it. The field is static and not
		/// readonly, so assigning it changes the id reported by every instance.
		/// </summary>
		public static uint STATIC_CLASS_ID = 96373495u;

		///<summary>
		///Параметры матчинга для игроков не защитника (перераспределенин рейтинга, выбор противников)
		///</summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat rating_win_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1.0f;
		/// <summary>
		/// Written and read right after rating_win_mult. Both deltas default to 0 in the
		/// initializer and in reset.
		/// </summary>
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat delta_low = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat delta_high = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
		public uint CLASS_ID()
		{
			return STATIC_CLASS_ID;
		}
		
		public string CLASS_NAME()
		{
			return "ConfPvPArenaMatchingOption";
		}
		
		public void reset()
		{
			// The multiplier resets to 1.0, not 0, matching its initializer. A freshly reset
			// option therefore scales by one and has zero deltas.
			this.rating_win_mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)1.0f;
			this.delta_low = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
			this.delta_high = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
		}
		
		public virtual void copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException when other is a different IMetaStruct type. A
			// null other gets through the cast and then fails inside copyFrom on the first field
			// access.
			this.copyFrom((ConfPvPArenaMatchingOption)(other));
		}
		
		public void copyFrom(ConfPvPArenaMatchingOption other)
		{
			// Resetting first means every field ends up either copied or at its default. Here all
			// three fields are then overwritten, so the copy matches the source exactly.
			this.reset();
			this.rating_win_mult = other.rating_win_mult;
			this.delta_low = other.delta_low;
			this.delta_high = other.delta_high;
		}
		
		public virtual IMetaStruct clone()
		{
			// Builds the clone through the virtual copy, so the result is an independent instance
			// whose three values equal this one's.
			ConfPvPArenaMatchingOption result = new ConfPvPArenaMatchingOption();
			result.copy(this);
			return result;
		}
		
		public virtual MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError; 
			// The header announces getFieldsCount() elements, which is 3 here, and writeFields
			// must emit exactly that many values in between.
			err = writer.BeginArray(this.getFieldsCount());
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			// Any writer error returns at once, leaving the opened array unclosed; EndArray runs
			// only after all fields succeed.
			err = this.writeFields(writer);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			return writer.EndArray();
		}

		/// <summary>
		/// Field order here fixes the wire layout: rating_win_mult, delta_low, delta_high.
		/// ObscuredFloat converts implicitly to the float that WriteFloat takes.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError;
			// _class_id auto property: no need to write
			if((err = writer.WriteFloat(this.rating_win_mult)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.WriteFloat(this.delta_low)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.WriteFloat(this.delta_high)) != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			err = reader.BeginArray();
			if(err != MetaIoError.NoError)
			{
				// An EndOfArray result where a struct header is expected is reported as Corrupted,
				// so callers can tell a truncated record apart from a normal list end. Other
				// errors pass through unchanged.
				return err == MetaIoError.EndOfArray ? MetaIoError.Corrupted : err;
			}
			
			err = this.readFields(reader);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = reader.EndArray();
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			// Reset before reading so that, if a read fails partway, the fields not yet read hold
			// their defaults rather than stale values from earlier data.
			this.reset();
			// field rating_win_mult
			float renamed_field_rating_win_mult = 0f;
			if((err = reader.ReadFloat(ref renamed_field_rating_win_mult)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfPvPArenaMatchingOption.rating_win_mult', " + err);
				return err;
			}
			this.rating_win_mult = renamed_field_rating_win_mult;
			
			// field delta_low
			float renamed_field_delta_low = 0f;
			if((err = reader.ReadFloat(ref renamed_field_delta_low)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfPvPArenaMatchingOption.delta_low', " + err);
				return err;
			}
			this.delta_low = renamed_field_delta_low;
			
			// field delta_high
			float renamed_field_delta_high = 0f;
			if((err = reader.ReadFloat(ref renamed_field_delta_high)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfPvPArenaMatchingOption.delta_high', " + err);
				return err;
			}
			this.delta_high = renamed_field_delta_high;
			
			return err;
		}
		/// <summary>
		/// Must equal the number of values writeFields emits, which is 3, because write passes it
		/// as the array header size.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 3;
		}
	}
}

namespace game
{
	/// <summary>
	/// Serializes as a two-element array: max_rating as a U32, then a nested array of options, each
	/// option being its own three-float array. For example, max_rating 1500 with two options writes
	/// [1500, [[m, lo, hi], [m, lo, hi]]].
	/// </summary>
	public class ConfPvPArenaMatching : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 30396022u;

		///<summary>
		///Максимальный рейтинг до которого применяются параметры матчинга. Все рейтинги выше последнего будут попадать в последний интервал
		///</summary>
		public uint max_rating = 0u;
		/// <summary>
		/// Initialized non-null, and reset recreates it if it was set to null. Serialization and
		/// copying also treat a null list as empty.
		/// </summary>
		public List<ConfPvPArenaMatchingOption> options = new List<ConfPvPArenaMatchingOption>();
		public uint CLASS_ID()
		{
			return STATIC_CLASS_ID;
		}
		
		public string CLASS_NAME()
		{
			return "ConfPvPArenaMatching";
		}
		
		public void reset()
		{
			this.max_rating = 0u;
			// Guards against a caller having assigned null, so Clear and the later Add calls in
			// copyFrom and readFields always have a list to work on.
			if(this.options == null)
			{
				this.options = new List<ConfPvPArenaMatchingOption>();
			}
			this.options.Clear();
		}
		
		public virtual void copy(IMetaStruct other)
		{
			this.copyFrom((ConfPvPArenaMatching)(other));
		}
		
		public void copyFrom(ConfPvPArenaMatching other)
		{
			this.reset();
			this.max_rating = other.max_rating;
			// The null check sits in the loop condition, so a null source list copies as empty.
			// Each option is rebuilt with copyFrom, so the copy shares no option objects with the
			// source.
			for(int i = 0; other.options != null && i < other.options.Count; i++)
			{
				ConfPvPArenaMatchingOption clone_options = new ConfPvPArenaMatchingOption();
				clone_options.copyFrom(other.options[i]);
				this.options.Add(clone_options);
			}
		}
		
		public virtual IMetaStruct clone()
		{
			ConfPvPArenaMatching result = new ConfPvPArenaMatching();
			result.copy(this);
			return result;
		}
		
		public virtual MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError; 
			err = writer.BeginArray(this.getFieldsCount());
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = this.writeFields(writer);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			return writer.EndArray();
		}

		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError;
			// _class_id auto property: no need to write
			if((err = writer.WriteU32(this.max_rating)) != MetaIoError.NoError)
			{
				return err;
			}
			// A null list writes a header of count 0 and, because the loop also checks for null,
			// no elements. It reads back as an empty list.
			if((err = writer.BeginArray(this.options != null ? this.options.Count : 0)) != MetaIoError.NoError)
			{
				return err;
			}
			for(int i = 0; this.options != null && i < this.options.Count; i++)
			{
				// Each option writes its own array header, so options nest as arrays inside the
				// options array.
				if((err = this.options[i].write(writer)) != MetaIoError.NoError)
				{
					return err;
				}
			}
			if((err = writer.EndArray()) != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			err = reader.BeginArray();
			if(err != MetaIoError.NoError)
			{
				return err == MetaIoError.EndOfArray ? MetaIoError.Corrupted : err;
			}
			
			err = this.readFields(reader);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = reader.EndArray();
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			this.reset();
			// field max_rating
			if((err = reader.ReadU32(ref this.max_rating)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfPvPArenaMatching.max_rating', " + err);
				return err;
			}
			
			// field options
			{
				// The options list is its own array inside this record's array, so it needs a
				// separate BeginArray and a matching EndArray after the elements.
				if((err = reader.BeginArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArenaMatching.options.BeginArray', " + err);
					return err;
				}
				int options_Length = 0;
				if((err = reader.GetArraySize(ref options_Length)) != MetaIoError.NoError)
				{
					return err;
				}
				// Grows the capacity once to the announced length to avoid repeated reallocation
				// while adding. A zero or negative length skips this and leaves the list empty.
				if(this.options.Capacity < options_Length)
				{
					this.options.Capacity = options_Length;
				}
				for(int i = 0; i < options_Length; i++)
				{
					ConfPvPArenaMatchingOption renamed_field_options = new ConfPvPArenaMatchingOption();
					// Each element goes through the option's full read, which expects its own
					// array header. A failure drops that element and returns, keeping the options
					// already added.
					if((err = renamed_field_options.read(reader)) != MetaIoError.NoError)
					{
						MetaHelper.LogError("Failed read 'ConfPvPArenaMatching.options.[]', " + err);
						return err;
					}
					this.options.Add(renamed_field_options);
				}
				if((err = reader.EndArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArenaMatching.options.EndArray', " + err);
					return err;
				}
			}
			return err;
		}
		/// <summary>
		/// Counts max_rating and the options array as two entries; the options' own fields are
		/// counted by their nested headers.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
}

namespace game
{
	/// <summary>
	/// Root arena record; unlike the other records it derives from ConfBase and overrides copy,
	/// clone, write, read and their field helpers, chaining to the base for the inherited fields.
	/// Lists are deep-copied element by element, and the rules text is held as a single string plus
	/// a string list.
	/// </summary>
	public class ConfPvPArena : ConfBase, IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 36770974u;

		///<summary>
		///Поле elo_norm задает нормаировачную константу для расчета рейтинговых коэффициентов
		///</summary>
		public uint elo_norm = 0u;

		///<summary>
		///Поле elo_mult задает норимровачный коэффициент очков рейтинга за единичный результат победы.
		///</summary>
		public uint elo_mult = 0u;
		/// <summary>
		/// Written and read as a U32 right after elo_mult and before the rating ranges.
		/// </summary>
		public uint currency = 0u;
		public List<ConfPvPArenaRatingRange> rating_ranges = new List<ConfPvPArenaRatingRange>();

		///<summary>
		///Поле initial_rating задает начальный рейтинг аккаунтов с различным количеством матчей.
		///</summary>
		public List<ConfPvPArenaInitRating> initial_rating = new List<ConfPvPArenaInitRating>();
		public List<ConfPvPArenaLeague> leagues = new List<ConfPvPArenaLeague>();
		public List<ConfPvPArenaMatching> matching = new List<ConfPvPArenaMatching>();
		/// <summary>
		/// A non-empty _rules takes precedence in the rules getter; when it is empty the getter
		/// falls back to __rules.
		/// </summary>
		public string _rules = string.Empty;
		public string rules
		{
			// With _rules set to "key" the getter returns MetaHelper.L_T("key"); with _rules empty
			// and __rules holding ["a", "b"] it returns MetaHelper.L_FromList on that list. The
			// setter writes only _rules and never touches __rules.
			get { return _rules.Length != 0 ? MetaHelper.L_T(_rules) : MetaHelper.L_FromList(__rules); }
			set { _rules = value; }
		}
		/// <summary>
		/// Serialized as the last field, after _rules, as an array of strings. Reset clears it and
		/// copyFrom copies its entries one by one.
		/// </summary>
		public List<string> __rules = new List<string>();
		public uint CLASS_ID()
		{
			return STATIC_CLASS_ID;
		}
		
		public string CLASS_NAME()
		{
			return "ConfPvPArena";
		}
		
		public void reset()
		{
			// Clears the inherited ConfBase state first, then this class's scalars and lists, so
			// one reset call returns the whole object to its defaults.
			base.reset();

			this.elo_norm = 0u;
			this.elo_mult = 0u;
			this.currency = 0u;
			if(this.rating_ranges == null)
			{
				this.rating_ranges = new List<ConfPvPArenaRatingRange>();
			}
			this.rating_ranges.Clear();
			if(this.initial_rating == null)
			{
				this.initial_rating = new List<ConfPvPArenaInitRating>();
			}
			this.initial_rating.Clear();
			if(this.leagues == null)
			{
				this.leagues = new List<ConfPvPArenaLeague>();
			}
			this.leagues.Clear();
			if(this.matching == null)
			{
				this.matching = new List<ConfPvPArenaMatching>();
			}
			this.matching.Clear();
			this._rules = string.Empty;
			if(this.__rules == null)
			{
				this.__rules = new List<string>();
			}
			this.__rules.Clear();
		}
		
		public override void copy(IMetaStruct other)
		{
			this.copyFrom((ConfPvPArena)(other));
		}
		
		public void copyFrom(ConfPvPArena other)
		{
			this.reset();
			// base.copyFrom runs after the full reset and before this class's fields, so inherited
			// and own fields both come from other.
			base.copyFrom(other);
			this.elo_norm = other.elo_norm;
			this.elo_mult = other.elo_mult;
			this.currency = other.currency;
			// Each list is rebuilt with fresh element instances via copyFrom, so changing an
			// element of the copy never affects the source. Null source lists copy as empty.
			for(int i = 0; other.rating_ranges != null && i < other.rating_ranges.Count; i++)
			{
				ConfPvPArenaRatingRange clone_rating_ranges = new ConfPvPArenaRatingRange();
				clone_rating_ranges.copyFrom(other.rating_ranges[i]);
				this.rating_ranges.Add(clone_rating_ranges);
			}
			for(int i = 0; other.initial_rating != null && i < other.initial_rating.Count; i++)
			{
				ConfPvPArenaInitRating clone_initial_rating = new ConfPvPArenaInitRating();
				clone_initial_rating.copyFrom(other.initial_rating[i]);
				this.initial_rating.Add(clone_initial_rating);
			}
			for(int i = 0; other.leagues != null && i < other.leagues.Count; i++)
			{
				ConfPvPArenaLeague clone_leagues = new ConfPvPArenaLeague();
				clone_leagues.copyFrom(other.leagues[i]);
				this.leagues.Add(clone_leagues);
			}
			for(int i = 0; other.matching != null && i < other.matching.Count; i++)
			{
				ConfPvPArenaMatching clone_matching = new ConfPvPArenaMatching();
				clone_matching.copyFrom(other.matching[i]);
				this.matching.Add(clone_matching);
			}
			// Strings are immutable, so the _rules reference and each __rules entry can be shared
			// with the source without any per-character copy.
			this._rules = other._rules;
			for(int i = 0; other.__rules != null && i < other.__rules.Count; i++)
			{
				this.__rules.Add(other.__rules[i]);
			}
		}
		
		public override IMetaStruct clone()
		{
			ConfPvPArena result = new ConfPvPArena();
			result.copy(this);
			return result;
		}
		
		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError; 
			err = writer.BeginArray(this.getFieldsCount());
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = this.writeFields(writer);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			return writer.EndArray();
		}

		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError;
			// _class_id auto property: no need to write
			if((err = base.writeFields(writer)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.WriteU32(this.elo_norm)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.WriteU32(this.elo_mult)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.WriteU32(this.currency)) != MetaIoError.NoError)
			{
				return err;
			}
			// Each of the four object lists is written as a count header, each element's own write
			// (which adds the element's own array header), then EndArray. A null list writes count
			// 0.
			if((err = writer.BeginArray(this.rating_ranges != null ? this.rating_ranges.Count : 0)) != MetaIoError.NoError)
			{
				return err;
			}
			for(int i = 0; this.rating_ranges != null && i < this.rating_ranges.Count; i++)
			{
				if((err = this.rating_ranges[i].write(writer)) != MetaIoError.NoError)
				{
					return err;
				}
			}
			if((err = writer.EndArray()) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.BeginArray(this.initial_rating != null ? this.initial_rating.Count : 0)) != MetaIoError.NoError)
			{
				return err;
			}
			for(int i = 0; this.initial_rating != null && i < this.initial_rating.Count; i++)
			{
				if((err = this.initial_rating[i].write(writer)) != MetaIoError.NoError)
				{
					return err;
				}
			}
			if((err = writer.EndArray()) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.BeginArray(this.leagues != null ? this.leagues.Count : 0)) != MetaIoError.NoError)
			{
				return err;
			}
			for(int i = 0; this.leagues != null && i < this.leagues.Count; i++)
			{
				if((err = this.leagues[i].write(writer)) != MetaIoError.NoError)
				{
					return err;
				}
			}
			if((err = writer.EndArray()) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.BeginArray(this.matching != null ? this.matching.Count : 0)) != MetaIoError.NoError)
			{
				return err;
			}
			for(int i = 0; this.matching != null && i < this.matching.Count; i++)
			{
				if((err = this.matching[i].write(writer)) != MetaIoError.NoError)
				{
					return err;
				}
			}
			if((err = writer.EndArray()) != MetaIoError.NoError)
			{
				return err;
			}
			// _rules is written as one string and __rules as a separate string array, so both
			// forms of the rules text survive a round-trip, including an empty _rules.
			if((err = writer.WriteString(this._rules)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.BeginArray(this.__rules != null ? this.__rules.Count : 0)) != MetaIoError.NoError)
			{
				return err;
			}
			for(int i = 0; this.__rules != null && i < this.__rules.Count; i++)
			{
				if((err = writer.WriteString(this.__rules[i])) != MetaIoError.NoError)
				{
					return err;
				}
			}
			if((err = writer.EndArray()) != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			err = reader.BeginArray();
			if(err != MetaIoError.NoError)
			{
				return err == MetaIoError.EndOfArray ? MetaIoError.Corrupted : err;
			}
			
			err = this.readFields(reader);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = reader.EndArray();
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			this.reset();
			// reset has already cleared the base state through base.reset; base.readFields then
			// fills the inherited fields before this class reads its own.
			if((err = base.readFields(reader)) != MetaIoError.NoError)
			{
				return err;
			}
			// field elo_norm
			if((err = reader.ReadU32(ref this.elo_norm)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfPvPArena.elo_norm', " + err);
				return err;
			}
			
			// field elo_mult
			if((err = reader.ReadU32(ref this.elo_mult)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfPvPArena.elo_mult', " + err);
				return err;
			}
			
			// field currency
			if((err = reader.ReadU32(ref this.currency)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfPvPArena.currency', " + err);
				return err;
			}
			
			// field rating_ranges
			{
				if((err = reader.BeginArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.rating_ranges.BeginArray', " + err);
					return err;
				}
				int rating_ranges_Length = 0;
				// A GetArraySize failure returns without logging, unlike the other failure paths
				// in this method.
				if((err = reader.GetArraySize(ref rating_ranges_Length)) != MetaIoError.NoError)
				{
					return err;
				}
				if(this.rating_ranges.Capacity < rating_ranges_Length)
				{
					this.rating_ranges.Capacity = rating_ranges_Length;
				}
				// Elements are read and added one at a time, so an error partway leaves the
				// earlier elements in the list and the rest of the record at reset defaults.
				for(int i = 0; i < rating_ranges_Length; i++)
				{
					ConfPvPArenaRatingRange renamed_field_rating_ranges = new ConfPvPArenaRatingRange();
					if((err = renamed_field_rating_ranges.read(reader)) != MetaIoError.NoError)
					{
						MetaHelper.LogError("Failed read 'ConfPvPArena.rating_ranges.[]', " + err);
						return err;
					}
					this.rating_ranges.Add(renamed_field_rating_ranges);
				}
				if((err = reader.EndArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.rating_ranges.EndArray', " + err);
					return err;
				}
			}

			// field initial_rating
			{
				if((err = reader.BeginArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.initial_rating.BeginArray', " + err);
					return err;
				}
				int initial_rating_Length = 0;
				if((err = reader.GetArraySize(ref initial_rating_Length)) != MetaIoError.NoError)
				{
					return err;
				}
				if(this.initial_rating.Capacity < initial_rating_Length)
				{
					this.initial_rating.Capacity = initial_rating_Length;
				}
				for(int i = 0; i < initial_rating_Length; i++)
				{
					ConfPvPArenaInitRating renamed_field_initial_rating = new ConfPvPArenaInitRating();
					if((err = renamed_field_initial_rating.read(reader)) != MetaIoError.NoError)
					{
						MetaHelper.LogError("Failed read 'ConfPvPArena.initial_rating.[]', " + err);
						return err;
					}
					this.initial_rating.Add(renamed_field_initial_rating);
				}
				if((err = reader.EndArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.initial_rating.EndArray', " + err);
					return err;
				}
			}

			// field leagues
			{
				if((err = reader.BeginArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.leagues.BeginArray', " + err);
					return err;
				}
				int leagues_Length = 0;
				if((err = reader.GetArraySize(ref leagues_Length)) != MetaIoError.NoError)
				{
					return err;
				}
				if(this.leagues.Capacity < leagues_Length)
				{
					this.leagues.Capacity = leagues_Length;
				}
				for(int i = 0; i < leagues_Length; i++)
				{
					ConfPvPArenaLeague renamed_field_leagues = new ConfPvPArenaLeague();
					if((err = renamed_field_leagues.read(reader)) != MetaIoError.NoError)
					{
						MetaHelper.LogError("Failed read 'ConfPvPArena.leagues.[]', " + err);
						return err;
					}
					this.leagues.Add(renamed_field_leagues);
				}
				if((err = reader.EndArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.leagues.EndArray', " + err);
					return err;
				}
			}

			// field matching
			{
				if((err = reader.BeginArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.matching.BeginArray', " + err);
					return err;
				}
				int matching_Length = 0;
				if((err = reader.GetArraySize(ref matching_Length)) != MetaIoError.NoError)
				{
					return err;
				}
				if(this.matching.Capacity < matching_Length)
				{
					this.matching.Capacity = matching_Length;
				}
				for(int i = 0; i < matching_Length; i++)
				{
					ConfPvPArenaMatching renamed_field_matching = new ConfPvPArenaMatching();
					// Each matching entry reads its own nested options list, so a failure deep
					// inside an option surfaces here as the matching element's error.
					if((err = renamed_field_matching.read(reader)) != MetaIoError.NoError)
					{
						MetaHelper.LogError("Failed read 'ConfPvPArena.matching.[]', " + err);
						return err;
					}
					this.matching.Add(renamed_field_matching);
				}
				if((err = reader.EndArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.matching.EndArray', " + err);
					return err;
				}
			}
			// field _rules
			if((err = reader.ReadString(ref this._rules)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfPvPArena._rules', " + err);
				return err;
			}
			
			// field __rules
			{
				if((err = reader.BeginArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.__rules.BeginArray', " + err);
					return err;
				}
				int __rules_Length = 0;
				if((err = reader.GetArraySize(ref __rules_Length)) != MetaIoError.NoError)
				{
					return err;
				}
				if(this.__rules.Capacity < __rules_Length)
				{
					this.__rules.Capacity = __rules_Length;
				}
				for(int i = 0; i < __rules_Length; i++)
				{
					// Each entry starts as string.Empty and is added only after ReadString
					// succeeds.
					string renamed_field___rules = string.Empty;
					if((err = reader.ReadString(ref renamed_field___rules)) != MetaIoError.NoError)
					{
						MetaHelper.LogError("Failed read 'ConfPvPArena.__rules.[]', " + err);
						return err;
					}
					this.__rules.Add(renamed_field___rules);
				}
				if((err = reader.EndArray()) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfPvPArena.__rules.EndArray', " + err);
					return err;
				}
			}
			return err;
		}
		public override int getFieldsCount()
		{
			// Passed to BeginArray as the header count; this class's own writeFields emits 9
			// top-level values after those written by base.writeFields.
			return 11;
		}
	}
}

namespace game
{
	/// <summary>
	/// A record pairing an EnumModifier with an ObscuredFloat value. It serializes as a two-element
	/// array: the enum as an I32, then the value as a float.
	/// </summary>
	public class ConfModifierRatingValue : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 173505056u;

		///<summary>
		///Тип модификатора модификатора
		///</summary>
		public EnumModifier type;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		public uint CLASS_ID()
		{
			return STATIC_CLASS_ID;
		}
		
		public string CLASS_NAME()
		{
			return "ConfModifierRatingValue";
		}
		
		public void reset()
		{
			// Resets to EnumModifier.NONE and 0; an explicit field initializer exists only for
			// value, while type starts as the enum's default value.
			this.type = EnumModifier.NONE;
			this.value = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		}
		
		public virtual void copy(IMetaStruct other)
		{
			this.copyFrom((ConfModifierRatingValue)(other));
		}
		
		public void copyFrom(ConfModifierRatingValue other)
		{
			this.reset();
			this.type = other.type;
			this.value = other.value;
		}
		
		public virtual IMetaStruct clone()
		{
			ConfModifierRatingValue result = new ConfModifierRatingValue();
			result.copy(this);
			return result;
		}
		
		public virtual MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError; 
			err = writer.BeginArray(this.getFieldsCount());
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = this.writeFields(writer);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			return writer.EndArray();
		}

		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError;
			// _class_id auto property: no need to write
			if((err = writer.WriteI32((int)this.type)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.WriteFloat(this.value)) != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			err = reader.BeginArray();
			if(err != MetaIoError.NoError)
			{
				return err == MetaIoError.EndOfArray ? MetaIoError.Corrupted : err;
			}
			
			err = this.readFields(reader);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = reader.EndArray();
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			this.reset();
			// field type
			{
				int renamed_type_field_type = 0;
				if((err = reader.ReadI32(ref renamed_type_field_type)) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfModifierRatingValue.type', " + err);
					return err;
				}
				// The cast accepts any int, so a stored number with no named EnumModifier member
				// still becomes the field's value without error.
				this.type = (EnumModifier)renamed_type_field_type;
			}
			
			// field value
			float renamed_field_value = 0f;
			if((err = reader.ReadFloat(ref renamed_field_value)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfModifierRatingValue.value', " + err);
				return err;
			}
			// Assigned through the implicit float-to-ObscuredFloat conversion only after ReadFloat
			// succeeds.
			this.value = renamed_field_value;
			
			return err;
		}
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
}

namespace game
{
	/// <summary>
	/// A record of a U32 level and an ObscuredFloat multiplier, serialized as a two-element array
	/// in that order.
	/// </summary>
	public class ConfRatingUpgradeMult : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 127228358u;

		///<summary>
		///Уровень юнита
		///</summary>
		public uint level = 0u;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		public uint CLASS_ID()
		{
			return STATIC_CLASS_ID;
		}
		
		public string CLASS_NAME()
		{
			return "ConfRatingUpgradeMult";
		}
		
		public void reset()
		{
			this.level = 0u;
			// Resets the multiplier to 0, matching its initializer, so a reset record scales by
			// zero until it is read or copied.
			this.mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		}
		
		public virtual void copy(IMetaStruct other)
		{
			this.copyFrom((ConfRatingUpgradeMult)(other));
		}
		
		public void copyFrom(ConfRatingUpgradeMult other)
		{
			this.reset();
			this.level = other.level;
			this.mult = other.mult;
		}
		
		public virtual IMetaStruct clone()
		{
			ConfRatingUpgradeMult result = new ConfRatingUpgradeMult();
			result.copy(this);
			return result;
		}
		
		public virtual MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError; 
			err = writer.BeginArray(this.getFieldsCount());
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = this.writeFields(writer);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			return writer.EndArray();
		}

		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError;
			// _class_id auto property: no need to write
			if((err = writer.WriteU32(this.level)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.WriteFloat(this.mult)) != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			err = reader.BeginArray();
			if(err != MetaIoError.NoError)
			{
				return err == MetaIoError.EndOfArray ? MetaIoError.Corrupted : err;
			}
			
			err = this.readFields(reader);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = reader.EndArray();
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			this.reset();
			// field level
			if((err = reader.ReadU32(ref this.level)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfRatingUpgradeMult.level', " + err);
				return err;
			}
			
			// field mult
			float renamed_field_mult = 0f;
			if((err = reader.ReadFloat(ref renamed_field_mult)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfRatingUpgradeMult.mult', " + err);
				return err;
			}
			this.mult = renamed_field_mult;
			
			return err;
		}
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
}

namespace game
{
	/// <summary>
	/// A record pairing an EnumItemQuality with an ObscuredFloat multiplier, serialized as a
	/// two-element array: the quality as an I32, then the multiplier as a float.
	/// </summary>
	public class ConfRatingQualityMult : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 241667564u;

		///<summary>
		///Качество предмета
		///</summary>
		public EnumItemQuality quality;
		public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		public uint CLASS_ID()
		{
			return STATIC_CLASS_ID;
		}
		
		public string CLASS_NAME()
		{
			return "ConfRatingQualityMult";
		}
		
		public void reset()
		{
			// The default quality after reset is EnumItemQuality.COMMON; the field has no
			// initializer, so a new instance starts at the enum's default value.
			this.quality = EnumItemQuality.COMMON;
			this.mult = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		}
		
		public virtual void copy(IMetaStruct other)
		{
			this.copyFrom((ConfRatingQualityMult)(other));
		}
		
		public void copyFrom(ConfRatingQualityMult other)
		{
			this.reset();
			this.quality = other.quality;
			this.mult = other.mult;
		}
		
		public virtual IMetaStruct clone()
		{
			ConfRatingQualityMult result = new ConfRatingQualityMult();
			result.copy(this);
			return result;
		}
		
		public virtual MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError; 
			err = writer.BeginArray(this.getFieldsCount());
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = this.writeFields(writer);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			return writer.EndArray();
		}

		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError;
			// _class_id auto property: no need to write
			if((err = writer.WriteI32((int)this.quality)) != MetaIoError.NoError)
			{
				return err;
			}
			if((err = writer.WriteFloat(this.mult)) != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			err = reader.BeginArray();
			if(err != MetaIoError.NoError)
			{
				return err == MetaIoError.EndOfArray ? MetaIoError.Corrupted : err;
			}
			
			err = this.readFields(reader);
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			
			err = reader.EndArray();
			if(err != MetaIoError.NoError)
			{
				return err;
			}
			return err;
		}
		
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			this.reset();
			// field quality
			{
				int renamed_quality_field_quality = 0;
				if((err = reader.ReadI32(ref renamed_quality_field_quality)) != MetaIoError.NoError)
				{
					MetaHelper.LogError("Failed read 'ConfRatingQualityMult.quality', " + err);
					return err;
				}
				// As with the modifier type, the cast does no range check, so any stored int is
				// kept as the quality.
				this.quality = (EnumItemQuality)renamed_quality_field_quality;
			}
			
			// field mult
			float renamed_field_mult = 0f;
			if((err = reader.ReadFloat(ref renamed_field_mult)) != MetaIoError.NoError)
			{
				MetaHelper.LogError("Failed read 'ConfRatingQualityMult.mult', " + err);
				return err;
			}
			this.mult = renamed_field_mult;
			
			return err;
		}
		public virtual int getFieldsCount()
		{
			// Two values, quality and mult, matching what writeFields emits inside the header.
			return 2;
		}
	}
}
