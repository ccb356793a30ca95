/*
 * Stores upgrade data for an item quality: the quality, an upgrade count and a list of unsigned
 * levels. The layout matches ConfEquipmentUpgradeSpec without its coefficient list. write emits an
 * outer array of three entries, the last a nested array of the levels, and read and readFields
 * consume them in the same order. reset runs at the start of readFields and copyFrom and clears
 * levels, so new elements replace the old ones rather than extend them.
 */
using System.Collections.Generic;
namespace game
{
    public class ConfWeaponUpgradeSpec : IMetaStruct   // conf_weapon_upgrade_spec
    {
        public EnumItemQuality quality;
        public uint upgrades;
        /// <summary>
        /// reset recreates this list if it was set to null, so readFields and copyFrom can add to
        /// it directly.
        /// </summary>
        public List<uint> levels = new List<uint>();
        
		public static uint STATIC_CLASS_ID = 203957496u;
        public uint CLASS_ID()
        {
            return 203957496u;
        }
        public string CLASS_NAME()
        {
            return "ConfWeaponUpgradeSpec";
        }
        public void reset()
        {
            quality = EnumItemQuality.COMMON;
            upgrades = 0u;
            if (levels == null)
                levels = new System.Collections.Generic.List<uint>();
            levels.Clear();
        }
        public virtual void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException when other is not a ConfWeaponUpgradeSpec.
            copyFrom((ConfWeaponUpgradeSpec)other);
        }
        public void copyFrom(ConfWeaponUpgradeSpec other)
        {
            reset();
            quality = other.quality;
            upgrades = other.upgrades;
            // Elements are appended one by one into this object's own list, so later changes to
            // other.levels do not show here; a null source list copies as empty.
            for (int i = 0; other.levels != null && i < other.levels.Count; i++)
                levels.Add(other.levels[i]);
        }
        public virtual IMetaStruct clone()
        {
            var tmp = new ConfWeaponUpgradeSpec();
            tmp.copy(this);
            return tmp;
        }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var errCode = writer.BeginArray(getFieldsCount());
            if (errCode != MetaIoError.OK)
                return errCode;
            errCode = writeFields(writer);
            if (errCode != MetaIoError.OK)
                return errCode;
            return writer.EndArray();
        }
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError errCode = MetaIoError.OK;
            //quality
			if ((errCode = writer.WriteI32((int)quality)) != MetaIoError.OK)
			{
				return errCode;
			}
            //upgrades
			if ((errCode = writer.WriteU32(upgrades)) != MetaIoError.OK)
			{
				return errCode;
			}
            //levels
            if ((errCode = writer.BeginArray(levels != null ? levels.Count : 0)) != MetaIoError.OK)
            {
                return errCode;
            }
            for (int i = 0; levels != null && i < levels.Count; i++)
            {

				if ((errCode = writer.WriteU32(levels[i])) != MetaIoError.OK)
				{
					return errCode;
				}
            }
            if ((errCode = writer.EndArray()) != MetaIoError.OK)
            {
                return errCode;
            }
            return errCode;
        }
		
        public virtual MetaIoError read(IDataReader reader)
        {
            var errCode = MetaIoError.OK;
            errCode = reader.BeginArray();
            if (errCode != MetaIoError.OK)
            {
                return errCode == MetaIoError.EO_MEMORY ? MetaIoError.EO_DATA : errCode;
            }
            errCode = readFields(reader);
            if (errCode != MetaIoError.OK)
            {
                return errCode;
            }
            errCode = reader.EndArray();
            if (errCode != MetaIoError.OK)
                return errCode;
            return errCode;
        }
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError errCode = MetaIoError.OK;
            reset();
            {
                var tmpquality = 0;
                //quality
				if ((errCode = reader.ReadI32(ref tmpquality)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfWeaponUpgradeSpec.quality', " + errCode);
					return errCode;
				}
				// The cast accepts any int, even one that names no EnumItemQuality member.
				quality = (EnumItemQuality)tmpquality;
				//upgrades
				if ((errCode = reader.ReadU32(ref upgrades)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfWeaponUpgradeSpec.upgrades', " + errCode);
					return errCode;
				}
                //levels
                if ((errCode = reader.BeginArray()) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'ConfWeaponUpgradeSpec.levels.BeginArray', " + errCode);
                    return errCode;
                }
                int countlevels = 0;
                // The nested array's count decides how many U32 values are read; a zero or
                // negative count reads none and goes straight to EndArray.
                if ((errCode = reader.GetArraySize(ref countlevels)) != MetaIoError.OK)
                {
                    return errCode;
                }
                // Raising capacity once avoids repeated growth during the Adds; a list whose
                // capacity is already large enough keeps it.
                if (levels.Capacity < countlevels)
                    levels.Capacity = countlevels;
                for (; countlevels > 0; countlevels--)
                {
                    var levels_value = 0u;
					if ((errCode = reader.ReadU32(ref levels_value)) != MetaIoError.OK)
					{
						MetaHelper.LogError("Failed read 'ConfWeaponUpgradeSpec.levels.[]', " + errCode);
						return errCode;
					}
					levels.Add(levels_value);
				}
                if ((errCode = reader.EndArray()) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'ConfWeaponUpgradeSpec.levels.EndArray', " + errCode);
                    return errCode;
                }
            }
            return errCode;
        }
        /// <summary>
        /// Three top-level entries: quality, upgrades, and the levels array as one entry. This must
        /// match what writeFields emits, because write uses it as the outer array length.
        /// </summary>
        public virtual int getFieldsCount() { return 3; }
    }
}
