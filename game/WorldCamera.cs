/*
 * Drives a camera along a CamPath, addressed by a percent clamped to percent_min..percent_max, or
 * toward the player; once a path is attached, LateUpdate picks the behaviour each frame by mode.
 * Dragging, an eased scroll toward scroll_target and decaying inertia_speed all end in
 * MoveToPercent, which puts the transform on the path point. Visibility helpers test projected
 * points and boxes against fixed viewport regions that leave out a bottom-center HUD strip. Ground
 * helpers raycast viewport or screen points onto G.GROUND_PLANE. A two-stage tween moves the
 * camera and changes orthographicSize, then returns, and a shake jitters the camera around its
 * unshaken base.
 */
using System;
using UnityEngine;
using Prime31.GoKitLite;

namespace game {
public class WorldCamera : MonoBehaviour {

  public enum TweenState { NO_TWEEN = 0, IN_TWEEN, WAIT_TWEEN_OUT, IN_TWEEN_OUT }
  /// <summary>
  /// Cycles NO_TWEEN, then IN_TWEEN (TweenTo), then WAIT_TWEEN_OUT (position tween done), then
  /// IN_TWEEN_OUT (CheckTweenOut after UnHoldTween), then back to NO_TWEEN. LateUpdate does no
  /// tracking while the state is anything but NO_TWEEN.
  /// </summary>
  TweenState tween_state = TweenState.NO_TWEEN;

  /// <summary>
  /// TweenTo sets it and only UnHoldTween clears it, so the return tween waits however long the
  /// owner takes.
  /// </summary>
  bool hold_tween = false; // Locks flow until owner set hold_tween to false

  public bool dragged { get; private set; }
  public float resist_force { get; private set; }
  
  public float scroll_time { get; private set; }
  public float curr_percent { get; private set; }

  public CamPath path { get; private set; }

  public EnumCameraTrackingMode mode { get; set; }
  /// <summary>
  /// Drag, Focus and MoveToPercent clamp to percent_min..percent_max, and AttachCameraPath resets
  /// the range to 0..1.
  /// </summary>
  public float percent_max = 1;
  /// <summary>
  /// -1 means no scroll target: Busy and CheckScrolling test for that exact value, and
  /// ResetAutoMovement and Drag restore it.
  /// </summary>
  public float scroll_target = -1;
  public float percent_min = 0;
  /// <summary>
  /// In percent per second; CheckInertia decays it to zero, and a scroll target or a drag zeroes it
  /// at once.
  /// </summary>
  public float inertia_speed = 0;
  /// <summary>
  /// -1 until a shake starts and again after ShakeCancel.
  /// </summary>
  private int shake_id = -1;
  /// <summary>
  /// When set, camera percent p addresses path point 1 - p, so the camera's percents run opposite
  /// to the path's.
  /// </summary>
  public bool path_inverted = false;

  /// <summary>
  /// Saved by TweenTo so CheckTweenOut can return to the starting position and size over the same
  /// duration.
  /// </summary>
  float tween_time;
  Vector3 old_pos;
  float old_size;

  /// <summary>
  /// Viewport-space regions: x and y run 0..1 across the screen, and z spans -1..1 so boxes
  /// flattened near z 0 pass the depth test. FULL_BOUNDS leaves a small margin on each side, and
  /// EXTRA_FULL_BOUNDS reaches 0.1 beyond each screen edge.
  /// </summary>
  public static readonly Bounds FULL_BOUNDS = MathUtils.MakeBounds(new Vector3(0.03f, 0.02f, -1f), new Vector3(0.98f, 0.98f, 1f));
  public static readonly Bounds EXTRA_FULL_BOUNDS = MathUtils.MakeBounds(new Vector3(-0.1f, -0.1f, -1.1f), new Vector3(1.1f, 1.1f, 1.1f));
  
  // Without HUD regions: l, r, t
  // ----------------------
  // |    |  t   |        |
  // | l  |      |   r    |
  // --------------------
  public static readonly Bounds[] NO_HUD_BOUNDS = new [] {
    MathUtils.MakeBounds(new Vector3(0.03f, 0.02f, -1), new Vector3(0.21f, 0.98f, 1)),
    MathUtils.MakeBounds(new Vector3(0.21f, 0.15f, -1), new Vector3(0.79f, 0.98f, 1)),
    MathUtils.MakeBounds(new Vector3(0.79f, 0.02f, -1), new Vector3(0.98f, 0.98f, 1)),
  };
  
