/*
 * Abstract base type that Entity's factory and pool filter require of entity components.
 */
using UnityEngine;

namespace game
{
    public abstract class EntityRoot : EntityComponent
    {
        protected EntityRoot()
        {
        }
    }
}
