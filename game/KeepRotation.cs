using UnityEngine;

namespace game
{
    /// <summary>
    /// Holds the object's world rotation at what it was when the component started, whatever its
    /// parent does.
    /// </summary>
    public class KeepRotation : MonoBehaviour
    {
        Quaternion rotation;

        void Start()
        {
            rotation = transform.rotation;
        }

        void LateUpdate()
        {
            transform.rotation = rotation;
        }
    }
}
