namespace game {
    /// <summary>
    /// Shows the pre-fight screen (both teams, then the countdown) and runs until it closes.
    /// </summary>
    public class Node_Script_ShowArenaBattleScreen : ScriptNode<Script_ShowArenaBattleScreen> {

        public override void init(object agent) {
            UI.Open<ArenaPrepareFightUI>(delegate(ArenaPrepareFightUI ui) {
                ui.intro_duration_sec = conf.intro_duration;
                ui.countdown_duration_sec = conf.countdown_duration;
                ui.steps = conf.countdown_steps;
            });
        }

        public override bhl.BHS execute(object agent) {
            return UI.Find<ArenaPrepareFightUI>() != null ? bhl.BHS.RUNNING : bhl.BHS.SUCCESS;
        }
    }
}
