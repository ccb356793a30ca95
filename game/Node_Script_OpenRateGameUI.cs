/*
 * Shows the rate-game window once and then waits. It succeeds when a rating is pressed and fails
 * when the window closes without one. It also fails at once if the limit is reached, input is
 * disabled, or a starter pack or special offers window is open.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_OpenRateGameUI : ScriptNode<Script_OpenRateGameUI> {
    	private LimitId rate_game_limit;
        // rate game UI
        private RateGameUI ui;
        private bool ui_opening = false;
        private bhl.BHS status;

        /// <summary>
        /// init resets all of the state, so each run of the node starts from a closed window.
        /// </summary>
        public override void init(object agent) {
            // This LimitId is built from fixed arguments, and both Limits.Reached and Limits.Inc
            // use it.
            rate_game_limit = LimitId.Make(5u, 0u);
            ui = null;
            status = bhl.BHS.RUNNING;
            ui_opening = false;
        }
    
        public override bhl.BHS execute(object agent) {
            if (Limits.Reached(rate_game_limit) || !UI.input_enabled || UI.Find<StarterPackUI>() != null || UI.Find<SpecialOffersUI>() != null)
                return bhl.BHS.FAILURE;
            
            // Opens only once; ui_opening stops a second Open while the window is still loading,
            // and the window once found stays referenced (a closed one compares equal to null).
            if ((object)ui == null && !ui_opening)
            {
                UI.Open<RateGameUI>();
                ui_opening = true;
            }
            ui = UI.Find<RateGameUI>();
            if (ui == null)
            {
                if (ui_opening)
                {
                    return bhl.BHS.RUNNING;
                }
                // The window closed without a rating, so this counts toward the limit and
                // increments the agent's later_var counter, which starts from 0 when unset.
                Limits.Inc(rate_game_limit);
                Memory agent_memory = agent.AsComponent<Memory>();
                int val = (int)agent_memory.GetOr(conf.later_var, (DynVal)0);
                agent_memory.Set(conf.later_var, val + 1);
                return bhl.BHS.FAILURE;
            }
            // On the first tick the window is found, the node stops waiting for it and registers
            // the rating callback once.
            if (ui_opening)
            {
                ui_opening = false;    
                ui.OnRatePressed(RatePressed);
            }
            // Stays RUNNING until RatePressed sets it to SUCCESS.
            return status;
        }
        
        void RatePressed(int rating)
        {
            status = bhl.BHS.SUCCESS;
        }
    }    
}    