  /// <summary>
  /// The bottom-center strip below region t. NO_HUD_BOUNDS' three regions together cover
  /// FULL_BOUNDS minus this strip.
  /// </summary>
  public static readonly Bounds HUD_EXTRUDE = MathUtils.MakeBounds(
      new Vector3(0.21f, 0.02f, -1),
      new Vector3(0.79f, 0.15f, 1));

  /// <summary>
  /// Receives each ground point that ForeachBoundPoint produces.
  /// </summary>
  public delegate void BoundPtCb(Vector3 pt);

  void DebugDraw() {
    DebugDrawViewBounds(FULL_BOUNDS);
    DebugDrawViewBounds(HUD_EXTRUDE);
  }
  
  /// <summary>
  /// Projects the box's four viewport corners to world space at depth 1 and outlines them.
  /// </summary>
  void DebugDrawViewBounds(Bounds b) {
    // This is only for debug

    Vector3 lb = camera.ViewportToWorldPoint(new Vector3(b.min.x, b.min.y, 1));
    Vector3 lt = camera.ViewportToWorldPoint(new Vector3(b.min.x, b.max.y, 1));
    Vector3 rb = camera.ViewportToWorldPoint(new Vector3(b.max.x, b.min.y, 1));
    Vector3 rt = camera.ViewportToWorldPoint(new Vector3(b.max.x, b.max.y, 1));

    Debug.DrawLine(lb, lt, Color.blue);
    Debug.DrawLine(lt, rt, Color.blue);
    Debug.DrawLine(rt, rb, Color.blue);
    Debug.DrawLine(rb, lb, Color.blue);
  }
  
  /// <summary>
  /// Leaves the camera without a path, so Ready is false and LateUpdate, MoveToPercent and the path
  /// queries do nothing until AttachCameraPath.
  /// </summary>
  public void Init() {
    path = null;
    mode = EnumCameraTrackingMode.NONE;
    scroll_time = 0f;
    curr_percent = 0f;
  }
  
  /// <summary>
  /// Unlike Init, this keeps scroll_time and curr_percent.
  /// </summary>
  public void Detach() {
    path = null;
    mode = EnumCameraTrackingMode.NONE;
  }
  
  public bool Ready() {
    return path != null;
  }

  /// <summary>
  /// True while the user drags or while an automatic scroll or inertia motion is pending.
  /// </summary>
  public bool Busy() {
    return dragged || inertia_speed != 0 || scroll_target != -1;
  }

  /// <summary>
  /// Percent per world unit of path, for example 0.02 for a path_length of 50; 0 without a path.
  /// </summary>
  public float GetPathDensity() {
    if (!Ready()) {
      return 0;
    }
    return 1f / path.path_length;
  }

  /// <summary>
  /// The inverse: world units covered by the whole 0..1 range, that is path_length.
  /// </summary>
  public float GetPercentDensity() {
    if (!Ready()) {
      return 0;
    }
    return path.path_length;
  }
  
  /// <summary>
  /// Unity runs this after every Update, so the camera follows the frame's other movement.
  /// CheckTweenOut gets its chance first, and any tween state other than NO_TWEEN then suspends all
  /// tracking.
  /// </summary>
  public void LateUpdate() {
    if (!Ready()) {
      return;
    }
    CheckTweenOut();
    if (tween_state != TweenState.NO_TWEEN) {
      return;
    }
    
    if (mode == EnumCameraTrackingMode.PLAYER) {
      CheckPlayerPosition();
    } else if (mode == EnumCameraTrackingMode.PLAYER_ON_PATH) {
      // Entering battle switches the mode to PATH for good; nothing here switches it back.
      if (G.self.IsInBattleMode()) {
        mode = EnumCameraTrackingMode.PATH;
      } else {
        if (G.self.player == null) {
          return;
        }
        // Retargets every frame to the path point nearest the player. A -1 from GetClosestPercent
        // makes scroll_target -1, so CheckScrolling stays idle.
        scroll_target = GetClosestPercent(G.self.player.transform.position);
        CheckScrolling();
      }
    } else if (mode == EnumCameraTrackingMode.PATH) {
      if (dragged) {
        // A drag cancels any target or inertia so the finger alone moves the camera.
        ResetAutoMovement();
      } else {
        CheckScrolling();
        CheckInertia();
      }
    } else if (mode == EnumCameraTrackingMode.HOLD) {
    }
  }
  
  /// <summary>
  /// The camera position without shake: the transform itself when not on a path, otherwise the path
  /// point at curr_percent.
  /// </summary>
  Vector3 GetCurrentOrigCameraPosition() {
    if (mode == EnumCameraTrackingMode.PLAYER || mode == EnumCameraTrackingMode.NONE) {
      return transform.position;
    } else {
      return PathPosition(curr_percent);
    }
  }
  
