using System.Collections;

namespace game
{
    /// <summary>
    /// Extension methods of the world, social and arena model: progress bits, social ids, item
    /// lists, arena outcomes.
    /// </summary>
    public static partial class GameExtensions
    {
        /// <summary>
        /// Sets the first count bits from value (bit 0 = lowest).
        /// </summary>
        public static void SetUint(this BitArray bits, uint value, int count)
        {
            for (int i = 0; i < count; ++i)
                bits.Set(i, ((value >> i) & 1u) != 0);
        }

        /// <summary>
        /// The first count bits packed into a uint (bit 0 = lowest).
        /// </summary>
        public static uint GetUint(this BitArray bits, int count)
        {
            uint value = 0;
            for (int i = 0; i < count; ++i)
                if (bits.Get(i))
                    value |= 1u << i;
            return value;
        }

        /// <summary>
        /// The social network id: the Facebook id when set, else the VK id.
        /// </summary>
        public static string GetSocId(this DataPlayer d)
        {
            return string.IsNullOrEmpty(d.fb_id) ? d.vk_id : d.fb_id;
        }

        public static string GetSocId(this DataCompanion d)
        {
            return string.IsNullOrEmpty(d.fb_id) ? d.vk_id : d.fb_id;
        }

        /// <summary>
        /// DataItem.list of an equipped item.
        /// </summary>
        public static bool IsInEquipment(this uint list)
        {
            return list == (uint)EnumItemList.EQUIP;
        }

        /// <summary>
        /// DataItem.list of an item in one of the three ability sets.
        /// </summary>
        public static bool IsInAbilities(this uint list)
        {
            return list == (uint)EnumItemList.ABILITIES_MELEE ||
                   list == (uint)EnumItemList.ABILITIES_RANGED ||
                   list == (uint)EnumItemList.ABILITIES_MAGIC;
        }

        /// <summary>
        /// The outcomes name an opponent.
        /// </summary>
        public static bool Valid(this DataPvpPossibleOutcomes o)
        {
            return o.opponent_id != 0;
        }
    }
}
