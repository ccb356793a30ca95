/*
 * Works out which group of a named A/B test the player is in, reading a ConfABTest entry from
 * G.conf. A forced group is returned at once. Otherwise the player must pass the registration and
 * time-window checks in IsActive, and GetGroupForTest maps their registration time onto a group.
 */
namespace game
{
    public static class ABTest
    {
        public static bool IsActive(string test_config)
        {
            ConfABTest conf = G.conf.Get<ConfABTest>(test_config);
            if ((uint)G.self.player.reg_time < conf.player_reg_stamp_min) {
                return false;
            }
            // A start or end stamp of zero leaves that side of the time window open.
            if (conf.start_stamp > 0 && G.time_stamp < conf.start_stamp) {
                return false;
            }
            if (conf.end_stamp > 0 && G.time_stamp > conf.end_stamp) {
                return false;
            }
            return true;
        }

        public static bool HasForceGroup(string test_config)
        {
            ConfABTest conf = G.conf.Get<ConfABTest>(test_config);
            return conf.force_group >= 0;
        }

        public static int GetGroupForTest(string test_config)
        {
            ConfABTest conf = G.conf.Get<ConfABTest>(test_config);
            if (conf.force_group >= 0) {
                return conf.force_group;
            }
            if (!IsActive(test_config)) {
                return 0;
            }
            // Example: reg_time 1000 with max_group 3 gives group 1. An inactive test returns
            // group 0 instead.
            return (int)((uint)G.self.player.reg_time % conf.max_group);
        }
    }
}