  void CheckPlayerPosition() {
    if (G.self.player == null) {
      return;
    }
    
    // This is global camera scene clamping
    Vector3 pos = G.self.player.transform.position;
    Vector3 diff = pos - GetCurrentOrigCameraPosition();
    
    if (diff.sqrMagnitude > 0) {
      // Closes a fraction Clamp01(deltaTime * 3) of the gap each frame, about 5% at 60 fps. The
      // approach is exponential, never overshoots, and applies no path limits.
      transform.position += diff * Mathf.Clamp01(Time.deltaTime * 3f);
    }
  }

  /// <summary>
  /// Speed is SCROLL_MAX_SPEED per second scaled by two ramps. The acceleration factor reaches full
  /// once scroll_time * 0.5 hits 0.2, after 0.4 s. The distance factor is full beyond 0.16 in
  /// percent units from the target and falls linearly inside that.
  /// </summary>
  const float SCROLL_ACC_TICK = 0.5f;
  const float SCROLL_ACT_MAX = 0.2f;
  const float SCROLL_MAX_PERCENT_DISTANCE = 0.16f;
  const float SCROLL_MAX_SPEED = 0.5f;
  
  void CheckScrolling() {
    if (scroll_target == -1) {
      return;
    }
    
    // Zeroes inertia so a target always wins over leftover fling motion.
    inertia_speed = 0;
    
    float distance = Mathf.Abs(scroll_target - curr_percent);
    float dir = Mathf.Sign(scroll_target - curr_percent);
    if (distance > 0.01f) {
      scroll_time += Time.deltaTime;
      float tick = scroll_time * SCROLL_ACC_TICK;
      float acc_quot = Mathf.Clamp01(tick / SCROLL_ACT_MAX);
      float dist_quot = Mathf.Clamp01(distance / SCROLL_MAX_PERCENT_DISTANCE);
      // Example: 0.08 from the target after 0.2 s gives acceleration factor 0.5 and distance
      // factor 0.5, so speed is 0.125 per second. Slowing near the target lets it settle, and
      // within 0.01 the target is dropped.
      float speed = dir * SCROLL_MAX_SPEED * acc_quot * dist_quot;
      MoveToPercent(curr_percent + speed * Time.deltaTime);
    } else {
      ResetAutoMovement();
    }
  }

  void CheckInertia() {
    if (inertia_speed == 0) {
      return;
    }
    if (Mathf.Abs(inertia_speed) > 0.01f) {
      float vel = 0;
      // vel starts at 0 every frame, so SmoothDamp with a 0.1 s smooth time acts as a per-frame
      // decay of inertia_speed. Below 0.01 the motion is stopped outright.
      inertia_speed = Mathf.SmoothDamp(inertia_speed, 0, ref vel, 0.1f);
      float speed = Time.deltaTime * inertia_speed;
      MoveToPercent(curr_percent + speed);
    } else {
      ResetAutoMovement();
    }
  }
  
  void CheckResistForce() {
    if (scroll_target != -1) {
      return;
    }
    
    if (Mathf.Abs(resist_force) > 0.01f) {
      float vel = 0;
      resist_force = Mathf.SmoothDamp(resist_force, 0, ref vel, 0.02f);
      float speed = Time.deltaTime * resist_force;
      MoveToPercent(curr_percent + speed);
    } else {
      resist_force = 0;
    }
  }
  
  /// <summary>
  /// Clears every automatic motion source: the target, the acceleration ramp and inertia.
  /// </summary>
  public void ResetAutoMovement() {
    scroll_target = -1;
    scroll_time = 0f;
    inertia_speed = 0;
  }
  
  Plane[] frustum_planes;
  Vector3 frustum_pos;
  
  /// <summary>
  /// The frustum planes are cached and rebuilt only on the first call or when transform.position
  /// differs from where they were built.
  /// </summary>
  public bool IsInView(Bounds bounds) {
    if (frustum_planes == null || frustum_pos != transform.position) {
      frustum_planes = GeometryUtility.CalculateFrustumPlanes(camera);
      frustum_pos = transform.position;
    }
    return GeometryUtility.TestPlanesAABB(frustum_planes, bounds);
  }
  
  /// <summary>
  /// Builds a square whose side is the projected vertical span between the box's min and max
  /// corners, centered on their screen midpoint. It is rougher than GetScreenRectPrecise.
  /// </summary>
  public Rect GetScreenRect(Bounds b) {
    Vector3 min = camera.WorldToScreenPoint(b.min);
    Vector3 max = camera.WorldToScreenPoint(b.max);

    // +Z to -Z == -Y to +Y
    float size = Mathf.Abs(max.y - min.y);
    
    var res = new Rect(0, 0, size, size) { center = min + (max - min) * 0.5f };
    return res;
  }
  
