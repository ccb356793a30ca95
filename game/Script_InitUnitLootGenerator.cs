/*
 * Carries a list of ConfLootConfig entries for a script step, and copies, clones and serializes
 * it. The list is written as a nested array. Its length prefix is the list count, or 0 when the
 * list is null, and each element follows in order. readFields reads that length back and then
 * reads exactly that many elements. copyFrom and readFields both begin with reset, which recreates
 * a null list and clears it, so neither appends to stale entries.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System;

namespace game {
	public class Script_InitUnitLootGenerator : ScriptBase, IMetaStruct {
		public List< ConfLootConfig > configs = new List< ConfLootConfig >();
		public static uint STATIC_CLASS_ID = 23155463;
		public uint CLASS_ID() {
			return 23155463;
		}
		public string CLASS_NAME() {
			return "Script_InitUnitLootGenerator";
		}
		/// <summary>
		/// Recreates the list if it was set to null, so the later Add calls in copyFrom and
		/// readFields cannot hit a null reference.
		/// </summary>
		public void reset() {
			base.reset();
			if (configs == null) {
				configs = new List< ConfLootConfig >();
			}
			configs.Clear();
		}
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_InitUnitLootGenerator)other);
		}
		public void copyFrom(Script_InitUnitLootGenerator other) {
			this.reset();
			base.copyFrom(other);
			// Each element is a new ConfLootConfig filled by copyFrom, so the two lists do not
			// share element objects. A null source list leaves this list empty.
			for (int configs_i = 0; (other.configs != null) && (configs_i < other.configs.Count); configs_i += 1) {
				ConfLootConfig configs_tmp = new ConfLootConfig();
				configs_tmp.copyFrom(other.configs[configs_i]);
				configs.Add(configs_tmp);
			}
		}
		public override IMetaStruct clone() {
			Script_InitUnitLootGenerator obj = new Script_InitUnitLootGenerator();
			obj.copy(this);
			return obj;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError err;
			err = writer.BeginArray( getFieldsCount() );
			if (err != MetaIoError.Ok) {
				return err;
			}
			err = writeFields( writer );
			if (err != MetaIoError.Ok) {
				return err;
			}
			return writer.EndArray();
		}
	
		public override MetaIoError writeFields( IDataWriter writer ) {
			MetaIoError err = MetaIoError.Ok;

			if ((err = base.writeFields( writer )) != MetaIoError.Ok ) {
				return err;
			}
			if ((err = writer.BeginArray((configs != null) ? configs.Count : 0)) != MetaIoError.Ok ) {
				return err;
			}
			for( int i = 0; ( configs != null) && (i < configs.Count); i++ ) {
				if ((err = configs[ i ].write( writer )) != MetaIoError.Ok ) {
					return err;
				}
			}
			if ((err = writer.EndArray()) != MetaIoError.Ok ) {
				return err;
			}
			return err;
		}
	
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError err = MetaIoError.Ok;
			err = reader.BeginArray();
			if (err != MetaIoError.Ok) {
				return (err == MetaIoError.InvalidType ? MetaIoError.BadArray : err);
			}
			err = readFields( reader );
			if (err != MetaIoError.Ok) {
				return err;
			}
			err = reader.EndArray();
			if (err != MetaIoError.Ok) {
				return err;
			}
			return err;
		}
	
		public override MetaIoError readFields( IDataReader reader ) {
			MetaIoError err = MetaIoError.Ok;

			reset();
			if ((err = base.readFields( reader )) != MetaIoError.Ok ) {
				return err;
			}
			if ((err = reader.BeginArray()) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_InitUnitLootGenerator.configs.BeginArray', " + err );
				return err;
			}
			int configs_i = 0;
			err = reader.GetArraySize( ref configs_i );
			if (err != MetaIoError.Ok) {
				return err;
			}
			// Pre-sizes the list once and never shrinks it; for example, a size of 3 raises
			// Capacity to 3 before three element reads.
			if (configs.Capacity < configs_i) {
				configs.Capacity = configs_i;
			}
			// Counts down from the array size. If an element fails, the ones already read stay in
			// the list and the error is returned.
			while( configs_i > 0 ) {
				ConfLootConfig configs_tmp = new ConfLootConfig();
				if ((err = configs_tmp.read( reader )) != MetaIoError.Ok ) {
					MetaHelper.LogError( "Failed read 'Script_InitUnitLootGenerator.configs.[]', " + err );
					return err;
				}
				configs.Add(configs_tmp);
				configs_i--;
			}
			if ((err = reader.EndArray()) != MetaIoError.Ok ) {
				MetaHelper.LogError( "Failed read 'Script_InitUnitLootGenerator.configs.EndArray', " + err );
				return err;
			}
			return err;
		}
	
		public override int getFieldsCount() { return 1; }
	}
}
