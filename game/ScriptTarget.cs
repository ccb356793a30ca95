/*
 * Pooled entity that carries an AI component and counts as dead once its AI brain is empty. Create
 * takes one from the reuse pool and adds it to the global list, and UpdateAll releases dead ones
 * and removes them from that list.
 */
using UnityEngine;

namespace game
{
    public class ScriptTarget : EntityRoot, IReleasable, IReusable
    {
        public AI ai { get; private set; }

        public bool is_dead { get { return ai.brain.empty(); } }

        public void Purge()
        {
            ai = ReuseComponent<AI>();
        }

        public override void OnRelease()
        {
            EntityComponent.Release<AI>(ai);
        }

        public static ScriptTarget Create()
        {
            ScriptTarget t = Entity.Reuse<ScriptTarget>(string.Empty);
            G.self.script_targets.Add(t);
            return t;
        }

        public static void UpdateAll()
        {
            int i = G.self.script_targets.Count;
            // Walks backwards so that RemoveAt does not shift entries not yet visited.
            while (i-- > 0)
            {
                var t = G.self.script_targets[i];
                if (t.is_dead)
                {
                    Entity.Release<ScriptTarget>(t);
                    G.self.script_targets.RemoveAt(i);
                }
            }
        }
    }
}
