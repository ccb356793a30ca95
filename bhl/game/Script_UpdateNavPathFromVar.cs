/*
 * A Script_Base subclass whose two fields are set from script through the bhl bindings.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
	public class Script_UpdateNavPathFromVar : Script_Base 
	{
		public ConfVarName var;
		public ObscuredFloat time_threshold;
	}
}
