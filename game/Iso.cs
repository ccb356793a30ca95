/*
 * Recomputes a sorting order from the object's position every frame for an isometric view and,
 * only when it changes, writes it to renderers on the default sorting layer.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

namespace game {
  public class Iso : MonoBehaviour, IReleasable, IReusable {
    public int curr_order;

    public static int CalcOrder(Vector3 pos) {
      // Equals 16000 minus the rounded x+z; e.g. x 3 and z 4 give 15993, so positions further
      // along get lower orders.
      int off = 16000 - Mathf.RoundToInt((pos.x + pos.z) * 0.5f * 2.0f);
      return off;
    }

    public void Purge() {
      curr_order = 0;
    }

    public void OnRelease() {
      Purge();
    }

    void Update() {
      var new_order = CalcOrder(transform.position);
      if (curr_order == new_order) {
        return;
      }
      curr_order = new_order;
      Apply();
    }

    public void Apply() {
      Extensions.ForeachComponentR<Renderer>(gameObject, Applicator);
    }

    void Applicator(Component c) {
      var r = c as Renderer;
      if (r.sortingLayerID == 0) {
        r.sortingOrder = curr_order;
      }
    }
  }
}