  public Rect GetScreenRectPrecise(Unit u) {
    return GetScreenRectPrecise(u.GetBoundsPrecise());
  }
  
  public Rect GetScreenRectPrecise(Bounds b) {
    // Projects all eight corners of the box and takes their 2D screen extremes, giving the
    // smallest screen rectangle around the projected box; depth is dropped.
    Array8<Vector3> arr = new Array8<Vector3>();

    arr[0] = camera.WorldToScreenPoint(b.min);
    arr[1] = camera.WorldToScreenPoint(b.max);
    arr[2] = camera.WorldToScreenPoint(new Vector3(b.max.x, b.min.y, b.min.z));
    arr[3] = camera.WorldToScreenPoint(new Vector3(b.min.x, b.max.y, b.min.z));
    arr[4] = camera.WorldToScreenPoint(new Vector3(b.max.x, b.min.y, b.max.z));
    arr[5] = camera.WorldToScreenPoint(new Vector3(b.min.x, b.max.y, b.max.z));
    arr[6] = camera.WorldToScreenPoint(new Vector3(b.max.x, b.max.y, b.min.z));
    arr[7] = camera.WorldToScreenPoint(new Vector3(b.min.x, b.min.y, b.max.z));

    Vector3 min = arr[0];
    Vector3 max = arr[0];
    min.z = 0;
    max.z = 0;

    for (var i = 1; i < 8; i++) {
      min.x = Mathf.Min(min.x, arr[i].x);
      min.y = Mathf.Min(min.y, arr[i].y);
      max.x = Mathf.Max(max.x, arr[i].x);
      max.y = Mathf.Max(max.y, arr[i].y);
    }

    var res = new Rect() { min = min, max = max };
    return res;
  }
  
  public bool IsPartiallyInBounds(Unit u) {
    var r = GetScreenRect(u.GetBounds());
    // The rect is already in screen space, hence is_world_pt is false.
    return IsPartiallyInBounds(r.center, r.size, false);
  }

  public bool IsFullyInBounds(Unit u) {
    var r = GetScreenRect(u.GetBounds());
    return IsFullyInBounds(r.center, r.size, false);
  }
  
  //------------------------------
  // Screen bounds
  //------------------------------

  const int BOUNDS_OUT = 0;
  /// <summary>
  /// BoundsCheck results. BOUNDS_IN: wholly in the usable screen. BOUNDS_IN_IN_HUD: touching a
  /// usable region but not wholly clear of the margins and HUD strip. BOUNDS_OUT: touching no
  /// usable region.
  /// </summary>
  const int BOUNDS_IN = 1;
  const int BOUNDS_IN_IN_HUD = 2;

  /// <summary>
  /// True when any part of the box reaches a usable region.
  /// </summary>
  public bool IsPartiallyInBounds(Vector3 pt, Vector2 screen_size, bool is_world_pt = true) {
    var br = BoundsCheck(pt, screen_size, is_world_pt);
    return br == BOUNDS_IN || br == BOUNDS_IN_IN_HUD;
  }

  /// <summary>
  /// True only when the whole box lies inside FULL_BOUNDS without touching HUD_EXTRUDE.
  /// </summary>
  public bool IsFullyInBounds(Vector3 pt, Vector2 screen_size, bool is_world_pt = true) {
    var br = BoundsCheck(pt, screen_size, is_world_pt);
    return br == BOUNDS_IN;
  }
  
  /// <summary>
  /// Turns a screen-space center and pixel size into a viewport box. The z span of -0.5..0.5 sits
  /// inside the regions' -1..1, so only x and y decide.
  /// </summary>
  Bounds GetViewBounds(Vector2 screen_pt, Vector2 screen_size) {
    Bounds b = new Bounds();
    var c_min = camera.ScreenToViewportPoint(screen_pt - screen_size * 0.5f);
    var c_max = camera.ScreenToViewportPoint(screen_pt + screen_size * 0.5f);
    // Viewport space Z == 0
    b.min = new Vector3(c_min.x, c_min.y, -0.5f);
    b.max = new Vector3(c_max.x, c_max.y, 0.5f);
    return b;
  }
  
