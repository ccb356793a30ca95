/*
 * Describes upgrade data for one item quality: the quality, an upgrade count, a list of float
 * coefficients and a list of unsigned levels, all serialized through the IMetaStruct contract.
 * write wraps writeFields in an outer array of four entries, and coeffs and levels each appear in
 * it as a nested array preceded by its count; read and readFields consume exactly this order.
 * readFields starts with reset, so a failure part-way keeps the fields read so far and leaves the
 * rest at defaults. copyFrom also resets and then appends the other object's elements into this
 * object's own lists.
 */
using System.Collections.Generic;
namespace game
{
    public class ConfEquipmentUpgradeSpec : IMetaStruct   // conf_equipment_upgrade_spec
    {
        public EnumItemQuality quality;
        public uint upgrades;
        public List<float> coeffs = new List<float>();
        public List<uint> levels = new List<uint>();
        
		public static uint STATIC_CLASS_ID = 57447032u;
        public uint CLASS_ID()
        {
            return 57447032u;
        }
        public string CLASS_NAME()
        {
            return "ConfEquipmentUpgradeSpec";
        }
        public void reset()
        {
            quality = EnumItemQuality.COMMON;
            upgrades = 0u;
            // Recreates a list that was set to null from outside, so the Add calls in copyFrom and
            // readFields always have a list to work on.
            if (coeffs == null)
                coeffs = new System.Collections.Generic.List<float>();
            coeffs.Clear();
            if (levels == null)
                levels = new System.Collections.Generic.List<uint>();
            levels.Clear();
        }
        public virtual void copy(IMetaStruct other)
        {
            copyFrom((ConfEquipmentUpgradeSpec)other);
        }
        public void copyFrom(ConfEquipmentUpgradeSpec other)
        {
            // Without this reset, the loops below would append to whatever the lists already held
            // instead of replacing it.
            reset();
            quality = other.quality;
            upgrades = other.upgrades;
            // A null source list is treated as empty. Elements go into this object's existing
            // lists, so the two objects never share a list instance.
            for (int i = 0; other.coeffs != null && i < other.coeffs.Count; i++)
                coeffs.Add(other.coeffs[i]);
            for (int i = 0; other.levels != null && i < other.levels.Count; i++)
                levels.Add(other.levels[i]);
        }
        public virtual IMetaStruct clone()
        {
            var tmp = new ConfEquipmentUpgradeSpec();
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
        /// <summary>
        /// With quality COMMON, upgrades 2, coeffs [1.1, 1.25] and levels [5, 10], the output holds
        /// the quality as an int, then 2, then an array of two floats and an array of two unsigned
        /// values.
        /// </summary>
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
            //coeffs
            if ((errCode = writer.BeginArray(coeffs != null ? coeffs.Count : 0)) != MetaIoError.OK)
            {
                return errCode;
            }
            for (int i = 0; coeffs != null && i < coeffs.Count; i++)
            {

                if ((errCode = writer.WriteFloat(coeffs[i])) != MetaIoError.OK)
                {
                    return errCode;
                }
            }
            if ((errCode = writer.EndArray()) != MetaIoError.OK)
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
                // Only a failure on the outer BeginArray maps EO_MEMORY to EO_DATA; any code from
                // readFields or the closing EndArray is returned as is.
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
					MetaHelper.LogError("Failed read 'ConfEquipmentUpgradeSpec.quality', " + errCode);
					return errCode;
				}
				// The cast accepts any int read from the data, including one that matches no named
				// EnumItemQuality member.
				quality = (EnumItemQuality)tmpquality;
				//upgrades
				if ((errCode = reader.ReadU32(ref upgrades)) != MetaIoError.OK)
				{
					MetaHelper.LogError("Failed read 'ConfEquipmentUpgradeSpec.upgrades', " + errCode);
					return errCode;
				}
                //coeffs
                if ((errCode = reader.BeginArray()) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'ConfEquipmentUpgradeSpec.coeffs.BeginArray', " + errCode);
                    return errCode;
                }
                int countcoeffs = 0;
                // The count comes from the nested array just opened and sets how many floats are
                // read below; a count of zero or less reads none.
                if ((errCode = reader.GetArraySize(ref countcoeffs)) != MetaIoError.OK)
                {
                    return errCode;
                }
                // Capacity is only ever raised, so a list kept from earlier use reuses its
                // storage; with a count of 3 and a capacity of 0, it grows to 3 before the three
                // Adds.
                if (coeffs.Capacity < countcoeffs)
                    coeffs.Capacity = countcoeffs;
                // Counts countcoeffs down to zero, reading one float per pass and appending it, so
                // element order matches the writer's order.
                for (; countcoeffs > 0; countcoeffs--)
                {
                    var coeffs_value = 0f;
                    var tmpcoeffs_value = 0f;
                    if ((errCode = reader.ReadFloat(ref tmpcoeffs_value)) != MetaIoError.OK)
                    {
                        MetaHelper.LogError("Failed read 'ConfEquipmentUpgradeSpec.coeffs.[]', " + errCode);
                        return errCode;
                    }
                    coeffs_value = tmpcoeffs_value;
                    coeffs.Add(coeffs_value);
                }
                if ((errCode = reader.EndArray()) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'ConfEquipmentUpgradeSpec.coeffs.EndArray', " + errCode);
                    return errCode;
                }
                //levels
                if ((errCode = reader.BeginArray()) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'ConfEquipmentUpgradeSpec.levels.BeginArray', " + errCode);
                    return errCode;
                }
                int countlevels = 0;
                if ((errCode = reader.GetArraySize(ref countlevels)) != MetaIoError.OK)
                {
                    return errCode;
                }
                if (levels.Capacity < countlevels)
                    levels.Capacity = countlevels;
                for (; countlevels > 0; countlevels--)
                {
                    var levels_value = 0u;
					if ((errCode = reader.ReadU32(ref levels_value)) != MetaIoError.OK)
					{
						MetaHelper.LogError("Failed read 'ConfEquipmentUpgradeSpec.levels.[]', " + errCode);
						return errCode;
					}
					levels.Add(levels_value);
				}
                if ((errCode = reader.EndArray()) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'ConfEquipmentUpgradeSpec.levels.EndArray', " + errCode);
                    return errCode;
                }
            }
            return errCode;
        }
        /// <summary>
        /// Counts the four top-level entries: quality, upgrades, coeffs and levels. Each list
        /// counts as one entry because it is a single nested array.
        /// </summary>
        public virtual int getFieldsCount() { return 4; }
    }
}
