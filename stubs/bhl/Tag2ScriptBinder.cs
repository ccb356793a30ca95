// Stand-in for the bhl runtime's Tag2ScriptBinder: a component that gives a game object the tag
// scripts read as its "tag" field.
namespace bhl
{
    public class Tag2ScriptBinder : UnityEngine.MonoBehaviour
    {
        public int Name;
    }
}