  int BoundsCheck(Vector3 pt_, Vector2 screen_size, bool is_world_pt) {
    Vector2 pt = is_world_pt ? camera.WorldToScreenPoint(pt_) : pt_;
    Bounds v_b = GetViewBounds(pt, screen_size);

    bool contains = Extensions.Contains(FULL_BOUNDS, v_b);
    bool intersect_hud = HUD_EXTRUDE.Intersects(v_b);
    bool contains_hud = Extensions.Contains(HUD_EXTRUDE, v_b);

    // Figure new target position side
    int b_code = BOUNDS_OUT;
    // Example: a small box at viewport (0.5, 0.1) is in FULL_BOUNDS but inside the HUD strip, and
    // touches none of l, t or r since t starts at y 0.15, so it is BOUNDS_OUT. At (0.5, 0.5) it is
    // BOUNDS_IN.
    if (contains && !intersect_hud && !contains_hud) {
      b_code = BOUNDS_IN;
    } else {
      for (int i = 0; i < NO_HUD_BOUNDS.Length; i++) {
        if (NO_HUD_BOUNDS[i].Intersects(v_b)) {
          b_code = BOUNDS_IN_IN_HUD;
        }
      }
    }
    return b_code;
  }

  public bool IsInExtraFullBounds(Vector3 pt) {
    Vector3 v_pt = camera.WorldToViewportPoint(pt);
    // Depth is zeroed so the point is judged by its screen position only.
    v_pt.z = 0;
    return EXTRA_FULL_BOUNDS.Contains(v_pt);
  }
  
  public bool IsInBounds(Vector3 pt) {
    Vector3 v_pt = camera.WorldToViewportPoint(pt);
    v_pt.z = 0;
    // Inside the margins and outside the HUD strip.
    return FULL_BOUNDS.Contains(v_pt) && !HUD_EXTRUDE.Contains(v_pt);
  }

  /// <summary>
  /// Moves the camera to percent for the test and back afterwards. MoveToPercent clamps, and does
  /// nothing without a path or in PLAYER mode, so the test may run at a position other than the one
  /// asked for.
  /// </summary>
  public bool TryIsInBounds(float percent, Vector3 pt) {
    float old_percent = curr_percent;
    MoveToPercent(percent);
    bool res = IsInBounds(pt);
    MoveToPercent(old_percent);
    return res;
  }

  public Vector3 GetCenter() {
    return ViewportPointToGround(new Vector3(0.5f, 0.5f, 1f));
  }

  /// <summary>
  /// Returns Vector3.zero when the line crosses no usable region.
  /// </summary>
  public Vector3 LinecastBounds(Vector3 pt0, Vector3 pt1) {
    var res = Vector3.zero;
    bool check = LinecastBounds(pt0, pt1, ref res);
    return res;
  }

  /// <summary>
  /// Works in viewport space: among the three usable regions it picks the crossing nearest the
  /// segment start, then raycasts that viewport point onto the ground. Returns false if no region
  /// is crossed or the ground raycast misses; in the second case res still holds the viewport
  /// crossing.
  /// </summary>
  public bool LinecastBounds(Vector3 pt0, Vector3 pt1, ref Vector3 res) {
    // Vector in View Space
    var vpt0 = camera.WorldToViewportPoint(pt0);
    var vpt1 = camera.WorldToViewportPoint(pt1);

    bool success = false;

    // When pt0 is on screen, the start is replaced by a point 100 viewport units past the end
    // along the same direction, so the nearest crossing is measured from beyond the end point.
    if (IsInBounds(pt0)) {
      var dir = (vpt1 - vpt0).normalized;
      vpt0 = vpt1 + dir * 100f;
    }

    var dist_min = float.PositiveInfinity;

    for (int i = 0, max_i = NO_HUD_BOUNDS.Length; i < max_i; i++) {
      var NO_HUD_BOUND = NO_HUD_BOUNDS[i];
      var isect = Vector3.zero;

      if (Collision.IntersectLineAABB(vpt0, vpt1, NO_HUD_BOUND.min, NO_HUD_BOUND.max, ref isect, 2)) {
        float dist = (vpt0 - isect).sqrMagnitude;

        if (dist_min > dist) {
          dist_min = dist;
          res = isect;
          success = true;
        }
      }
    }
    
    if (success) {
      return TryViewportPointToGround(res, ref res);
    }
    
    return success;
  }
  
  /// <summary>
  /// Returns Vector3.zero when no crossing is found.
  /// </summary>
  public Vector3 CapBounds(Vector3 start, Vector3 dest) {
    var res = Vector3.zero;
    bool check = TryCapBounds(start, dest, ref res);
    return res;
  }
  
  public bool TryCapBounds(Vector3 start, Vector3 dest, ref Vector3 res) {
    var isect = Vector3.zero;
    bool success = LinecastBounds(start, dest, ref isect);
    if (!success) {
      return false;
    }

    // Keeps whichever is nearer to start: dest when the move stops short of the crossing, else the
    // crossing. Example: dest 4 away and the crossing 3 away gives the crossing.
    res = ((start - dest).sqrMagnitude < (start - isect).sqrMagnitude) ? dest : isect;
    return true;
  }
  
