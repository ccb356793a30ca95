/*
 * Holds a nested ProtoWeapon alongside the ScriptBase data and supports reset, copy, clone and
 * framed array serialization, handing each weapon step to ProtoWeapon's own methods. reset is the
 * one place that guards against a null weapon. copyFrom and readFields both call reset first, so
 * they work on a non-null weapon even if the field was set to null.
 */
#pragma warning disable 1591, 168, 162

using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{	
	public class Script_SetDefaultWeaponTemp : ScriptBase, IMetaStruct
	{
		public Script_SetDefaultWeaponTemp()
		{
		}
		
		public ProtoWeapon weapon = new ProtoWeapon();

		public static uint STATIC_CLASS_ID = 184713133;
		public uint CLASS_ID() {
			return 184713133;
		}

		public string CLASS_NAME() {
			return "Script_SetDefaultWeaponTemp";
		}
		
		public void reset() {
			base.reset();
			// Recreates weapon if it has been set to null, so that the next line, and copyFrom and
			// readFields (which call reset first), always have an object to work on.
			if(weapon == null){weapon = new ProtoWeapon();}
			this.weapon.reset();
		}
		
		override public void copy(IMetaStruct other) {
			this.copyFrom((Script_SetDefaultWeaponTemp)other);
		}

		public void copyFrom(Script_SetDefaultWeaponTemp other) {
			this.reset();
			base.copyFrom(other);
			// Copies into this entry's own ProtoWeapon rather than taking other's reference.
			this.weapon.copyFrom(other.weapon);
		}

		override public IMetaStruct clone() {
			Script_SetDefaultWeaponTemp ret = new Script_SetDefaultWeaponTemp ();
			ret.copy(this);
			return ret;
		}
		
		override public MetaIoError write(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Write following fields:
			// (:script)
			// (:weapon)
			
			if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.OK)
				return err;
			
			if ((err = writeFields(writer)) != MetaIoError.OK)
				return err;
			
			if ((err = writer.EndArray()) != MetaIoError.OK)
				return err;
			
			return MetaIoError.OK;
		}
		
		override public MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			
			if ((err = base.writeFields(writer)) != MetaIoError.OK)
				return err;
			
			// Written with the weapon's full write after the base fields; readFields reads it with
			// read at the same position.
			if ((err = this.weapon.write(writer)) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		override public MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			//
			// Read following fields:
			// (:script)
			// (:weapon)
			
			if ((err = reader.BeginArray()) != MetaIoError.OK)
				return err==MetaIoError.ARRAY_END? MetaIoError.FIELD_MISSING_ERROR : err;
			
			if ((err = readFields(reader)) != MetaIoError.OK)
				return err;
			
			if ((err = reader.EndArray()) != MetaIoError.OK)
				return err;
			
			return err;
		}
		
		override public MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			
			this.reset(); // Initialize to default values before
			
			if((err = base.readFields(reader)) != MetaIoError.OK)
				return err;

			if ((err = this.weapon.read(reader)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_SetDefaultWeaponTemp.weapon', "+err);
				return err;
			}
			
			return err;
		}
		
		/// <summary>
		/// The weapon counts as one field.
		/// </summary>
		override public int getFieldsCount() {
			return 1;
		}
	}
	
}
