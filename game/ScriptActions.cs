/*
 * Component that holds a list of named script actions and looks them up by id; the list is dropped
 * on release so the component can be reused.
 */
using System.Collections.Generic;

namespace game
{
    public class ScriptActions : UnityEngine.MonoBehaviour, IReleasable, IReusable
    {
        List<ConfScriptAction> actions;

        public void Purge()
        {
            actions = null;
        }

        public void OnRelease()
        {
            Purge();
        }

        public void Init(List<ConfScriptAction> actions_)
        {
            actions = actions_;
        }

        /// <summary>
        /// Linear search by id. A null list or a missing name is reported through Error.Verify, and
        /// null is returned.
        /// </summary>
        public ConfScriptAction GetAction(string name)
        {
            if(actions == null) 
            {
                Error.Verify(false, "script actions list is null");
                return null;
            }
            for(int i=0; i<actions.Count; ++i)
            {
                if (actions[i].id == name)
                    return actions[i];
            }
            Error.Verify(false, name);
            return null;
        }
    }
}