  /// <summary>
  /// Walks the viewport rectangle lb..rt, passing ground points along the bottom and top edges,
  /// then the left and right edges. The loops use strict &lt;, so with lb 0, rt 1 and step 0.25
  /// each edge gets 4 samples (16 calls in all) and corner rt is never sampled.
  /// </summary>
  public void ForeachBoundPoint(float step, Vector3 lb, Vector3 rt, BoundPtCb cb) {
    Vector3 vpt = Vector3.zero;

    // Top bot
    for (var x = lb.x; x < rt.x; x += step) {
      vpt.x = x;
      vpt.y = lb.y;

      cb(ViewportPointToGround(vpt));
      vpt.y = rt.y;
      cb(ViewportPointToGround(vpt));
    }
    // Left right
    for (float y = lb.y; y < rt.y; y += step) {
      vpt.x = lb.x;
      vpt.y = y;
      cb(ViewportPointToGround(vpt));
      vpt.x = rt.x;
      cb(ViewportPointToGround(vpt));
    }
  }

  public struct BoundaryRects {
    public Bounds l, r, t, b;
  }

  /// <summary>
  /// Each Bounds spans the ground projections of the two corners at the ends of one viewport edge.
  /// </summary>
  public BoundaryRects GetBoundaryRects(Vector3 lb, Vector3 rt) {
    var res = new BoundaryRects();

    res.l.min = ViewportPointToGround(lb);
    res.l.max = ViewportPointToGround(new Vector3(lb.x, rt.y, 0));

    res.r.min = ViewportPointToGround(new Vector3(rt.x, lb.y, 0));
    res.r.max = ViewportPointToGround(rt);

    res.t.min = ViewportPointToGround(new Vector3(lb.x, rt.y, 0));
    res.t.max = ViewportPointToGround(new Vector3(rt.x, rt.y, 0));

    res.b.min = ViewportPointToGround(new Vector3(lb.x, lb.y, 0));
    res.b.max = ViewportPointToGround(new Vector3(rt.x, lb.y, 0));
    
    return res;
  }

  //------------------------------
  // Ground
  //------------------------------


  public Vector3 ScreenPointToGround(Vector3 pt) {
    // The ground point where the ray through the screen pixel meets G.GROUND_PLANE.
    var ray = camera.ScreenPointToRay(pt);
    float dist;
    bool check = G.GROUND_PLANE.Raycast(ray, out dist);
    return ray.GetPoint(dist);
  }
  
  public Vector3 ViewportPointToGround(Vector3 pt) {
    var res = Vector3.zero;
    bool success = TryViewportPointToGround(pt, ref res);
    return res;
  }

  // Expects pt to be in viewport space (0..1)
  public bool TryViewportPointToGround(Vector3 pt, ref Vector3 res) {
    // Returns false when the ray misses the plane, for example when parallel to it, and res is
    // then left unchanged.
    var ray = camera.ViewportPointToRay(pt);
    float dist;
    if (!G.GROUND_PLANE.Raycast(ray, out dist)) {
      return false;
    }
    res = ray.GetPoint(dist);
    return true;
  }

  //------------------------------
  // Motion
  //------------------------------  
  
  const float RESIST_AREA_SIZE = 1.5f;
  
  float RESIST_MAX_PERCENTS {
    get { return RESIST_AREA_SIZE / GetPercentDensity(); }
  }

  float CalcResistK(float percent) {
    var p0 = percent_min + RESIST_MAX_PERCENTS;
    var p1 = percent_max - RESIST_MAX_PERCENTS;

    percent = Mathf.Clamp(percent, percent_min, percent_max);
    
    var res = 0f;
    if (percent < p0) {
      res = (p0 - percent) / RESIST_MAX_PERCENTS;
    } else if (percent > p1) {
      res = (p1 - percent) / RESIST_MAX_PERCENTS;
    }
    return res;
  }

  // For touch
  public float PathPercent(float percent) {
    // Maps the camera's percent to the path's own parameter, for example 0.2 to 0.8 when inverted.
    // GetClosestPercent and GetClosestScreenPercent apply the same map back.
    return path_inverted ? (1 - percent) : percent;
  }

  public Vector3 PathPosition(float percent) {
    return path.GetPathPosition(PathPercent(percent));
  }
  
  public void DragStart() {
    dragged = true;
  }

  public void DragCancel() {
    dragged = false;
  }

