/*
 * Shows a dialog bubble with a configured message on the top UI layer and keeps it beside the
 * agent for conf.ttl seconds. init takes a bubble from Entity.ReuseGameObject, sets its text and
 * activates it. Each execute projects a point near the agent to screen space and moves the bubble
 * there, and deinit hands the bubble back through ReleaseGameObject.
 */
using UnityEngine;
using bhl;

namespace game {
    public class Node_Script_SaySimple : ScriptNode<Script_SaySimple> {
        float ttl;
        GameObject say;

        public Node_Script_SaySimple() {
        }

        #region implemented abstract members of BaseNode

        public override void init(object agent) {
            say = Entity.ReuseGameObject(Assets.R("dialog_bgr"), null);
            UI.ChangeParent(say, UI.top_layer);
            UI.PushForward(say);
            var txt_dialog = say.GetChild("txt_dialog").GetComponent<UILabel>();
            txt_dialog.text = conf.msg;
            NGUITools.SetActive(say, true);
            
            ttl = conf.ttl;
        }

        public override void deinit(object agent) {
            Entity.ReleaseGameObject(say);
            say = null;
        }

        private void UpdatePos(GameObject go) {
            WorldCamera camera = G.self.wcamera;
            // With no world camera, the bubble keeps its previous position for this frame.
            if (camera == null) {
                return;
            }

            var uiSprite = say.GetComponent<UISprite>();
            // Sprite width and height are divided by the root's pixelSizeAdjustment before being
            // used as a screen-space offset.
            Vector2 uiSize = new Vector2(uiSprite.width, uiSprite.height) / UI.root.pixelSizeAdjustment;
            Vector3 msgPos = PosUtils.Apply(conf.pos, go.transform);
            Vector3 screenPos = camera.camera.WorldToScreenPoint(msgPos);
            // dir sets the side: the bubble shifts half its width times dir horizontally and half
            // its height up. A 200 by 100 bubble with dir -1 moves by (-100, 50).
            Vector3 offset = 0.5f * new Vector3((float)conf.dir * uiSize.x, uiSize.y, 0);
            screenPos += offset;

            say.transform.position = UI.camera.ScreenToWorldPoint(screenPos);
            Vector3 p = say.transform.localPosition;
            // Local z is zeroed after ScreenToWorldPoint so the bubble stays in its UI layer's
            // plane.
            p.z = 0;
            say.transform.localPosition = p;
            // The bubble is mirrored by dir.
            say.transform.localScale = new Vector3((float)conf.dir, 1, 1);
            
            var txt_dialog = say.GetChild("txt_dialog");
            // The label gets the same dir scale, so with dir -1 the two flips multiply to +1 and
            // the text reads normally.
            txt_dialog.transform.localScale = new Vector3((float)conf.dir, 1, 1);
        }

        public override BHS execute(object agent) {
            UpdatePos(agent as GameObject);
             
            ttl -= Time.deltaTime;
            return (ttl <= 0) ? BHS.SUCCESS : BHS.RUNNING;
        }

        #endregion        
    }
}
