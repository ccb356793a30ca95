/*
 * Bot-test condition that starts a new game and succeeds only when bot test mode is on, the bot is
 * running, the player is outside the tutorial, and the windmill dungeon exists with at least one
 * difficulty done.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_CheckRestartGameByBot : ScriptNode<Script_CheckRestartGameByBot>
    {
        public override BHS execute(object agent)
        {
            if (!Settings.BOT_TEST_MODE)
            {
                return BHS.FAILURE;
            }

            if (!G.BOT_RUNNING)
            {
                return BHS.FAILURE;
            }

            if (G.self.in_tutorial)
            {
                return BHS.FAILURE;
            }

            var proto_dungeon = G.conf.Get<ProtoDungeon>("@location/fields/02_windmill");
            var windmill_dungeon = WorldNavigator.FindDungeon(proto_dungeon.id);

            // Any unmet check fails without side effects, so the game is restarted only after
            // every check has passed.
            if (windmill_dungeon == null || windmill_dungeon.GetDifficultiesDone() == 0)
            {
                return BHS.FAILURE;
            }

            G.BotStartsNewGame();

            return BHS.SUCCESS;
        }
    }
}
