/*
 * Opens the hint accent window, sets it up from this node's settings, and succeeds without waiting
 * for it.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_ShowHintAccent : ScriptNode<Script_ShowHintAccent> {
        public override bhl.BHS execute(object agent) {
            UI.Open<HintAccent>((HintAccent wnd) => {
                // The window is given a callback rather than a fixed position, so the HUD element
                // at hud_path is looked up again on every call, and the callback always reports a
                // position.
                wnd.GetPositon = GetSpotPos;
                wnd.MASK_SIZE = conf.mask_size;
                wnd.SHOW_TIME = conf.show_time;
                wnd.TIME_SCALE_MIN = conf.timescale;
                wnd.OFFSET = new Vector3(conf.offset.x, conf.offset.y, conf.offset.z);
            });
            return bhl.BHS.SUCCESS;
        }
        
		bool GetSpotPos(out Vector3 pos) 
        {
            GameObject spot = UI.root.gameObject.GetChild(conf.hud_path);
            pos = spot.transform.position;
            return true;
        }
    }
}
