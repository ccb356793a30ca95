/*
 * Describes an item prototype on top of ProtoStock and serializes it as one flat array. The
 * prototype holds the item type, categories, quality, levels, equipment slots, drop and equip
 * flags, ability ids, gem and affix sockets and a sound name. writeFields first calls
 * base.writeFields and then appends this class's seventeen values in declaration order. readFields
 * reads the base values and then these same values in the same order, so the two methods form a
 * positional pair that must change together with getFieldsCount. reset, copyFrom and readFields
 * share one rule: every list is recreated if null and cleared before it is filled.
 */
using System.Collections.Generic;


namespace game
{
    /// <summary>
    /// reset and copyFrom are declared with new, not override, so which version runs depends on the
    /// static type of the reference. Through a ProtoStock-typed reference, only ProtoStock's reset
    /// runs. copy, clone, write, writeFields, read, readFields and getFieldsCount are overrides and
    /// dispatch on the runtime type.
    /// </summary>
    public class ProtoItem : ProtoStock, IMetaStruct
    {
        #region Fields

        /// <summary>
        /// 物品的基础类型
        /// </summary>
        public EnumItemType type;

        /// <summary>
        /// 装备物品的子类型/分类
        /// </summary>
        public List<EnumEquipmentCategory> categories = new List<EnumEquipmentCategory>();

        /// <summary>
        /// 装备的品质
        /// </summary>
        public EnumItemQuality quality;

        /// <summary>
        /// 装备的基础等级
        /// </summary>
        public uint base_level = 0;

        /// <summary>
        /// 装备的进阶等级, 1, 2, 3...，最高等级
        /// </summary>
        public uint upgrade_level = 0;

        /// <summary>
        /// 装备槽的容量/数量上限
        /// </summary>
        public uint slot_max = 1;

        /// <summary>
        /// 装备的基本槽位
        /// </summary>
        public EnumEquipmentSlot equipment_slot = EnumEquipmentSlot.none;

        /// <summary>
        /// 额外可用槽位
        /// </summary>
        public List<EnumEquipmentSlot> additional_slots = new List<EnumEquipmentSlot>();

        public uint equip_multiple = 0;

        /// <summary>
        /// 如果装备后的实体表现与物品预制不相同, 在此配置装备后的实体预制路径
        /// </summary>
        public string equipment_prefab = string.Empty;

        /// <summary>
        /// > 0 自动装备, 比如金币
        /// </summary>
        public uint equip_auto = 0;

        /// <summary>
        /// 丢弃的实体表现是否与物品预制不相同, 如果分离预制不同, 则每个地面实体仅允许堆叠一个来自玩家的物品
        /// </summary>
        public uint drop_prefab_is_dummy = 0;

        /// <summary>
        /// 是否允许丢弃
        /// </summary>
        public uint can_drop = 1;

        /// <summary>
        /// 创建这个物品时, 自动为其创建对应的能力。
        /// </summary>
        public List<uint> abilities = new List<uint>();

        /// <summary>
        /// 默认允许镶嵌的宝石槽, 从左往右排列
        /// </summary>
        public List<ConfGemstoneSocketOption> gem_sockets = new List<ConfGemstoneSocketOption>();

        /// <summary>
        /// 词条槽位配置
        /// </summary>
        public List<ConfAffixSocket> affix_sockets = new List<ConfAffixSocket>();

        /// <summary>
        /// A newly constructed instance holds an empty string here until reset runs. reset sets it
        /// to "booster_move", and copyFrom or readFields then replaces that with the source value.
        /// </summary>
        public string inventory_move_sound = string.Empty;
        #endregion

        #region Constructors

