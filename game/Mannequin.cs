using UnityEngine;

namespace game
{
    /// <summary>
    /// Shows a character as a dummy inside a window: it keeps the character turned toward the
    /// window's camera.
    /// </summary>
    public class Mannequin : MonoBehaviour
    {
        public Camera cam;

        void LateUpdate()
        {
            if (cam == null)
                return;
            Vector3 dir = cam.transform.position - transform.position;
            dir.y = 0f;
            if (dir.sqrMagnitude > 0f)
                transform.rotation = Quaternion.LookRotation(dir);
        }
    }
}