  /// <summary>
  /// A positive delta moves toward percent_max. Clearing the target and inertia keeps automatic
  /// motion from fighting the drag.
  /// </summary>
  public void Drag(float percent_delta) {
    if (!Ready()) {
      return;
    }
    
    scroll_target = -1;
    inertia_speed = 0;

    const float dir = 1f;
    float destination_percent_target = curr_percent + dir * percent_delta;
    destination_percent_target = Mathf.Clamp(destination_percent_target, percent_min, percent_max);

    MoveToPercent(destination_percent_target);
  }
  
  public void Focus(Vector3 pos) {
    // Takes the path point nearest in screen space to the projection of pos. A -1 failure is
    // clamped to percent_min, so the camera then scrolls to the lower limit.
    var percent = GetClosestScreenPercent(camera.WorldToScreenPoint(pos));
    scroll_target = Mathf.Clamp(percent, percent_min, percent_max);
  }
  
  public void MoveToPercent(float percent) {
    // In PLAYER mode CheckPlayerPosition owns the transform, so path moves are ignored.
    if (!Ready() || mode == EnumCameraTrackingMode.PLAYER) {
      return;
    }

    // After this, curr_percent always lies within percent_min..percent_max.
    var sc_percent = Mathf.Clamp(percent, percent_min, percent_max);
    var pathPos = PathPosition(sc_percent);
    transform.position = pathPos;
    curr_percent = sc_percent;
  }

  // Return 0 for the lower bound, 1 for the upper bound
  public static float GetClosestEdgePercent(CamPath path, Vector3 pos) {

    // Compares distances to the raw path ends 0 and 1, ignoring path_inverted; a tie picks 0
    // because the test is strict.
    float min_dist = Mathf.Infinity;
    float n = -1;

    for (int i = 0; i < 2; i += 1) {
      Vector3 pathPos = path.GetPathPosition(i);

      var dist = (pos - pathPos).sqrMagnitude;
      if (dist < min_dist) {
        n = i;
        min_dist = dist;
      }
    }

    return n;
  }
  
  /// <summary>
  /// Resets the limits to 0..1 and curr_percent to 0, but does not move the transform or change
  /// mode.
  /// </summary>
  public void AttachCameraPath(CamPath path_, bool inverted = false) {
    path = path_;
    // Updating camera borders to default values
    percent_min = 0;
    percent_max = 1f;

    path_inverted = inverted;
        
    // Update current percent
    curr_percent = 0;
    scroll_target = -1;
  }
  
  //------------------------------
  // Searching
  //------------------------------
  
  public Vector3 PercentToGround(float percent) {
    Vector3 res = Vector3.zero;
    bool check = TryPercentToGround(percent, ref res);
    return res;
  }

  public bool TryPercentToGround(float percent, ref Vector3 res) {
    if (!Ready()) {
      return false;
    }

    // Not clamped: the percent is used as given, and the result is the ground point seen behind
    // the path point from the camera.
    Vector3 pos = PathPosition(percent);
    Vector3 spos = camera.WorldToScreenPoint(pos);
    res = ScreenPointToGround(spos);
    
    return true;
  }
  
  // For tooltips
  public Vector3 GetScreenPoint(float percent) {
    Vector3 res = Vector3.zero;
    Error.Verify(GetScreenPoint(percent, ref res));
    return res;
  }

  public bool GetScreenPoint(float percent, ref Vector3 pos) {
    if (!Ready()) {
      return false;
    }
    pos = camera.WorldToScreenPoint(PathPosition(percent));
    return true;
  }

  public float GetClosestPercent(Vector3 pos) {
    if (!Ready()) {
      return -1;
    }

    var res = path.GetNearestPoint(pos);

    // NOTE: it probably will return NaN in bad cases
    if (float.IsNaN(res)) {
      return -1f;
    }
    
    // Maps back into the camera's percent space when inverted.
    return path_inverted ? (1 - res) : res;
  }

  public float GetClosestScreenPercent(Vector3 spos) {
    if (!Ready()) {
      return -1;
    }

    var res = path.GetNearestScreenPoint(camera, spos);

    // NOTE: it probably will return NaN in bad cases
    if (float.IsNaN(res)) {
      return -1f;
    }

    return path_inverted ? (1 - res) : res;
  }

  /// <summary>
  /// Steps forward from curr_percent in 0.01 increments, ignoring percent_max. Returns the first
  /// percent whose ground point is off the usable screen, or 1 if all stay visible.
  /// </summary>
  public float GetCameraPathFirstInvisiblePercent() {
    if (!Ready()) {
      return -1f;
    }

    const float total_step = 0.01f;

    for (var percent = curr_percent; percent <= 1; percent += total_step) {
      var newpos = PercentToGround(percent);
      if (!IsInBounds(newpos)) {
        return percent;
      }
    }

    return 1f;
  }