        public ProtoItem()
        {
        }
        public static uint STATIC_CLASS_ID = 40633678;
        public uint CLASS_ID() { return 40633678; }
        public string CLASS_NAME() { return "ProtoItem"; }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Calls ProtoStock.reset first, then returns each field to its default. Lists are reused
        /// and cleared rather than replaced, and recreated only if something set them to null, so
        /// after reset every list is non-null and empty. quality becomes COMMON, and slot_max and
        /// can_drop become 1, matching their initializers.
        /// </summary>
        public new void reset()
        {
            base.reset();
	        type = (EnumItemType)(EnumItemType.NONE);
	        if(categories == null)
	        {
	            categories = new List<EnumEquipmentCategory>();
	        }
	        
	        categories.Clear();
	        quality = (EnumItemQuality)(EnumItemQuality.COMMON);
	        base_level = 0;
	        upgrade_level = 0;
	        slot_max = 1;
	        equipment_slot = (EnumEquipmentSlot)(EnumEquipmentSlot.none);
	        if(additional_slots == null)
	        {
	            additional_slots = new List<EnumEquipmentSlot>();
	        }
	        
	        additional_slots.Clear();
	        equip_multiple = 0;
	        equipment_prefab = "";
	        equip_auto = 0;
	        drop_prefab_is_dummy = 0;
	        can_drop = 1;
	        if(abilities == null)
	        {
	            abilities = new List<uint>();
	        }
	        
	        abilities.Clear();
	        if(gem_sockets == null)
	        {
	            gem_sockets = new List<ConfGemstoneSocketOption>();
	        }
	        
	        gem_sockets.Clear();
	        if(affix_sockets == null)
	        {
	            affix_sockets = new List<ConfAffixSocket>();
	        }
	        
	        affix_sockets.Clear();
	        inventory_move_sound = "booster_move";
        }
        /// <summary>
        /// The cast throws InvalidCastException when other is not a ProtoItem. A ProtoManaJewel
        /// passes the cast, and only its ProtoItem part is copied here.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((ProtoItem)other);
        }
        /// <summary>
        /// reset comes before base.copyFrom, so the ProtoStock data copied in is not cleared
        /// afterwards by this class's reset.
        /// </summary>
        public void copyFrom(ProtoItem other)
        {
            reset();
            base.copyFrom(other);
            type = other.type;
            // A null source list leaves this list empty rather than null, because reset already
            // created and cleared it. Enum values and uints are copied by value, one element at a
            // time.
            if (other.categories != null)
	        {
	            for(int i0 = 0; i0 < other.categories.Count; i0++)
	            {
                    categories.Add(other.categories[i0]);
	            }
	        }
	        
            quality = other.quality;
            base_level = other.base_level;
            upgrade_level = other.upgrade_level;
            slot_max = other.slot_max;
            equipment_slot = other.equipment_slot;
            if (other.additional_slots != null)
	        {
	            for(int i0 = 0; i0 < other.additional_slots.Count; i0++)
	            {
                    additional_slots.Add(other.additional_slots[i0]);
	            }
	        }
	        
            equip_multiple = other.equip_multiple;
            equipment_prefab = other.equipment_prefab;
            equip_auto = other.equip_auto;
            drop_prefab_is_dummy = other.drop_prefab_is_dummy;
            can_drop = other.can_drop;
            if (other.abilities != null)
	        {
	            for(int i0 = 0; i0 < other.abilities.Count; i0++)
	            {
                    abilities.Add(other.abilities[i0]);
	            }
	        }
	        
            if (other.gem_sockets != null)
	        {
	            // Each socket is deep-copied into a fresh ConfGemstoneSocketOption, so the two
	            // items' lists hold different socket objects. Editing a socket on one item does
	            // not change the other.
	            for(int i0 = 0; i0 < other.gem_sockets.Count; i0++)
	            {
                    var item_gem_sockets_i0 = new ConfGemstoneSocketOption();
                    item_gem_sockets_i0.copyFrom(other.gem_sockets[i0]);
                    gem_sockets.Add(item_gem_sockets_i0);
	            }
	        }
	        
            if (other.affix_sockets != null)
	        {
	            // Affix sockets are deep-copied the same way, each one into a new ConfAffixSocket.
	            for(int i0 = 0; i0 < other.affix_sockets.Count; i0++)
	            {
                    var item_affix_sockets_i0 = new ConfAffixSocket();
                    item_affix_sockets_i0.copyFrom(other.affix_sockets[i0]);
                    affix_sockets.Add(item_affix_sockets_i0);
	            }
	        }
	        
            inventory_move_sound = other.inventory_move_sound;
        }
        /// <summary>
        /// Builds a new ProtoItem and fills it through the virtual copy. ProtoManaJewel overrides
        /// clone, so its clones keep the derived type.
        /// </summary>
        public override IMetaStruct clone()
        {
            var cloned = new ProtoItem();
            cloned.copy(this);
            return cloned;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // Announces getFieldsCount values (28) and then lets writeFields emit them.
            // writeFields calls base.writeFields rather than base.write, so no second
            // BeginArray(getFieldsCount) is opened for the base part.
            MetaIoError retCode = writer.BeginArray(getFieldsCount());
            if (retCode != MetaIoError.kGood)
            {
                return retCode;
            }
            retCode = writeFields(writer);
            if (retCode != MetaIoError.kGood)
            {
                return retCode;
            }
            return writer.EndArray();
        }
        public override MetaIoError writeFields(IDataWriter writer)
        {
	        MetaIoError err = MetaIoError.kGood;
	        // Base values come first, and readFields reads them first too. That shared order is
	        // what lets each value be found by its position alone.
	        if((err = base.writeFields(writer)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        // Enums are written as their signed 32-bit integer value, and readFields casts that
	        // integer back.
	        if((err = (writer.WriteI32((int)(type)))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        // A null list is written as an empty array, BeginArray(0) with no elements, so it
	        // reads back as an empty list rather than null. For categories holding two entries,
	        // the output is BeginArray(2), two I32 values, then EndArray.
	        if((err = writer.BeginArray(categories != null ? categories.Count : 0)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        for(int i0 = 0; categories != null && i0 < categories.Count; i0++)
	        {
	        	if((err = (writer.WriteI32((int)(categories[i0])))) != MetaIoError.kGood)
	        	{
	        	    return err;
	        	}
	        }
	        if((err = writer.EndArray()) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteI32((int)(quality)))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteU32(base_level))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteU32(upgrade_level))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteU32(slot_max))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteI32((int)(equipment_slot)))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = writer.BeginArray(additional_slots != null ? additional_slots.Count : 0)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        for(int i0 = 0; additional_slots != null && i0 < additional_slots.Count; i0++)
	        {
	        	if((err = (writer.WriteI32((int)(additional_slots[i0])))) != MetaIoError.kGood)
	        	{
	        	    return err;
	        	}
	        }
	        if((err = writer.EndArray()) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteU32(equip_multiple))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteString(equipment_prefab))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteU32(equip_auto))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteU32(drop_prefab_is_dummy))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = (writer.WriteU32(can_drop))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = writer.BeginArray(abilities != null ? abilities.Count : 0)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        for(int i0 = 0; abilities != null && i0 < abilities.Count; i0++)
	        {
	        	if((err = (writer.WriteU32(abilities[i0]))) != MetaIoError.kGood)
	        	{
	        	    return err;
	        	}
	        }
	        if((err = writer.EndArray()) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = writer.BeginArray(gem_sockets != null ? gem_sockets.Count : 0)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        for(int i0 = 0; gem_sockets != null && i0 < gem_sockets.Count; i0++)
	        {
	        	// Each socket writes itself through its own write, and readFields reads it with
	        	// that socket type's read at the same position.
	        	if((err = (gem_sockets[i0].write(writer))) != MetaIoError.kGood)
	        	{
	        	    return err;
	        	}
	        }
	        if((err = writer.EndArray()) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        if((err = writer.BeginArray(affix_sockets != null ? affix_sockets.Count : 0)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        for(int i0 = 0; affix_sockets != null && i0 < affix_sockets.Count; i0++)
	        {
	        	if((err = (affix_sockets[i0].write(writer))) != MetaIoError.kGood)
	        	{
	        	    return err;
	        	}
	        }
	        if((err = writer.EndArray()) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        // The sound name is the last value of this class. ProtoManaJewel appends its own list
	        // after it.
	        if((err = (writer.WriteString(inventory_move_sound))) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
	        return err;
        }
        /// <summary>
        /// Uses the same framing as write: open the array, read the fields, then require EndArray.
        /// A kTypeMismatch on opening is returned as kStructTypeMismatch, and other errors are
        /// returned unchanged.
        /// </summary>
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError retCode = MetaIoError.kGood;
            retCode = reader.BeginArray();
            if (retCode != MetaIoError.kGood)
            {
                return retCode != MetaIoError.kTypeMismatch ? retCode : MetaIoError.kStructTypeMismatch;
            }
            retCode = readFields(reader);
            if (retCode != MetaIoError.kGood)
            {
                return retCode;
            }
            retCode = reader.EndArray();
            if (retCode != MetaIoError.kGood)
            {
                return retCode;
            }
            return retCode;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
	        MetaIoError err = MetaIoError.kGood;
	        // reset runs before base.readFields, so every list is empty before elements are
	        // appended. On failure, the fields read so far keep their values and later fields keep
	        // their defaults. Errors from base.readFields are returned without an extra log line
	        // here.
	        reset();
	        if((err = base.readFields(reader)) != MetaIoError.kGood)
	        {
	            return err;
	        }
	        
            int enum32_type;
 	        if((err = reader.ReadI32(out enum32_type)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.type', " + err);
	            return err;
	        }
	        // The cast keeps any integer that was read, whether or not it names a defined
	        // EnumItemType member.
	        type = (EnumItemType)enum32_type;
	        
	        if((err = reader.BeginArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.categories.BeginArray', " + err);
	            return err;
	        }
	        
	        var categories_count = 0;
	        // GetArraySize reports the element count of the array just opened. A failure here
	        // returns without a log message, unlike the other reads in this method.
	        err = reader.GetArraySize(ref categories_count);
	        
	        if(err != MetaIoError.kGood)
            {
                return err;
            }
            // Capacity is only raised, never lowered, so appending the announced number of
            // elements needs no further growth. A zero or negative count skips both this step and
            // the loop below, leaving an empty list.
            if(categories.Capacity < categories_count)
            {
            	categories.Capacity  = categories_count;
            }
	        // Counts down instead of indexing, and each value is appended, so elements keep stream
	        // order. For example, a count of 3 reads three I32 values and stores them as
	        // categories[0], [1] and [2].
	        while(categories_count > 0)
	        {
	            --categories_count;
	            
                EnumEquipmentCategory categories_i0 = (EnumEquipmentCategory)(EnumEquipmentCategory.NONE);
                
                int enum32_categories_i0;
		 	    if((err = reader.ReadI32(out enum32_categories_i0)) != MetaIoError.kGood)
		        {
                    MetaHelper.LogError("Failed read 'ProtoItem.categories.[]', " + err);
		            return err;
		        }
		        categories_i0 = (EnumEquipmentCategory)enum32_categories_i0;
		        categories.Add(categories_i0);
	        }
	        if((err = reader.EndArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.categories.EndArray', " + err);
	            return err;
	        }
	        
            int enum32_quality;
 	        if((err = reader.ReadI32(out enum32_quality)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.quality', " + err);
	            return err;
	        }
	        quality = (EnumItemQuality)enum32_quality;
	        
	        if((err = reader.ReadU32(out base_level)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.base_level', " + err);
	            return err;
	        }
	        
	        if((err = reader.ReadU32(out upgrade_level)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.upgrade_level', " + err);
	            return err;
	        }
	        
	        if((err = reader.ReadU32(out slot_max)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.slot_max', " + err);
	            return err;
	        }
	        
            int enum32_equipment_slot;
 	        if((err = reader.ReadI32(out enum32_equipment_slot)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.equipment_slot', " + err);
	            return err;
	        }
	        equipment_slot = (EnumEquipmentSlot)enum32_equipment_slot;
	        
	        if((err = reader.BeginArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.additional_slots.BeginArray', " + err);
	            return err;
	        }
	        
	        var additional_slots_count = 0;
	        err = reader.GetArraySize(ref additional_slots_count);
	        
	        if(err != MetaIoError.kGood)
            {
                return err;
            }
            if(additional_slots.Capacity < additional_slots_count)
            {
            	additional_slots.Capacity  = additional_slots_count;
            }
	        // Same pattern as categories: each I32 is cast to EnumEquipmentSlot and appended in
	        // stream order, with undefined values kept as they are.
	        while(additional_slots_count > 0)
	        {
	            --additional_slots_count;
	            
                EnumEquipmentSlot additional_slots_i0 = (EnumEquipmentSlot)(EnumEquipmentSlot.none);
                
                int enum32_additional_slots_i0;
		 	    if((err = reader.ReadI32(out enum32_additional_slots_i0)) != MetaIoError.kGood)
		        {
                    MetaHelper.LogError("Failed read 'ProtoItem.additional_slots.[]', " + err);
		            return err;
		        }
		        additional_slots_i0 = (EnumEquipmentSlot)enum32_additional_slots_i0;
		        additional_slots.Add(additional_slots_i0);
	        }
	        if((err = reader.EndArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.additional_slots.EndArray', " + err);
	            return err;
	        }
	        
	        if((err = reader.ReadU32(out equip_multiple)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.equip_multiple', " + err);
	            return err;
	        }
	        
	        if((err = reader.ReadString(out equipment_prefab)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.equipment_prefab', " + err);
	            return err;
	        }
	        
	        if((err = reader.ReadU32(out equip_auto)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.equip_auto', " + err);
	            return err;
	        }
	        
	        if((err = reader.ReadU32(out drop_prefab_is_dummy)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.drop_prefab_is_dummy', " + err);
	            return err;
	        }
	        
	        if((err = reader.ReadU32(out can_drop)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.can_drop', " + err);
	            return err;
	        }
	        
	        if((err = reader.BeginArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.abilities.BeginArray', " + err);
	            return err;
	        }
	        
	        var abilities_count = 0;
	        err = reader.GetArraySize(ref abilities_count);
	        
	        if(err != MetaIoError.kGood)
            {
                return err;
            }
            if(abilities.Capacity < abilities_count)
            {
            	abilities.Capacity  = abilities_count;
            }
	        // Ability ids are plain uints, read one per element and appended in order.
	        while(abilities_count > 0)
	        {
	            --abilities_count;
	            
                uint abilities_i0 = 0;
            	if((err = reader.ReadU32(out abilities_i0)) != MetaIoError.kGood)
		        {
                    MetaHelper.LogError("Failed read 'ProtoItem.abilities.[]', " + err);
		            return err;
		        }
		        abilities.Add(abilities_i0);
	        }
	        if((err = reader.EndArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.abilities.EndArray', " + err);
	            return err;
	        }
	        
	        if((err = reader.BeginArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.gem_sockets.BeginArray', " + err);
	            return err;
	        }
	        
	        var gem_sockets_count = 0;
	        err = reader.GetArraySize(ref gem_sockets_count);
	        
	        if(err != MetaIoError.kGood)
            {
                return err;
            }
            if(gem_sockets.Capacity < gem_sockets_count)
            {
            	gem_sockets.Capacity  = gem_sockets_count;
            }
	        while(gem_sockets_count > 0)
	        {
	            --gem_sockets_count;
                
                // A fresh socket is created for each element and added only after its read
                // succeeds, so a failed element never enters the list.
                var gem_sockets_i0 = new ConfGemstoneSocketOption();
                if((err = gem_sockets_i0.read(reader)) != MetaIoError.kGood)
		        {
                    MetaHelper.LogError("Failed read 'ProtoItem.gem_sockets.[]', " + err);
		            return err;
		        }
		        gem_sockets.Add(gem_sockets_i0);
	        }
	        if((err = reader.EndArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.gem_sockets.EndArray', " + err);
	            return err;
	        }
	        
	        if((err = reader.BeginArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.affix_sockets.BeginArray', " + err);
	            return err;
	        }
	        
	        var affix_sockets_count = 0;
	        err = reader.GetArraySize(ref affix_sockets_count);
	        
	        if(err != MetaIoError.kGood)
            {
                return err;
            }
            if(affix_sockets.Capacity < affix_sockets_count)
            {
            	affix_sockets.Capacity  = affix_sockets_count;
            }
	        while(affix_sockets_count > 0)
	        {
	            --affix_sockets_count;
                
                // Affix sockets follow the same rule: each one is read into a new ConfAffixSocket
                // before it is appended.
                var affix_sockets_i0 = new ConfAffixSocket();
                if((err = affix_sockets_i0.read(reader)) != MetaIoError.kGood)
		        {
                    MetaHelper.LogError("Failed read 'ProtoItem.affix_sockets.[]', " + err);
		            return err;
		        }
		        affix_sockets.Add(affix_sockets_i0);
	        }
	        if((err = reader.EndArray()) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.affix_sockets.EndArray', " + err);
	            return err;
	        }
	        
	        // Replaces the "booster_move" value set by reset with the string from the stream.
	        if((err = reader.ReadString(out inventory_move_sound)) != MetaIoError.kGood)
	        {
                MetaHelper.LogError("Failed read 'ProtoItem.inventory_move_sound', " + err);
	            return err;
	        }
	        
	        return err;
        }

        /// <summary>
        /// This number must match the values writeFields emits, including ProtoStock's. Adding a
        /// field to this class means raising this number and ProtoManaJewel's 29 as well, since
        /// each returns a fixed literal rather than adding to the base value.
        /// </summary>
        public override int getFieldsCount() {return 28;}
        #endregion Methods
    } // public class ProtoItem 
} // namespace game
