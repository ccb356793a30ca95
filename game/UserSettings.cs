using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// The player's options by EnumUserSetting id (sound, music, ...), kept in DataWorld.settings.
    /// </summary>
    public class UserSettings
    {
        Dictionary<uint, int> values = new Dictionary<uint, int>();

        /// <summary>
        /// def is returned for ids never set or loaded, and it is not stored.
        /// </summary>
        public int Get(uint id, int def)
        {
            int v;
            return values.TryGetValue(id, out v) ? v : def;
        }

        public void Set(uint id, int value)
        {
            values[id] = value;
        }

        /// <summary>
        /// Any non-zero value counts as true; SetBool writes only 0 or 1.
        /// </summary>
        public bool GetBool(uint id, int def)
        {
            return Get(id, def) != 0;
        }

        public void SetBool(uint id, bool value)
        {
            Set(id, value ? 1 : 0);
        }

        public void Load(List<DataUserSetting> data)
        {
            values.Clear();
            // When data holds an id twice, the last value wins.
            for (int i = 0; i < data.Count; ++i)
                values[data[i].id] = data[i].value;
        }

        public void Save(List<DataUserSetting> data)
        {
            // Replaces the contents of data. The order follows the dictionary's enumeration, which
            // is not the order loaded.
            data.Clear();
            foreach (var kv in values)
            {
                DataUserSetting s = new DataUserSetting();
                s.player_id = G.PLAYER_ID;
                s.id = kv.Key;
                s.value = kv.Value;
                data.Add(s);
            }
        }
    }
}
