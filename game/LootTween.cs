/*
 * Animates a picked-up object toward a destination in the UI camera's screen space while it turns
 * to 45 degrees. Horizontal and vertical motion run as two tweens with different easing, and
 * onComplete hangs on the rotation tween, which runs for the same time.
 */
using System;
using Prime31.GoKitLite;
using UnityEngine;


namespace game
{


public static class LootTween
{
    public static void Pickup(Transform transform, Transform dst, float TWEEN_TIME, Action<Transform> onComplete = null)
    {
        Camera uicam = UI.camera;

        // Screen positions are taken once, so a moving dst is not followed.
        var screen_src = uicam.WorldToScreenPoint(transform.position);
        var screen_dst = uicam.WorldToScreenPoint(dst.position);

        // Each tween reads the current position and replaces only its own screen axis, so both run
        // together without undoing each other; eased-in x against eased-out y bends the path.
        GoKitLite.instance.customAction(transform, TWEEN_TIME, (tfm, dt) =>
        {
            Vector3 screen_coords = uicam.WorldToScreenPoint(tfm.position);
            screen_coords.x = screen_src.x + dt * (screen_dst.x - screen_src.x);
            screen_coords.z = 0;
            tfm.position = uicam.ScreenToWorldPoint(screen_coords);
        }, 0f, GoKitLiteEasing.Quadratic.EaseIn);

        GoKitLite.instance.customAction(transform, TWEEN_TIME, (tfm, dt) =>
        {
            Vector3 screen_coords = uicam.WorldToScreenPoint(tfm.position);
            screen_coords.y = screen_src.y + dt * (screen_dst.y - screen_src.y);
            screen_coords.z = 0;
            tfm.position = uicam.ScreenToWorldPoint(screen_coords);
        }, 0f, GoKitLiteEasing.Quadratic.EaseOut);

        GoKitLite.instance.rotationTo(transform, TWEEN_TIME, new Vector3(0, 0, 45)).setCompletionHandler(onComplete);
    }
}


}
