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

public class ProtoEquipSet : ProtoBase, game.IMetaStruct
{
#region Auto-generated Code
	public static uint STATIC_CLASS_ID = 257155867u;
	public game.EnumItemQuality overall_quality;
	public List<game.ConfEquipSetBonus> bonuses = new List<game.ConfEquipSetBonus>();
	public game.ConfAtlasItem icon = new game.ConfAtlasItem();
	public List<uint> items = new List<uint>();
	public System.UInt32 dungeon;
	public System.UInt32 loot_level;

	public uint CLASS_ID()
	{
		return 257155867u;
	}

	public String CLASS_NAME()
	{
		return "ProtoEquipSet";
	}

	public void reset()
	{
		base.reset();
		overall_quality = game.EnumItemQuality.COMMON;
		if (bonuses == null)
		{
			bonuses = new List<game.ConfEquipSetBonus>();
		}
		bonuses.Clear();
		if (icon == null)
		{
			icon = new game.ConfAtlasItem();
		}
		icon.reset();
		icon.atlas = "item_icons_Atlas";
		icon.sprite = "set";
		if (items == null)
		{
			items = new List<uint>();
		}
		items.Clear();
		dungeon = 0u;
		loot_level = 0u;
	}

	public override void copy( game.IMetaStruct other )
	{
		copyFrom( (game.ProtoEquipSet)other );
	}

	public void copyFrom( game.ProtoEquipSet other )
	{
		reset();
		base.copyFrom( other );
		overall_quality = other.overall_quality;
		for( int i = 0; other.bonuses != null && i < other.bonuses.Count; i++)
		{
			game.ConfEquipSetBonus v = new game.ConfEquipSetBonus();
			v.copyFrom( other.bonuses[i] );
			bonuses.Add( v );
		}
		icon.copyFrom( other.icon );
		for( int i = 0; other.items != null && i < other.items.Count; i++)
		{
			uint v = other.items[i];
			items.Add( v );
		}
		dungeon = other.dungeon;
		loot_level = other.loot_level;
	}

	public override game.IMetaStruct clone()
	{
		game.ProtoEquipSet v = new game.ProtoEquipSet();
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
		if( (err = writer.WriteI32( (System.Int32) overall_quality )) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.BeginArray( bonuses == null ? 0 : bonuses.Count) ) != MetaIoError.OK )
		{
			return err;
		}
		for (int _idx = 0; bonuses != null && _idx< bonuses.Count; _idx++)
		{
			if( (err = bonuses[_idx].write( writer)) != MetaIoError.OK)
			{
				return err;
			}
		}
		if( (err = writer.EndArray()) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = icon.write( writer)) != MetaIoError.OK)
		{
			return err;
		}
		if( (err = writer.BeginArray( items == null ? 0 : items.Count) ) != MetaIoError.OK )
		{
			return err;
		}
		for (int _idx = 0; items != null && _idx< items.Count; _idx++)
		{
			if( (err = writer.WriteU32( items[_idx])) != MetaIoError.OK)
			{
				return err;
			}
		}
		if( (err = writer.EndArray()) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.WriteU32( dungeon )) != MetaIoError.OK )
		{
			return err;
		}
		if( (err = writer.WriteU32( loot_level )) != MetaIoError.OK )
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
		System.Int32 vt_overall_quality = 0;
		if( (err = reader.ReadI32( ref vt_overall_quality ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ProtoEquipSet.overall_quality', " + err);
			return err;
		}
		overall_quality = (game.EnumItemQuality) vt_overall_quality;
		if( (err = reader.BeginArray() ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ProtoEquipSet.bonuses.BeginArray', " + err);
			return err;
		}
		Int32 _cnt;
		err = reader.GetArraySize( out _cnt );
		if( err != MetaIoError.OK )
		{
			return err;
		}
		if( bonuses.Capacity <_cnt )
		{
			bonuses.Capacity = _cnt;
		}
		while( _cnt > 0)
		{
			_cnt--;
			game.ConfEquipSetBonus vt_bonuses = new game.ConfEquipSetBonus();
			if( (err = vt_bonuses.read( reader) ) != MetaIoError.OK )
			{
				MetaHelper.LogError("Failed read 'ProtoEquipSet.bonuses.[]', " + err);
				return err;
			}
			bonuses.Add( vt_bonuses );
		}
		if( (err = reader.EndArray()) != MetaIoError.OK )
		{
			MetaHelper.LogError( "Failed read 'ProtoEquipSet.bonuses.EndArray', " + err );
			return err;
		}
		if( (err = icon.read( reader) ) != MetaIoError.OK)
		{
			MetaHelper.LogError("Failed read 'ProtoEquipSet.icon', " + err);
			return err;
		}
		if( (err = reader.BeginArray() ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ProtoEquipSet.items.BeginArray', " + err);
			return err;
		}
		Int32 _cnt1;
		err = reader.GetArraySize( out _cnt1 );
		if( err != MetaIoError.OK )
		{
			return err;
		}
		if( items.Capacity <_cnt1 )
		{
			items.Capacity = _cnt1;
		}
		while( _cnt1 > 0)
		{
			_cnt1--;
			uint vt_items = 0;
			if( (err = reader.ReadU32( ref vt_items ) ) != MetaIoError.OK )
			{
				MetaHelper.LogError("Failed read 'ProtoEquipSet.items.[]', " + err);
				return err;
			}
			items.Add( vt_items );
		}
		if( (err = reader.EndArray()) != MetaIoError.OK )
		{
			MetaHelper.LogError( "Failed read 'ProtoEquipSet.items.EndArray', " + err );
			return err;
		}
		if( (err = reader.ReadU32( ref dungeon ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ProtoEquipSet.dungeon', " + err);
			return err;
		}
		if( (err = reader.ReadU32( ref loot_level ) ) != MetaIoError.OK )
		{
			MetaHelper.LogError("Failed read 'ProtoEquipSet.loot_level', " + err);
			return err;
		}
		return err;
	}
	public override int getFieldsCount()
	{
		return 10;
	}
#endregion Auto-generated Code
}

} // namespace game
