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

public class ProtoAffix : ProtoBase, game.IMetaStruct
{
#region Auto-generated Code
	public static uint STATIC_CLASS_ID = 31504793u;
	public game.EnumAffixTitleType affix_type;
	public game.EnumModifier modifier;
	public List<game.ConfAffixInCategory> variations = new List<game.ConfAffixInCategory>();

	public uint CLASS_ID()
	{
		return 31504793u;
	}

	public String CLASS_NAME()
	{
		return "ProtoAffix";
	}

	public void reset()
	{
		base.reset();
		affix_type = game.EnumAffixTitleType.PREFIX;
		modifier = game.EnumModifier.NONE;
		if (variations == null)
		{
			variations = new List<game.ConfAffixInCategory>();
		}
		variations.Clear();
	}

	public override void copy( game.IMetaStruct other )
	{
		copyFrom( (game.ProtoAffix)other );
	}

	public void copyFrom( game.ProtoAffix other )
	{
		reset();
		base.copyFrom( other );
		affix_type = other.affix_type;
		modifier = other.modifier;
		for( int i = 0; other.variations != null && i < other.variations.Count; i++)
		{
			game.ConfAffixInCategory v = new game.ConfAffixInCategory();
			v.copyFrom( other.variations[i] );
			variations.Add( v );
		}
	}

	public override game.IMetaStruct clone()
	{
		game.ProtoAffix v = new game.ProtoAffix();
		v.copy( this );
		return v;
	}

	public override MetaIoError write( game.IDataWriter writer )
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

	public override MetaIoError writeFields( game.IDataWriter writer )
	{
		MetaIoError err = MetaIoError.OK;
		if( (err = base.writeFields( writer)) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.WriteI32( (System.Int32) affix_type )) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.WriteI32( (System.Int32) modifier )) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.BeginArray( variations == null ? 0 : variations.Count) ) != MetaIoError.OK )
		{
			return err;
		}
		for (int _idx = 0; variations != null && _idx< variations.Count; _idx++)
		{
			if( (err = variations[_idx].write( writer)) != MetaIoError.OK)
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
	public override MetaIoError read( game.IDataReader reader )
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

	public override MetaIoError readFields( game.IDataReader reader )
	{
		MetaIoError err = MetaIoError.OK;
		reset();
		if( (err = base.readFields( reader) ) != MetaIoError.OK)
		{
			return err;
		}
		System.Int32 vt_affix_type = 0;
		if( (err = reader.ReadI32( ref vt_affix_type ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ProtoAffix.affix_type', " + err);
			return err;
		}
		affix_type = (game.EnumAffixTitleType) vt_affix_type;
		System.Int32 vt_modifier = 0;
		if( (err = reader.ReadI32( ref vt_modifier ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ProtoAffix.modifier', " + err);
			return err;
		}
		modifier = (game.EnumModifier) vt_modifier;
		if( (err = reader.BeginArray() ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ProtoAffix.variations.BeginArray', " + err);
			return err;
		}
		Int32 _cnt;
		err = reader.GetArraySize( out _cnt );
		if( err != MetaIoError.OK )
		{
			return err;
		}
		if( variations.Capacity <_cnt )
		{
			variations.Capacity = _cnt;
		}
		while( _cnt > 0)
		{
			_cnt--;
			game.ConfAffixInCategory vt_variations = new game.ConfAffixInCategory();
			if( (err = vt_variations.read( reader) ) != MetaIoError.OK )
			{
				MetaHelper.LogError("Failed read 'ProtoAffix.variations.[]', " + err);
				return err;
			}
			variations.Add( vt_variations );
		}
		if( (err = reader.EndArray()) != MetaIoError.OK )
		{
			MetaHelper.LogError( "Failed read 'ProtoAffix.variations.EndArray', " + err );
			return err;
		}
		return err;
	}
	public override int getFieldsCount()
	{
		return 7;
	}
#endregion Auto-generated Code
}

} // namespace game
