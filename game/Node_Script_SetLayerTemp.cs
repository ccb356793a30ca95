using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Moves the agent (with its children when recursive is 1) to conf.layer while the node lives; defer
    /// puts it back on the layer it had.
    /// </summary>
    public class Node_Script_SetLayerTemp : ScriptNode<Script_SetLayerTemp>
    {
        int prev_layer;

        public override void init(object agent)
        {
            GameObject go = agent.AsComponent<Transform>().gameObject;
            prev_layer = go.layer;
            SetLayer(go, LayerMask.NameToLayer(conf.layer));
        }

        public override void defer(object agent)
        {
            SetLayer(agent.AsComponent<Transform>().gameObject, prev_layer);
        }

        void SetLayer(GameObject go, int layer)
        {
            if (conf.recursive != 0)
                go.SetLayerRecursively(layer);
            else
                go.layer = layer;
        }
    }
}
