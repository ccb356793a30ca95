/*
 * Defines twelve script configuration types derived from ScriptBase. Each holds a few parameters,
 * such as variable names, a target, unsigned limits or levels, or an enum, and can reset, copy,
 * clone and serialize itself. Every type uses the same pattern: write opens an array sized by
 * getFieldsCount, writeFields emits the ScriptBase fields and then the type's own fields in a
 * fixed order, and read with readFields consumes them in that same order after reset has restored
 * defaults. copy casts its argument and hands it to copyFrom, which resets before copying. clone
 * fills a fresh instance through copy. None of the shown code evaluates anything; these types only
 * carry and move parameter data.
 */
namespace game
{
	/**
	<summary>Фильтр: в паке контейнера присутствует предмет, эквипируемый в слот*</summary>
	*/
	public class Script_UnitHasItemToEquip : ScriptBase , IMetaStruct /*  126511 */
	{
		/// <summary>
		/// Serialized first among this class's own fields, right after the ScriptBase fields. reset
		/// recreates it if the field was set to null, so it never stays null after reset.
		/// </summary>
		public ConfVarName mask_var = new ConfVarName();
		/// <summary>
		/// reset sets this target's type to EnumTargetType.SELF. If the stream never reaches this
		/// field, the instance keeps SELF.
		/// </summary>
		public ConfTarget target = new ConfTarget(); //для перса 
		public Script_UnitHasItemToEquip() {
		}
		/// <summary>
		/// Holds the same number as the literal returned by CLASS_ID. The two are written
		/// separately, so a change to one must be repeated in the other.
		/// </summary>
		public static uint STATIC_CLASS_ID = 126511u;
		public uint CLASS_ID() { return 126511u; }
		public string CLASS_NAME() { return "Script_UnitHasItemToEquip"; }
		/// <summary>
		/// Runs ScriptBase.reset first and then restores this class's defaults. readFields and
		/// copyFrom both call it, so the values set here are what a field holds whenever a stream
		/// or a source instance does not overwrite it.
		/// </summary>
		public void reset() {
			base.reset();
			// Only the variable name gets a null guard. target is reset directly, so it must be
			// non-null when reset runs.
			if(mask_var == null) mask_var = new ConfVarName();
			mask_var.reset();
			target.reset();
			target.type = EnumTargetType.SELF;
		}
		/// <summary>
		/// The direct cast throws InvalidCastException when other is an IMetaStruct of a different
		/// class, before any field is touched.
		/// </summary>
		public override void copy(IMetaStruct other) { copyFrom((Script_UnitHasItemToEquip)other); }
		public void copyFrom(Script_UnitHasItemToEquip other) {
			// reset runs before anything is copied, so base and own fields are copied onto
			// defaults rather than onto whatever this instance held before.
			reset();
			base.copyFrom(other);
			mask_var.copyFrom(other.mask_var);
			target.copyFrom(other.target);
		}
		public override IMetaStruct clone() {
			// A fresh instance is filled through copy, so clone gives the same field values that
			// copyFrom would produce on any existing instance.
			Script_UnitHasItemToEquip r = new Script_UnitHasItemToEquip();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			// Opens an array whose declared length comes from getFieldsCount, which is 2 here.
			// writeFields fills the array, and EndArray is called only if every earlier step
			// returned OK. Otherwise the first error is returned unchanged.
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			// The ScriptBase fields go first, then mask_var, then target. readFields must consume
			// them in exactly this order, or every later field would be read into the wrong
			// member.
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			if((err = mask_var.write(writer)) != MetaIoError.OK) return err;
			if((err = target.write(writer)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			// A reader that does not find an array reports READ_NOT_ARRAY, which is returned to
			// the caller as FOUND_UNEXPECTED_FIELDS. Every other error passes through as it is.
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			// Reached only when readFields succeeded. On a field failure the method returns early
			// without EndArray, which leaves the reader inside the array.
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			// reset runs before any read, so when a read fails, every field after the failing one
			// keeps its default. For example, target stays SELF if mask_var cannot be read.
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			err = mask_var.read(reader);
			// The log entry names the class and the field together with the error code. The method
			// then returns at once, so target is not attempted.
			if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_UnitHasItemToEquip.mask_var', " + err); return err; }
			err = target.read(reader);
			if(err != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_UnitHasItemToEquip.target', " + err); return err; }
			return err;
		}
		/// <summary>
		/// Counts only the fields this class writes itself, mask_var and target. The number must
		/// change together with writeFields, because write passes it to BeginArray.
		/// </summary>
		public override int getFieldsCount() { return 2; }
		/**
<fields>
	<field name='mask_var' type='ConfVarName'/>
	<field name='target' type='ConfTarget'> для перса </field>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр: в паке контейнера присутствует предмет, который может получить способность типа "X"</summary>
	*/
	public class Script_UnitHasAbilityToEquip : ScriptBase , IMetaStruct /*  204130706 */
	{
		/// <summary>
		/// Declared before limit_var but written and read after it. The stream order comes from
		/// writeFields and readFields, not from declaration order.
		/// </summary>
		public uint limit_val;
		public ConfVarName limit_var = new ConfVarName();
		public ConfTarget target = new ConfTarget(); //для перса 
		public Script_UnitHasAbilityToEquip() {
		}
		public static uint STATIC_CLASS_ID = 204130706u;
		public uint CLASS_ID() { return 204130706u; }
		public string CLASS_NAME() { return "Script_UnitHasAbilityToEquip"; }
		/// <summary>
		/// Sets limit_val to 0 and target to SELF after the base reset. An instance read from a
		/// stream that fails at limit_var therefore keeps 0 and SELF.
		/// </summary>
		public void reset() {
			base.reset();
			if(limit_var == null) limit_var = new ConfVarName();
			limit_var.reset();
			limit_val = 0u;
			target.reset();
			target.type = EnumTargetType.SELF;
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_UnitHasAbilityToEquip)other); }
		public void copyFrom(Script_UnitHasAbilityToEquip other) {
			reset();
			base.copyFrom(other);
			limit_var.copyFrom(other.limit_var);
			// limit_val is a plain uint, so assigning it copies the value. The two Conf fields go
			// through their own copyFrom.
			limit_val = other.limit_val;
			target.copyFrom(other.target);
		}
		public override IMetaStruct clone() {
			Script_UnitHasAbilityToEquip r = new Script_UnitHasAbilityToEquip();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			// With limit_val = 5 the output is: BeginArray(3), the ScriptBase fields, limit_var,
			// the unsigned value 5, target, then EndArray.
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			if((err = limit_var.write(writer)) != MetaIoError.OK) return err;
			// Written as an unsigned 32-bit value, so the whole range from 0 to uint.MaxValue
			// survives a round trip.
			if((err = writer.WriteU32(limit_val)) != MetaIoError.OK) return err;
			if((err = target.write(writer)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			// Same mapping as the other types: a non-array input becomes FOUND_UNEXPECTED_FIELDS,
			// and any other failure is returned as is.
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			// Clearing first means a stream that stops partway through leaves limit_val at 0 and
			// target at SELF for every field not yet reached.
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			if((err = limit_var.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_UnitHasAbilityToEquip.limit_var', " + err); return err; }
			// ReadU32 writes straight into the field by reference, so no temporary value is
			// involved. The order matches writeFields: limit_var, limit_val, target.
			if((err = reader.ReadU32(ref limit_val)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_UnitHasAbilityToEquip.limit_val', " + err); return err; }
			if((err = target.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_UnitHasAbilityToEquip.target', " + err); return err; }
			return err;
		}
		/// <summary>
		/// Three own fields: limit_var, limit_val and target. This number is what BeginArray
		/// receives in write.
		/// </summary>
		public override int getFieldsCount() { return 3; }
		/**
<fields>
	<field name='limit_var' type='ConfVarName'/>
	<field name='limit_val' type='uint'/>
	<field name='target' type='ConfTarget'> для перса </field>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр для окна отображения доступных для экипировки предметов</summary>
	*/
	public class Script_ShowItemToEquip : ScriptBase , IMetaStruct /*  257886172 */
	{ //Отображать предметы, подходящие для экипировки предмета в ПЕРВОЙ переменной
		/// <summary>
		/// Declared first, but serialized after out_var. It is 0 after reset, which is also its
		/// value when a stream fails before reaching it.
		/// </summary>
		public uint forced_proto_id;
		/// <summary>
		/// Written immediately after the ScriptBase fields, so it is the first own value a reader
		/// sees for this class.
		/// </summary>
		public ConfVarName out_var = new ConfVarName();
		public Script_ShowItemToEquip() {
		}
		public static uint STATIC_CLASS_ID = 257886172u;
		public uint CLASS_ID() { return 257886172u; }
		public string CLASS_NAME() { return "Script_ShowItemToEquip"; }
		public void reset() {
			base.reset();
			if(out_var == null) out_var = new ConfVarName();
			out_var.reset();
			// Both own fields get defaults: out_var is recreated if null and then reset, and
			// forced_proto_id becomes 0.
			forced_proto_id = 0u;
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_ShowItemToEquip)other); }
		public void copyFrom(Script_ShowItemToEquip other) {
			reset();
			base.copyFrom(other);
			out_var.copyFrom(other.out_var);
			// Plain value assignment. The variable name is copied through its own copyFrom after
			// the base fields.
			forced_proto_id = other.forced_proto_id;
		}
		public override IMetaStruct clone() {
			Script_ShowItemToEquip r = new Script_ShowItemToEquip();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			if((err = out_var.write(writer)) != MetaIoError.OK) return err;
			// Written after out_var and as an unsigned 32-bit value. Reordering these two lines
			// without changing readFields would swap the values on reading.
			if((err = writer.WriteU32(forced_proto_id)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			if((err = out_var.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowItemToEquip.out_var', " + err); return err; }
			// Reads into forced_proto_id by reference, after out_var has succeeded. A failure here
			// is logged with the field name and returned.
			if((err = reader.ReadU32(ref forced_proto_id)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowItemToEquip.forced_proto_id', " + err); return err; }
			return err;
		}
		/// <summary>
		/// Two own fields, out_var and forced_proto_id. Keep this equal to the number of own writes
		/// in writeFields.
		/// </summary>
		public override int getFieldsCount() { return 2; }
		/**
<fields>
	<field name='out_var' type='ConfVarName'/>
	<field name='forced_proto_id' type='uint'/>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр для окна отображения доступных для экипировки способностей</summary>
	*/
	public class Script_ShowAbilityToEquip : ScriptBase , IMetaStruct /*  147271682 */
	{ //Отображать способности, которые могут быть экипированы на предмет в ПЕРВОЙ переменной
		/// <summary>
		/// Read and written after limit_var, even though it is declared first. It is 0 after reset.
		/// </summary>
		public uint limit_val;
		public ConfVarName limit_var = new ConfVarName();
		public Script_ShowAbilityToEquip() {
		}
		public static uint STATIC_CLASS_ID = 147271682u;
		public uint CLASS_ID() { return 147271682u; }
		public string CLASS_NAME() { return "Script_ShowAbilityToEquip"; }
		public void reset() {
			base.reset();
			if(limit_var == null) limit_var = new ConfVarName();
			limit_var.reset();
			// Sets limit_val to 0 after the variable name is recreated if needed and reset.
			limit_val = 0u;
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_ShowAbilityToEquip)other); }
		public void copyFrom(Script_ShowAbilityToEquip other) {
			reset();
			base.copyFrom(other);
			limit_var.copyFrom(other.limit_var);
			// Only two own fields are copied here. Unlike Script_UnitHasAbilityToEquip, this class
			// has no target.
			limit_val = other.limit_val;
		}
		public override IMetaStruct clone() {
			Script_ShowAbilityToEquip r = new Script_ShowAbilityToEquip();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			if((err = limit_var.write(writer)) != MetaIoError.OK) return err;
			// limit_var is emitted first and limit_val second, each only if the previous write
			// returned OK.
			if((err = writer.WriteU32(limit_val)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			if((err = limit_var.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowAbilityToEquip.limit_var', " + err); return err; }
			// The order mirrors writeFields. If limit_var fails, limit_val is not read and stays
			// 0.
			if((err = reader.ReadU32(ref limit_val)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowAbilityToEquip.limit_val', " + err); return err; }
			return err;
		}
		/// <summary>
		/// Two own fields, limit_var and limit_val, so write opens an array declared with length 2.
		/// </summary>
		public override int getFieldsCount() { return 2; }
		/**
<fields>
	<field name='limit_var' type='ConfVarName'/>
	<field name='limit_val' type='uint'/>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр для окна отображения предметов для продажи</summary>
	*/
	public class Script_ShowItemToSell : ScriptBase , IMetaStruct /*  178823309 */
	{ //Отображать предметы, которые могут быть проданы в ПЕРВУЮ переменную
		/// <summary>
		/// Has no own fields. Every member forwards to ScriptBase, and instances differ from the
		/// base only by class id and name.
		/// </summary>
		public Script_ShowItemToSell() {
		}
		public static uint STATIC_CLASS_ID = 178823309u;
		public uint CLASS_ID() { return 178823309u; }
		public string CLASS_NAME() { return "Script_ShowItemToSell"; }
		public void reset() {
			// Nothing of its own to clear, so reset is just the ScriptBase reset.
			base.reset();
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_ShowItemToSell)other); }
		public void copyFrom(Script_ShowItemToSell other) {
			reset();
			base.copyFrom(other);
		}
		public override IMetaStruct clone() {
			Script_ShowItemToSell r = new Script_ShowItemToSell();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			// Opens an array declared with length 0 from getFieldsCount, and writeFields then
			// writes only whatever ScriptBase writes.
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			// reset still runs first, so the base fields start from defaults before
			// base.readFields fills them.
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			return err;
		}
		/// <summary>
		/// Zero own fields. If a field is ever added here, this count, reset, copyFrom, writeFields
		/// and readFields must all change together.
		/// </summary>
		public override int getFieldsCount() { return 0; }
		/**
<fields>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр для окна отображения доступных для улучшения предметов</summary>
	*/
	public class Script_ShowItemToUpgrade : ScriptBase , IMetaStruct /*  36170548 */
	{ //Отображать предметы, которые подходят для улучшения в ПЕРВУЮ переменную
		/// <summary>
		/// Unsigned level value that defaults to 0 on reset. It is the only own field, serialized
		/// right after the base fields.
		/// </summary>
		public uint min_level;
		public Script_ShowItemToUpgrade() {
		}
		public static uint STATIC_CLASS_ID = 36170548u;
		public uint CLASS_ID() { return 36170548u; }
		public string CLASS_NAME() { return "Script_ShowItemToUpgrade"; }
		public void reset() {
			base.reset();
			// Sets min_level to 0. Because readFields calls reset first, a stream that fails on
			// min_level leaves it at 0.
			min_level = 0u;
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_ShowItemToUpgrade)other); }
		public void copyFrom(Script_ShowItemToUpgrade other) {
			reset();
			base.copyFrom(other);
			min_level = other.min_level;
		}
		public override IMetaStruct clone() {
			Script_ShowItemToUpgrade r = new Script_ShowItemToUpgrade();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			// Written as an unsigned 32-bit value directly after the ScriptBase fields.
			if((err = writer.WriteU32(min_level)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			// The only own read. A failure is logged with the field name
			// 'Script_ShowItemToUpgrade.min_level' and the error is returned.
			if((err = reader.ReadU32(ref min_level)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowItemToUpgrade.min_level', " + err); return err; }
			return err;
		}
		/// <summary>
		/// One own field, min_level, so BeginArray receives 1.
		/// </summary>
		public override int getFieldsCount() { return 1; }
		/**
<fields>
	<field name='min_level' type='uint'/>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр для окна отображения доступных для улучшения способностей</summary>
	*/
	public class Script_ShowAbilityToUpgrade : ScriptBase , IMetaStruct /*  86085938 */
	{ //Отображать способности, которые подходят для улучшения в ПЕРВУЮ переменную
		/// <summary>
		/// Same layout as Script_ShowItemToUpgrade: a single unsigned min_level that is 0 after
		/// reset. Only the class id and name differ.
		/// </summary>
		public uint min_level;
		public Script_ShowAbilityToUpgrade() {
		}
		public static uint STATIC_CLASS_ID = 86085938u;
		public uint CLASS_ID() { return 86085938u; }
		public string CLASS_NAME() { return "Script_ShowAbilityToUpgrade"; }
		public void reset() {
			base.reset();
			// Sets min_level to 0 after the base reset.
			min_level = 0u;
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_ShowAbilityToUpgrade)other); }
		public void copyFrom(Script_ShowAbilityToUpgrade other) {
			reset();
			base.copyFrom(other);
			min_level = other.min_level;
		}
		public override IMetaStruct clone() {
			Script_ShowAbilityToUpgrade r = new Script_ShowAbilityToUpgrade();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			// min_level is the single own value in the stream and follows the ScriptBase fields.
			if((err = writer.WriteU32(min_level)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			// Reads min_level in the same position that writeFields uses. The log text names this
			// class, which lets failures be told apart from the twin class.
			if((err = reader.ReadU32(ref min_level)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_ShowAbilityToUpgrade.min_level', " + err); return err; }
			return err;
		}
		/// <summary>
		/// One own field, so the array is declared with length 1.
		/// </summary>
		public override int getFieldsCount() { return 1; }
		/**
<fields>
	<field name='min_level' type='uint'/>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр для окна отображения доступных для извлечения способностей</summary>
	*/
	public class Script_ShowAbilityToExtract : ScriptBase , IMetaStruct /*  203281654 */
	{ //Отображать способности, которые можно извлечь в ПЕРВУЮ переменную
		/// <summary>
		/// No own fields. Serialization, copying and reset all consist of the ScriptBase steps
		/// alone.
		/// </summary>
		public Script_ShowAbilityToExtract() {
		}
		public static uint STATIC_CLASS_ID = 203281654u;
		public uint CLASS_ID() { return 203281654u; }
		public string CLASS_NAME() { return "Script_ShowAbilityToExtract"; }
		public void reset() {
			base.reset();
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_ShowAbilityToExtract)other); }
		public void copyFrom(Script_ShowAbilityToExtract other) {
			reset();
			base.copyFrom(other);
		}
		public override IMetaStruct clone() {
			Script_ShowAbilityToExtract r = new Script_ShowAbilityToExtract();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			// The array is declared with length 0 because getFieldsCount returns 0. Any ScriptBase
			// fields are still written inside it by writeFields.
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			return err;
		}
		/// <summary>
		/// Zero own fields. This must be kept in step with writeFields if fields are ever added.
		/// </summary>
		public override int getFieldsCount() { return 0; }
		/**
<fields>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр для окна отображения доступных для извлечения множителей маны</summary>
	*/
	public class Script_ShowManaToExtract : ScriptBase , IMetaStruct /*  100940096 */
	{ //Отображать множители маны, которые можно извлечь в ПЕРВУЮ переменную
		/// <summary>
		/// Another field-less type with the same members as Script_ShowAbilityToExtract. Only the
		/// class id and name tell the two apart.
		/// </summary>
		public Script_ShowManaToExtract() {
		}
		public static uint STATIC_CLASS_ID = 100940096u;
		public uint CLASS_ID() { return 100940096u; }
		public string CLASS_NAME() { return "Script_ShowManaToExtract"; }
		public void reset() {
			base.reset();
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_ShowManaToExtract)other); }
		public void copyFrom(Script_ShowManaToExtract other) {
			reset();
			base.copyFrom(other);
		}
		public override IMetaStruct clone() {
			Script_ShowManaToExtract r = new Script_ShowManaToExtract();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			// Declared length 0 comes from getFieldsCount. Only ScriptBase contributes values.
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			return err;
		}
		/// <summary>
		/// Zero own fields.
		/// </summary>
		public override int getFieldsCount() { return 0; }
		/**
<fields>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Фильтр: в паке контейнера присутствует предмет, которого можно улучшить при помощи кристала</summary>
	*/
	public class Script_UnitHasAbilityToUpgrade : ScriptBase , IMetaStruct /*  124285 */
	{
		/// <summary>
		/// 0 after reset. It is serialized after target, so the stream order is the reverse of the
		/// declaration order.
		/// </summary>
		public uint min_level;
		/// <summary>
		/// reset forces this target's type to SELF. This class, unlike the others with a target,
		/// does not reset any variable name.
		/// </summary>
		public ConfTarget target = new ConfTarget(); //для перса 
		public Script_UnitHasAbilityToUpgrade() {
		}
		public static uint STATIC_CLASS_ID = 124285u;
		public uint CLASS_ID() { return 124285u; }
		public string CLASS_NAME() { return "Script_UnitHasAbilityToUpgrade"; }
		public void reset() {
			base.reset();
			target.reset();
			// Setting the type to SELF comes after target.reset, so this default is what remains
			// whatever target.reset itself sets.
			target.type = EnumTargetType.SELF;
			min_level = 0u;
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_UnitHasAbilityToUpgrade)other); }
		public void copyFrom(Script_UnitHasAbilityToUpgrade other) {
			reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			// target is copied before min_level, the same order used for serialization, although
			// copy order does not affect the result here.
			min_level = other.min_level;
		}
		public override IMetaStruct clone() {
			Script_UnitHasAbilityToUpgrade r = new Script_UnitHasAbilityToUpgrade();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			// For min_level = 3 the stream is: BeginArray(2), the ScriptBase fields, target, the
			// unsigned value 3, then EndArray.
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			// target comes before min_level. readFields uses the same order, and both lines must
			// move together if the order changes.
			if((err = target.write(writer)) != MetaIoError.OK) return err;
			if((err = writer.WriteU32(min_level)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			if((err = target.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_UnitHasAbilityToUpgrade.target', " + err); return err; }
			// Reached only after target has been read. If target fails, min_level stays at the 0
			// set by reset.
			if((err = reader.ReadU32(ref min_level)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_UnitHasAbilityToUpgrade.min_level', " + err); return err; }
			return err;
		}
		/// <summary>
		/// Two own fields, target and min_level.
		/// </summary>
		public override int getFieldsCount() { return 2; }
		/**
<fields>
	<field name='target' type='ConfTarget'> для перса </field>
	<field name='min_level' type='uint'/>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Подсчитывает очки характеристик в окне инвентаря</summary>
	*/
	public class Script_CountInventoryValue : ScriptBase , IMetaStruct /*  170447062 */
	{
		/// <summary>
		/// Stored as an EnumInventoryValue but serialized as a signed 32-bit integer through an int
		/// cast.
		/// </summary>
		public EnumInventoryValue value;
		/// <summary>
		/// Written after value. reset recreates it if null and then resets it.
		/// </summary>
		public ConfVarName out_var = new ConfVarName();
		public Script_CountInventoryValue() {
		}
		public static uint STATIC_CLASS_ID = 170447062u;
		public uint CLASS_ID() { return 170447062u; }
		public string CLASS_NAME() { return "Script_CountInventoryValue"; }
		public void reset() {
			base.reset();
			// RATING is the default, so an instance that is reset, or whose stream fails before
			// value, holds RATING.
			value = EnumInventoryValue.RATING;
			if(out_var == null) out_var = new ConfVarName();
			out_var.reset();
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_CountInventoryValue)other); }
		public void copyFrom(Script_CountInventoryValue other) {
			reset();
			base.copyFrom(other);
			value = other.value;
			// The enum is copied by assignment, and the variable name is copied through its own
			// copyFrom.
			out_var.copyFrom(other.out_var);
		}
		public override IMetaStruct clone() {
			Script_CountInventoryValue r = new Script_CountInventoryValue();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			// The enum's underlying integer is written, so renumbering EnumInventoryValue members
			// would change what existing streams mean.
			if((err = writer.WriteI32((int)value)) != MetaIoError.OK) return err;
			if((err = out_var.write(writer)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			// ReadI32 needs an int by reference, so the value is read into this local before it is
			// converted to the enum.
			int __EnumHelper = 0;
			if((err = reader.ReadI32(ref __EnumHelper)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CountInventoryValue.value', " + err); return err; }
			// A C# cast to an enum does not check the value, so an integer that matches no member
			// is stored as it is rather than rejected.
			value = (EnumInventoryValue)__EnumHelper;
			// out_var is read last, matching writeFields. If value fails, this line is never
			// reached and out_var keeps its reset state.
			if((err = out_var.read(reader)) != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_CountInventoryValue.out_var', " + err); return err; }
			return err;
		}
		/// <summary>
		/// Two own fields, value and out_var, so BeginArray receives 2.
		/// </summary>
		public override int getFieldsCount() { return 2; }
		/**
<fields>
	<field name='value' type='EnumInventoryValue'/>
	<field name='out_var' type='ConfVarName'/>
</fields>
		*/
	}
}
namespace game
{
	/**
	<summary>Проверка, доступна ли в зоне боя кнопка крафта</summary>
	*/
	public class Script_CanStartCraftNow : ScriptBase , IMetaStruct /*  193782470 */
	{
		/// <summary>
		/// No own fields. Like the other field-less types, it forwards every step to ScriptBase and
		/// is identified only by its class id and name.
		/// </summary>
		public Script_CanStartCraftNow() {
		}
		public static uint STATIC_CLASS_ID = 193782470u;
		public uint CLASS_ID() { return 193782470u; }
		public string CLASS_NAME() { return "Script_CanStartCraftNow"; }
		public void reset() {
			base.reset();
		}
		public override void copy(IMetaStruct other) { copyFrom((Script_CanStartCraftNow)other); }
		public void copyFrom(Script_CanStartCraftNow other) {
			reset();
			base.copyFrom(other);
		}
		public override IMetaStruct clone() {
			Script_CanStartCraftNow r = new Script_CanStartCraftNow();
			r.copy(this);
			return r;
		}
		public override MetaIoError write(IDataWriter writer) {
			// The array is declared with length 0, and writeFields adds only the ScriptBase
			// values.
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if(err != MetaIoError.OK) return err;
			err = writeFields(writer);
			if(err != MetaIoError.OK) return err;
			return writer.EndArray();
		}
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError err = MetaIoError.OK;
			if((err = base.writeFields(writer)) != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError read(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			err = reader.BeginArray();
			if(err != MetaIoError.OK) return (err == MetaIoError.READ_NOT_ARRAY ? MetaIoError.FOUND_UNEXPECTED_FIELDS : err);
			err = readFields(reader);
			if(err != MetaIoError.OK) return err;
			err = reader.EndArray();
			if(err != MetaIoError.OK) return err;
			return err;
		}
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError err = MetaIoError.OK;
			// reset clears the base state before base.readFields, so the result depends only on
			// the stream.
			reset();
			if((err = base.readFields(reader)) != MetaIoError.OK) return err;
			return err;
		}
		/// <summary>
		/// Zero own fields. Adding one means updating this count together with reset, copyFrom,
		/// writeFields and readFields.
		/// </summary>
		public override int getFieldsCount() { return 0; }
		/**
<fields>
</fields>
		*/
	}
}
