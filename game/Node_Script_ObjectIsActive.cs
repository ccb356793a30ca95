/*
 * Behavior-tree condition that succeeds only when conf.obj resolves to an object active in the
 * hierarchy.
 */
using bhl;
using UnityEngine;
using game;

namespace game
{
	public class Node_Script_ObjectIsActive :
		ScriptNode<Script_ObjectIsActive>
	{
		public override BHS execute(object agent)
		{
			GameObject go = ObjectSearchRef.Resolve (conf.obj);
			if (go != null && go.activeInHierarchy) {
				return BHS.SUCCESS;
			} else {
				return BHS.FAILURE;
			}
		}
	}
}
