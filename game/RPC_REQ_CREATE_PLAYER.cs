using System;


#if( obscured_enable)
using CodeStage.AntiCheat.ObscuredTypes;
#else
using ObscuredByte = System.Byte;
using ObscuredSByte = System.SByte;
using ObscuredDouble = System.Double;
#endif

namespace game {
public class RPC_REQ_CREATE_PLAYER : game.IMetaStruct
{
#region Auto-generated Code
	public static uint STATIC_CLASS_ID = 186174578u;
	public string client_version = string.Empty;
	public uint platform;
	public uint lang = 1;

	public uint CLASS_ID()
	{
		return 186174578u;
	}

	public String CLASS_NAME()
	{
		return "RPC_REQ_CREATE_PLAYER";
	}

	public void reset()
	{
		client_version = string.Empty;
		platform = 0u;
		lang = 1u;
	}

	public virtual void copy( game.IMetaStruct other )
	{
		copyFrom( (game.RPC_REQ_CREATE_PLAYER)other );
	}

	public void copyFrom( game.RPC_REQ_CREATE_PLAYER other )
	{
		reset();
		client_version = other.client_version;
		platform = other.platform;
		lang = other.lang;
	}

	public virtual game.IMetaStruct clone()
	{
		game.RPC_REQ_CREATE_PLAYER v = new game.RPC_REQ_CREATE_PLAYER();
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
		if( (err = writer.WriteString( client_version)) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.WriteU32( platform )) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.WriteU32( lang )) != MetaIoError.OK )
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
		if( (err = reader.ReadString( ref client_version ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'RPC_REQ_CREATE_PLAYER.client_version', " + err);
			return err;
		}
		if( (err = reader.ReadU32( ref platform ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'RPC_REQ_CREATE_PLAYER.platform', " + err);
			return err;
		}
		if( (err = reader.ReadU32( ref lang ) ) != MetaIoError.OK )
		{
			if( err == MetaIoError.EOF )
			{
				MetaHelper.LogWarn("Missing optional field'RPC_REQ_CREATE_PLAYER.lang'");
				return MetaIoError.OK;
			}
			MetaHelper.LogError("Failed read 'RPC_REQ_CREATE_PLAYER.lang', " + err);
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
