using UnityEngine;

namespace game
{
    /// <summary>
    /// A script's request for a tap on the ground: while active, the next ground tap is kept as the
    /// answer and ends the request.
    /// </summary>
    public class UserInputRequest
    {
        public bool active;
        Vector3 pos;

        public Vector3 Get()
        {
            return pos;
        }

        public void Answer(Vector3 ground_pos)
        {
            pos = ground_pos;
            active = false;
        }
    }
}
