using System;


#if( obscured_enable)
using CodeStage.AntiCheat.ObscuredTypes;
#else
using ObscuredByte = System.Byte;
using ObscuredSByte = System.SByte;
using ObscuredDouble = System.Double;
#endif

namespace game {
public class RPC_RSP_PING : game.IMetaStruct
{
#region Auto-generated Code
	public static uint STATIC_CLASS_ID = 180008437u;
	public uint test_value;

	public uint CLASS_ID()
	{
		return 180008437u;
	}

	public String CLASS_NAME()
	{
		return "RPC_RSP_PING";
	}

	public void reset()
	{
		test_value = 0u;
	}

	public virtual void copy( game.IMetaStruct other )
	{
		copyFrom( (game.RPC_RSP_PING)other );
	}

	public void copyFrom( game.RPC_RSP_PING other )
	{
		reset();
		test_value = other.test_value;
	}

	public virtual game.IMetaStruct clone()
	{
		game.RPC_RSP_PING v = new game.RPC_RSP_PING();
		v.copy( this );
		return v;
	}

	public virtual MetaIoError write( game.IDataWriter writer )
	{
		MetaIoError err;
		err = writer.BeginArray( getFieldsCount() );
		if( err != MetaIoError.OK)
		{
			return err;
		}
		err = writeFields( writer );
		if( err != MetaIoError.OK)
		{
			return err;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields( game.IDataWriter writer )
	{
		MetaIoError err = MetaIoError.OK;
		if( (err = writer.WriteU32( test_value )) != MetaIoError.OK )
		{
			return err;
		}
		return err;
	}
	public virtual MetaIoError read( game.IDataReader reader )
	{
		MetaIoError err = MetaIoError.OK;
		err = reader.BeginArray();
		if( err != MetaIoError.OK)
		{
			return err != MetaIoError.EOF ? err : MetaIoError.ERR_DATA_MISMATCH;
		}
		err = readFields( reader );
		if( err != MetaIoError.OK)
		{
			return err;
		}
		err = reader.EndArray();
		if( err != MetaIoError.OK)
		{
			return err;
		}
		return err;
	}

	public virtual MetaIoError readFields( game.IDataReader reader )
	{
		MetaIoError err = MetaIoError.OK;
		reset();
		if( (err = reader.ReadU32( ref test_value ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'RPC_RSP_PING.test_value', " + err);
			return err;
		}
		return err;
	}
	public virtual int getFieldsCount()
	{
		return 1;
	}
#endregion Auto-generated Code
}

} // namespace game
