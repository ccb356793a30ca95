// Stands in for NGUI's UICamera: turns the pointer into UI events. The object under the pointer
// (found by a ray from the camera; fallThrough when none) gets OnPress(true/false), OnClick,
// OnDoubleClick, and while the pointer moves pressed OnDragStart, OnDrag(delta), OnDragEnd, and
// the object under the release point OnDrop(dragged). The player's stand-in may name the objects
// instead (Tap, DragStart, Drop): its widgets have no place on the screen.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum EventType { UI_3D }

	public EventType eventType = EventType.UI_3D;
	public bool useMouse = true;
	public bool allowMultiTouch = true;
	const float mouseDragThreshold = 4f;

	/// <summary>Gets the events that hit nothing.</summary>
	public static GameObject fallThrough;
	/// <summary>The object under the pointer at the last event.</summary>
	public static GameObject hoveredObject;
	/// <summary>The object being pressed, and being dragged once the pointer moved far enough.</summary>
	static GameObject pressedObject;
	internal static GameObject draggedObject;
	static Vector2 lastTouchPosition;

	static readonly List<UICamera> list = new List<UICamera>();
	static float lastClickTime = -1f;
	static GameObject lastClickObject;
	static Vector2 pressPosition;

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	/// <summary>The object under a screen point through any enabled UI camera, nearest camera depth first.</summary>
	static GameObject Raycast(Vector2 screenPos)
	{
		var cams = new List<UICamera>(list);
		cams.Sort((a, b) => b.cachedCamera.depth.CompareTo(a.cachedCamera.depth));
		foreach (var uc in cams)
		{
			Camera cam = uc.cachedCamera;
			if (cam == null || !uc.enabled)
				continue;
			float dist = cam.farClipPlane - cam.nearClipPlane;
			RaycastHit hit;
			if (Physics.Raycast(cam.ScreenPointToRay(screenPos), out hit, dist))
				return hit.collider.gameObject;
		}
		return null;
	}

	Camera cachedCamera { get { return GetComponent<Camera>(); } }

	static void Notify(GameObject go, string message, object arg = null)
	{
		if (go == null || !go.activeInHierarchy)
			return;
		if (arg == null)
			go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		else
			go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
	}

	void Update()
	{
		// The first enabled camera handles the pointer for all of them.
		if (list.Count == 0 || list[0] != this || !useMouse)
			return;
		Vector2 pos = Input.mousePosition;

		if (Input.GetMouseButtonDown(0))
			Press(Raycast(pos) ?? fallThrough, pos);
		else if (Input.GetMouseButton(0) && pressedObject != null)
			Move(pos);
		if (Input.GetMouseButtonUp(0) && pressedObject != null)
			Release(Raycast(pos) ?? fallThrough);
	}

	static void Press(GameObject go, Vector2 pos)
	{
		hoveredObject = go;
		pressedObject = go;
		pressPosition = pos;
		lastTouchPosition = pos;
		Notify(pressedObject, "OnPress", true);
	}

	static void Move(Vector2 pos)
	{
		Vector2 delta = pos - lastTouchPosition;
		if (draggedObject == null && (pos - pressPosition).magnitude > mouseDragThreshold)
		{
			draggedObject = pressedObject;
			Notify(draggedObject, "OnDragStart");
		}
		if (draggedObject != null && delta != Vector2.zero)
			Notify(draggedObject, "OnDrag", delta);
		lastTouchPosition = pos;
	}

	static void Release(GameObject go)
	{
		GameObject pressed = pressedObject;
		pressedObject = null;
		hoveredObject = go;
		Notify(pressed, "OnPress", false);
		if (draggedObject != null)
		{
			GameObject dragged = draggedObject;
			draggedObject = null;
			Notify(hoveredObject, "OnDrop", dragged);
			Notify(dragged, "OnDragEnd");
		}
		else if (hoveredObject == pressed)
		{
			Notify(pressed, "OnClick");
			if (lastClickObject == pressed && Time.realtimeSinceStartup - lastClickTime < 0.25f)
				Notify(pressed, "OnDoubleClick");
			lastClickObject = pressed;
			lastClickTime = Time.realtimeSinceStartup;
		}
	}

	/// <summary>A press and release on the object: two in a row are a double-click.</summary>
	public static void Tap(GameObject go)
	{
		Press(go, Input.mousePosition);
		Release(go);
	}

	/// <summary>A press on the object and a move past the drag threshold.</summary>
	public static void DragStart(GameObject go)
	{
		Press(go, Input.mousePosition);
		Move(pressPosition + new Vector2(2f * mouseDragThreshold, 0f));
	}

	/// <summary>The release of the press over the object.</summary>
	public static void Drop(GameObject go)
	{
		if (pressedObject != null)
			Release(go);
	}
}
