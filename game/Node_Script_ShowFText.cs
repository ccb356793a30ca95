using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Floats a text (the localised one when given, else conf.text) in conf.style over an object: conf.obj
    /// under conf.root, conf.obj alone, conf.root alone, or the agent. conf.offset raises it; over a window
    /// the text is shown above the interface.
    /// </summary>
    public class Node_Script_ShowFText : ScriptNode<Script_ShowFText>
    {
        public override BHS execute(object agent)
        {
            GameObject root = conf.root.Length > 0 ? ObjectSearchRef.Resolve(conf.root) : null;
            GameObject obj;
            if (conf.obj.Length == 0)
                obj = conf.root.Length > 0 ? root : agent.AsComponent<Transform>().gameObject;
            else
                obj = root != null ? root.FindChildRecursive(conf.obj) : ObjectSearchRef.Resolve(conf.obj);
            if (obj == null)
                return BHS.FAILURE;

            bool on_hud = UI.top_layer != null && obj.layer == UI.top_layer.layer;
            Vector3 pos = on_hud ? UI.GetWorldPosition(obj.transform.position) : obj.transform.position;
            pos.y += conf.offset;
            string text = conf._i18n_text.Length > 0 || conf.__i18n_text.Count > 0 ? conf.i18n_text : conf.text;
            FText.Create(text, pos, conf.style, on_hud);
            return BHS.SUCCESS;
        }
    }
}
