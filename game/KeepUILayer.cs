using UnityEngine;

namespace game
{
    /// <summary>
    /// Keeps everything placed under the object on the object's own layer (the UI layer of the
    /// screen it belongs to), so that models added later are drawn by the same camera.
    /// </summary>
    public class KeepUILayer : MonoBehaviour
    {
        void LateUpdate()
        {
            gameObject.SetLayerRecursively(gameObject.layer);
        }
    }
}
