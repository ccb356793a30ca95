/*
 * Shows or hides the object resolved from conf.obj by enabling or disabling one Renderer and one
 * Collider, taken from the object itself or else from its children. A positive conf.show enables
 * them, and the node fails only when the object cannot be resolved.
 */
using bhl;
using UnityEngine;

namespace game
{
	public class Node_Script_ShowObject : ScriptNode<Script_ShowObject>
	{
		public override BHS execute(object agent)
		{
			GameObject obj = ObjectSearchRef.Resolve(conf.obj);
			if (obj == null)
				return BHS.FAILURE;

			Renderer r = obj.GetComponent<Renderer>();
			if (r == null)
				r = obj.GetComponentInChildren<Renderer>();

			if (r != null)
				r.enabled = conf.show > 0;

			Collider c = obj.GetComponent<Collider>();
			if (c == null)
				c = obj.GetComponentInChildren<Collider>();

			if (c != null)
				c.enabled = (conf.show > 0);


			return BHS.SUCCESS;
		}
	}
}
