// Stands in for the SetRenderQueue script shipped with NGUI's examples: holds the render queue in
// which the object's renderer is to draw, so effects draw between UI panels.
// (The stand-in renderer draws nothing, so the queue is only kept; Material has no renderQueue.)
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
	public int renderQueue = 3000;

	protected virtual void OnRenderObject() { }
}
