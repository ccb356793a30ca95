
/*
 * Script_WHILE is a ScriptComposite with no fields of its own; its copy, clone and serialization
 * methods call ScriptComposite and differ only in the type created, cast to and named.
 */
namespace game
{
	public class Script_WHILE : ScriptComposite, IMetaStruct
	{
		public Script_WHILE()
		{
		}
		public static uint STATIC_CLASS_ID = 58155818;
		public uint CLASS_ID()
		{
			return 58155818;
		}
		
		public string CLASS_NAME()
		{
			return "Script_WHILE";
		}
		
		//methods
		public void reset()
		{
			// Not an override, so a call through a ScriptComposite reference reaches
			// ScriptComposite.reset, which does the same work.
			base.reset();
		}
		override public void copy(IMetaStruct other)
		{
			// Any argument that is not a Script_WHILE throws InvalidCastException here.
			copyFrom((Script_WHILE)other);
		}
		public void copyFrom(Script_WHILE other)
		{
			reset();
			base.copyFrom(other);
		}
		override public IMetaStruct clone()
		{
			// A Script_WHILE is created so the copy keeps this type.
			Script_WHILE o = new Script_WHILE();
			o.copy(this);
			return o;
		}
		
		override public MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = writer.BeginArray(getFieldsCount());
			if (err != MetaIoError.NoError)
				return err;
			err = writeFields(writer);
			if (err != MetaIoError.NoError)
				return err;
			return writer.EndArray();
		}
		override public MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NoError;
			if ((err = base.writeFields(writer)) != MetaIoError.NoError)
				return err;
			return err;
		}
		override public MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			err = reader.BeginArray();
			if (err != MetaIoError.NoError)
				return (err == MetaIoError.ItemIsNotArray)?MetaIoError.InvalidRootArray:err;
			err = readFields(reader);
			if (err != MetaIoError.NoError)
				return err;
			err = reader.EndArray();
			if (err != MetaIoError.NoError)
				return err;
			return err;
		}
		override public MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NoError;
			// Clears the children before ScriptComposite.readFields reads them back.
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NoError)
				return err;
			return err;
		}
		override public int getFieldsCount()
		{
			// Unchanged from ScriptComposite, since no field is added.
			return 1;
		}
	}
}
