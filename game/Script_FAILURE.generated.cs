
/*
 * Script_FAILURE derives directly from ScriptBase and declares no fields or children, so copying,
 * cloning and serialization forward to ScriptBase and only supply this concrete type.
 */
namespace game
{
	public class Script_FAILURE : ScriptBase, IMetaStruct
	{
		public Script_FAILURE()
		{
		}
		public static uint STATIC_CLASS_ID = 246563401;
		public uint CLASS_ID()
		{
			return 246563401;
		}
		
		public string CLASS_NAME()
		{
			return "Script_FAILURE";
		}
		
		//methods
		public void reset()
		{
			base.reset();
		}
		override public void copy(IMetaStruct other)
		{
			// The cast throws InvalidCastException when other is not a Script_FAILURE.
			copyFrom((Script_FAILURE)other);
		}
		public void copyFrom(Script_FAILURE other)
		{
			reset();
			base.copyFrom(other);
		}
		override public IMetaStruct clone()
		{
			// A new Script_FAILURE receives the copy, so clone keeps the concrete type.
			Script_FAILURE o = new Script_FAILURE();
			o.copy(this);
			return o;
		}
		
		override public MetaIoError write(IDataWriter writer)
		{
			// The outer array is opened with getFieldsCount(), here 0, before ScriptBase writes
			// its fields inside it.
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
			// Reset first, matching the other nodes, so the base fields start from their reset
			// values.
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NoError)
				return err;
			return err;
		}
		override public int getFieldsCount()
		{
			// 0, where the ScriptComposite-derived nodes report 1.
			return 0;
		}
	}
}
