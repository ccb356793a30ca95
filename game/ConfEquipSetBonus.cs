using System;
using System.Collections.Generic;


#if( obscured_enable)
using CodeStage.AntiCheat.ObscuredTypes;
#else
using ObscuredByte = System.Byte;
using ObscuredSByte = System.SByte;
using ObscuredDouble = System.Double;
#endif

namespace game {

public class ConfEquipSetBonus : game.IMetaStruct
{
#region Auto-generated Code
	public static uint STATIC_CLASS_ID = 206323287u;
	public System.UInt32 items_required;
	public game.ConfAtlasItem icon = new game.ConfAtlasItem();
	public List<game.ConfModifier> modifiers = new List<game.ConfModifier>();
	public game.ConfScript script = new game.ConfScript();
	public string _explicit_desc = string.Empty;
	public List<string> __explicit_desc = new List<string>();

	public string explicit_desc
	{
		get
		{
			return _explicit_desc.Length > 0 ? MetaHelper.L_T( _explicit_desc) : MetaHelper.L_FromList(__explicit_desc);
		}
		set
		{
			_explicit_desc = value;
		}
	}

	public uint CLASS_ID()
	{
		return 206323287u;
	}

	public String CLASS_NAME()
	{
		return "ConfEquipSetBonus";
	}

	public void reset()
	{
		items_required = 0;
		if (icon == null)
		{
			icon = new game.ConfAtlasItem();
		}
		icon.reset();
		if (modifiers == null)
		{
			modifiers = new List<game.ConfModifier>();
		}
		modifiers.Clear();
		script.reset();
		_explicit_desc = string.Empty;
		if (__explicit_desc == null)
		{
			__explicit_desc = new List<string>();
		}
		__explicit_desc.Clear();
	}

	public virtual void copy( game.IMetaStruct other )
	{
		copyFrom( (game.ConfEquipSetBonus)other );
	}

	public void copyFrom( game.ConfEquipSetBonus other )
	{
		reset();
		items_required = other.items_required;
		icon.copyFrom( other.icon );
		for( int i = 0; other.modifiers != null && i < other.modifiers.Count; i++)
		{
			game.ConfModifier v = new game.ConfModifier();
			v.copyFrom( other.modifiers[i] );
			modifiers.Add( v );
		}
		script.copyFrom( other.script );
		_explicit_desc = other._explicit_desc;
		for( int i = 0; other.__explicit_desc != null && i < other.__explicit_desc.Count; i++)
		{
			string v = other.__explicit_desc[i];
			__explicit_desc.Add( v );
		}
	}

	public virtual game.IMetaStruct clone()
	{
		game.ConfEquipSetBonus v = new game.ConfEquipSetBonus();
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
		if( (err = writer.WriteU32( items_required )) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = icon.write( writer)) != MetaIoError.OK)
		{
			return err;
		}
		if( (err = writer.BeginArray( modifiers == null ? 0 : modifiers.Count) ) != MetaIoError.OK )
		{
			return err;
		}
		for (int _idx = 0; modifiers != null && _idx< modifiers.Count; _idx++)
		{
			if( (err = modifiers[_idx].write( writer)) != MetaIoError.OK)
			{
				return err;
			}
		}
		if( (err = writer.EndArray()) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = script.write( writer)) != MetaIoError.OK)
		{
			return err;
		}
		if( (err = writer.WriteString( _explicit_desc)) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.BeginArray( __explicit_desc == null ? 0 : __explicit_desc.Count) ) != MetaIoError.OK )
		{
			return err;
		}
		for (int _idx = 0; __explicit_desc != null && _idx< __explicit_desc.Count; _idx++)
		{
			if( (err = writer.WriteString( __explicit_desc[_idx])) != MetaIoError.OK)
			{
				return err;
			}
		}
		if( (err = writer.EndArray()) != MetaIoError.OK )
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
		if( (err = reader.ReadU32( ref items_required ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ConfEquipSetBonus.items_required', " + err);
			return err;
		}
		if( (err = icon.read( reader) ) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfEquipSetBonus.icon', " + err);
			return err;
		}
		if( (err = reader.BeginArray() ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ConfEquipSetBonus.modifiers.BeginArray', " + err);
			return err;
		}
		Int32 _cnt;
		err = reader.GetArraySize( out _cnt );
		if( err != MetaIoError.OK )
		{
			return err;
		}
		if( modifiers.Capacity <_cnt )
		{
			modifiers.Capacity = _cnt;
		}
		while( _cnt > 0)
		{
			_cnt--;
			game.ConfModifier vt_modifiers = new game.ConfModifier();
			if( (err = vt_modifiers.read( reader) ) != MetaIoError.OK )
			{
				MetaHelper.LogError("Failed read 'ConfEquipSetBonus.modifiers.[]', " + err);
				return err;
			}
			modifiers.Add( vt_modifiers );
		}
		if( (err = reader.EndArray()) != MetaIoError.OK )
		{
			MetaHelper.LogError( "Failed read 'ConfEquipSetBonus.modifiers.EndArray', " + err );
			return err;
		}
		if( (err = script.read( reader) ) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ConfEquipSetBonus.script', " + err);
			return err;
		}
		if( (err = reader.ReadString( ref _explicit_desc ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ConfEquipSetBonus._explicit_desc', " + err);
			return err;
		}
		if( (err = reader.BeginArray() ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ConfEquipSetBonus.__explicit_desc.BeginArray', " + err);
			return err;
		}
		Int32 _cnt1;
		err = reader.GetArraySize( out _cnt1 );
		if( err != MetaIoError.OK )
		{
			return err;
		}
		if( __explicit_desc.Capacity <_cnt1 )
		{
			__explicit_desc.Capacity = _cnt1;
		}
		while( _cnt1 > 0)
		{
			_cnt1--;
			string vt__explicit_desc = string.Empty;
			if( (err = reader.ReadString( ref vt__explicit_desc ) ) != MetaIoError.OK )
			{
				MetaHelper.LogError("Failed read 'ConfEquipSetBonus.__explicit_desc.[]', " + err);
				return err;
			}
			__explicit_desc.Add( vt__explicit_desc );
		}
		if( (err = reader.EndArray()) != MetaIoError.OK )
		{
			MetaHelper.LogError( "Failed read 'ConfEquipSetBonus.__explicit_desc.EndArray', " + err );
			return err;
		}
		return err;
	}
	public virtual int getFieldsCount()
	{
		return 6;
	}
#endregion Auto-generated Code
}

} // namespace game
