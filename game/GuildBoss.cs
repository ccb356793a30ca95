/*
 * Holds the guild boss level and location proto id given to Init and returns them unchanged. Both
 * read as zero until Init is called.
 */
namespace game
{
    public static class GuildBoss
    {
        private static uint location_proto_id;
        private static uint level;
        
        public static void Init(uint _level, uint _location_proto_id)
        {
            level = _level;
            location_proto_id = _location_proto_id;
        }

        public static uint GetLocationProtoId()
        {
            return location_proto_id;
        }

        public static uint GetLevel()
        {
            return level;
        }
    }
}
