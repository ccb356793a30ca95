/*
 * Each render, sets this object's render queue to the target widget's draw-call queue plus offset,
 * e.g. 3000 and -1 give 2999; it is left unchanged when there is no target or draw call.
 */
using UnityEngine;

[AddComponentMenu("Game/WidgetRenderQueue")]
public class WidgetRenderQueue : SetRenderQueue {
    public UIWidget target;
    public int offset = -1;

    protected override void OnRenderObject() {
        if (target != null && target.drawCall != null) {
            renderQueue = target.drawCall.renderQueue + offset;
        }
        base.OnRenderObject();
    }
}