  /// <summary>
  /// The mirror image: steps backward and returns 0 if every point stays visible.
  /// </summary>
  public float GetCameraPathLastInvisiblePercent() {
    if (!Ready()) {
      return -1f;
    }
    var total_step = 0.01f;

    for (var percent = curr_percent; percent >= 0; percent -= total_step) {
      var newpos = PercentToGround(percent);
      if (!IsInBounds(newpos)) {
        return percent;
      }
    }

    return 0f;
  }
  
  //------------------------------
  // Tweening
  //------------------------------

  public void TweenTo(Vector3 pos, float size, float time) {
    // A tween already running in either direction makes the call a no-op.
    if (tween_state != TweenState.NO_TWEEN) {
      return;
    }
    
    tween_state = TweenState.IN_TWEEN;
    hold_tween = true;
    
    tween_time = time;
    old_pos = transform.position;
    old_size = camera.orthographicSize;

    // Only the position tween's completion advances the state, and the size tween of the same
    // duration runs alongside it.
    GoKitLite.instance
        .positionTo(transform, time, pos, 0f, GoKitLiteEasing.Quadratic.EaseInOut, false)
        .setCompletionHandler((trans) => tween_state = TweenState.WAIT_TWEEN_OUT);
    GoKitLite.instance
        .customAction(transform, time, (tfm, t) => camera.orthographicSize = Mathf.Lerp(old_size, size, t), 0f, GoKitLiteEasing.Quadratic.EaseOut);
  }

  /// <summary>
  /// LateUpdate calls this before checking tween_state. The return starts on the first frame after
  /// both the outgoing tween has finished and UnHoldTween has been called, in either order.
  /// </summary>
  public void CheckTweenOut() {
    if (hold_tween || tween_state != TweenState.WAIT_TWEEN_OUT) {
      return;
    }
    
    tween_state = TweenState.IN_TWEEN_OUT;
    
    GoKitLite.instance
        .positionTo(transform, tween_time, old_pos, 0f, GoKitLiteEasing.Quadratic.EaseInOut, false)
        .setCompletionHandler((trans) => tween_state = TweenState.NO_TWEEN);
    // The size lerps from its value when the return begins back to the saved old_size.
    var current_size = camera.orthographicSize;
    GoKitLite.instance
        .customAction(transform, tween_time, (tfm, t) => camera.orthographicSize = Mathf.Lerp(current_size, old_size, t), 0f, GoKitLiteEasing.Quadratic.EaseOut);
  }
  
  public void UnHoldTween() {
    hold_tween = false;
  }

  //-------------------

  const float FPS_NORM = 60f;

  public void Shake(float time, float intensity) {
    if (!Ready()) {
      return;
    }
    // Replaces any running shake; the new tween's id is kept for ShakeCancel.
    ShakeCancel();

    shake_id = GoKitLite.instance.customAction(
        transform, time, MakeShake(time, intensity), 0f, GoKitLiteEasing.Linear.EaseNone
        ).id;
  }

  public void ShakeCancel() {
    if (!Ready()) {
      return;
    }
    GoKitLite.instance.stopTween(shake_id, true);
    shake_id = -1;
  }
  
  Action<Transform, float> MakeShake(float time, float intensity) {
    var wcam = this;
    // current_time runs from 0 to 1 over the shake, so shake_tick is one sixtieth of a second in
    // those units. For time 0.5 it is 1/30, giving a new offset about 60 times per second.
    var shake_tick = 1 / (time * FPS_NORM);
    float last_shake_time = 0;
    Vector3 shake_offset = Vector3.zero;

    Action<Transform, float> action = (t, current_time) => {
      var origPos = wcam.GetCurrentOrigCameraPosition();
      if (wcam.mode == EnumCameraTrackingMode.PLAYER || wcam.mode == EnumCameraTrackingMode.NONE) {
        // Off the path the base is the transform itself, which still carries the previous offset,
        // so that offset is removed to recover the unshaken base.
        origPos -= shake_offset;
      }

      if (current_time - last_shake_time > shake_tick) 
      {
        last_shake_time = current_time;
        // The offset's radius fades linearly from intensity to zero as current_time nears 1.
        shake_offset = UnityEngine.Random.insideUnitSphere * intensity * (1f - current_time);
        Vector3 shake_pos = origPos + shake_offset;
        wcam.transform.position = shake_pos;
      }
      // At the end the camera goes back to its base and the offset is cleared.
      if (current_time >= 1) {
        t.position = origPos;
        shake_offset = Vector3.zero;
      }
    };
    return action;
  }
}

}
