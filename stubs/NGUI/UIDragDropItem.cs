// Stands in for NGUI's UIDragDropItem: an object the user drags (a copy of it with cloneOnDrag).
// The drag start, every move and the release onto a surface (the object under the pointer) are
// passed to overridable OnDragDropStart / OnDragDropMove / OnDragDropRelease; a copy is destroyed
// on release.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
	/// <summary>Drag a copy and leave the original in place.</summary>
	public bool cloneOnDrag = false;

	protected bool mIsClone = false;
	protected bool mDragging = false;
	protected Transform mParent;

	/// <summary>UICamera's message when the pointer starts dragging this object.</summary>
	protected virtual void OnDragStart()
	{
		if (!enabled || mDragging)
			return;
		if (cloneOnDrag)
		{
			GameObject clone = Object.Instantiate(gameObject);
			clone.transform.parent = transform.parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localRotation = transform.localRotation;
			clone.transform.localScale = transform.localScale;
			UIDragDropItem item = clone.GetComponent<UIDragDropItem>();
			item.mIsClone = true;
			item.cloneOnDrag = false;
			UICamera.draggedObject = clone;
			item.StartDragging();
		}
		else
		{
			StartDragging();
		}
	}

	void StartDragging()
	{
		mDragging = true;
		mParent = transform.parent;
		OnDragDropStart();
	}

	/// <summary>UICamera's message for every move of the pointer while dragging.</summary>
	protected virtual void OnDrag(Vector2 delta)
	{
		if (!mDragging)
			return;
		OnDragDropMove(new Vector3(delta.x, delta.y, 0f));
	}

	/// <summary>UICamera's message when the pointer is released.</summary>
	protected virtual void OnDragEnd()
	{
		if (!mDragging)
			return;
		mDragging = false;
		OnDragDropRelease(UICamera.hoveredObject);
	}

	/// <summary>The dragged object stops taking the pointer, so the surfaces under it can.</summary>
	protected virtual void OnDragDropStart()
	{
		Collider c = GetComponent<Collider>();
		if (c != null) c.enabled = false;
	}

	protected virtual void OnDragDropMove(Vector3 delta)
	{
		transform.localPosition += delta;
	}

	/// <summary>A copy is destroyed; the original takes the pointer again.</summary>
	protected virtual void OnDragDropRelease(GameObject surface)
	{
		if (mIsClone)
		{
			NGUITools.Destroy(gameObject);
			return;
		}
		Collider c = GetComponent<Collider>();
		if (c != null) c.enabled = true;
		if (mParent != null && transform.parent != mParent)
			transform.parent = mParent;
	}
}
