using UnityEngine;

namespace game
{
	/// <summary>
	/// Copies one memory variable from the 'from' target to the 'to' target.
	/// </summary>
	public class Node_Script_Var2Var : ScriptNode<Script_Var2Var>
	{	

		public override bhl.BHS execute(object agent)
		{
			Memory m_to = TargetUtils.Resolve(conf.to, agent as GameObject).AsComponent<Memory>();
			Memory m_from = TargetUtils.Resolve(conf.from, agent as GameObject).AsComponent<Memory>();

			if (m_to == null || m_from == null)
				return bhl.BHS.FAILURE;

			DynVal v;
			if (!m_from.TryGet (conf.var, out v))
			{
				// A missing variable fails only when var_must_exist is 1; otherwise the node
				// succeeds and copies nothing.
				if (conf.var_must_exist == 1)
					return bhl.BHS.FAILURE;
			}
			else
			{
				m_to.Set(conf.var, v);
			}

			return bhl.BHS.SUCCESS;
		}
	}
}
