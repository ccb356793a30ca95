using System;


#if( obscured_enable)
using CodeStage.AntiCheat.ObscuredTypes;
#else
using ObscuredByte = System.Byte;
using ObscuredSByte = System.SByte;
using ObscuredDouble = System.Double;
#endif

namespace game {
public class RPC_RSP_CREATE_PLAYER : game.IMetaStruct
{
#region Auto-generated Code
	public static uint STATIC_CLASS_ID = 123027680u;
	public uint stamp;
	public uint player_id;
	public string ext_id = string.Empty;

	public uint CLASS_ID()
	{
		return 123027680u;
	}

	public String CLASS_NAME()
	{
		return "RPC_RSP_CREATE_PLAYER";
	}

	public void reset()
	{
		stamp = 0u;
		player_id = 0u;
		ext_id = string.Empty;
	}

	public virtual void copy( game.IMetaStruct other )
	{
		copyFrom( (game.RPC_RSP_CREATE_PLAYER)other );
	}

	public void copyFrom( game.RPC_RSP_CREATE_PLAYER other )
	{
		reset();
		stamp = other.stamp;
		player_id = other.player_id;
		ext_id = other.ext_id;
	}

	public virtual game.IMetaStruct clone()
	{
		game.RPC_RSP_CREATE_PLAYER v = new game.RPC_RSP_CREATE_PLAYER();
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
		if( (err = writer.WriteU32( stamp )) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.WriteU32( player_id )) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.WriteString( ext_id)) != MetaIoError.OK )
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
		if( (err = reader.ReadU32( ref stamp ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'RPC_RSP_CREATE_PLAYER.stamp', " + err);
			return err;
		}
		if( (err = reader.ReadU32( ref player_id ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'RPC_RSP_CREATE_PLAYER.player_id', " + err);
			return err;
		}
		if( (err = reader.ReadString( ref ext_id ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'RPC_RSP_CREATE_PLAYER.ext_id', " + err);
			return err;
		}
		return err;
	}
	public virtual int getFieldsCount()
	{
		return 3;
	}
#endregion Auto-generated Code
}

} // namespace game
