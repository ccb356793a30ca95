// Stands in for NGUI's UIScrollView: scrolls the content under a clipping panel by moving the
// panel one way and its clip region the other, and keeps its scroll bars in step.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	/// <summary>Where ResetPosition aligns the content within the view.</summary>
	public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;

	bool mIgnoreCallbacks;
	UIProgressBar mHooked0, mHooked1;

	internal UIPanel panel { get { return GetComponent<UIPanel>(); } }

	/// <summary>The content's bounds in the panel's space.</summary>
	Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

	void Update() { HookScrollBars(); }

	void HookScrollBars()
	{
		if (horizontalScrollBar != mHooked0)
		{
			mHooked0 = horizontalScrollBar;
			if (mHooked0 != null) EventDelegate.Add(mHooked0.onChange, OnScrollBar);
		}
		if (verticalScrollBar != mHooked1)
		{
			mHooked1 = verticalScrollBar;
			if (mHooked1 != null) EventDelegate.Add(mHooked1.onChange, OnScrollBar);
		}
	}

	/// <summary>A scroll bar moved by the user scrolls the view to match.</summary>
	void OnScrollBar()
	{
		if (mIgnoreCallbacks)
			return;
		float x = horizontalScrollBar != null ? horizontalScrollBar.value : CurrentAmount().x;
		float y = verticalScrollBar != null ? verticalScrollBar.value : CurrentAmount().y;
		SetDragAmount(x, y, false);
	}

	/// <summary>
	/// Scrolls so the view shows the content at x (0 left edge .. 1 right edge) and y (0 top .. 1
	/// bottom); a content smaller than the view is aligned within it the same way.
	/// </summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel p = panel;
		if (p == null)
			return;
		Bounds b = bounds;
		Vector4 clip = p.finalClipRegion;
		float hw = clip.z * 0.5f, hh = clip.w * 0.5f;
		float cx = Mathf.Lerp(b.min.x + hw, b.max.x - hw, x);
		float cy = Mathf.Lerp(b.max.y - hh, b.min.y + hh, y);
		MoveRelative(new Vector3(clip.x - cx, clip.y - cy, 0f));
		if (updateScrollbars)
			UpdateScrollbars(false);
	}

	/// <summary>Moves the content by 'relative' while the clip region stays in place on screen.</summary>
	internal void MoveRelative(Vector3 relative)
	{
		UIPanel p = panel;
		transform.localPosition += Vector3.Scale(relative, transform.localScale);
		if (p != null)
			p.clipOffset -= new Vector2(relative.x, relative.y);
	}

	/// <summary>Puts the content back where its pivot says.</summary>
	public void ResetPosition()
	{
		int pv = (int)contentPivot;
		SetDragAmount((pv % 3) * 0.5f, (pv / 3) * 0.5f, false);
		UpdateScrollbars(false);
	}

	/// <summary>How far the view is scrolled, in SetDragAmount's terms.</summary>
	Vector2 CurrentAmount()
	{
		UIPanel p = panel;
		if (p == null)
			return Vector2.zero;
		Bounds b = bounds;
		Vector4 clip = p.finalClipRegion;
		float rx = b.size.x - clip.z, ry = b.size.y - clip.w;
		float x = rx > 0f ? Mathf.Clamp01((clip.x - clip.z * 0.5f - b.min.x) / rx) : 0f;
		float y = ry > 0f ? Mathf.Clamp01((b.max.y - (clip.y + clip.w * 0.5f)) / ry) : 0f;
		return new Vector2(x, y);
	}

	/// <summary>Sets the scroll bars' values (and bar sizes) from the view's position.</summary>
	public void UpdateScrollbars(bool recalculateBounds)
	{
		UIPanel p = panel;
		if (p == null)
			return;
		Vector2 amount = CurrentAmount();
		Bounds b = bounds;
		Vector4 clip = p.finalClipRegion;
		mIgnoreCallbacks = true;
		if (horizontalScrollBar != null)
		{
			horizontalScrollBar.value = amount.x;
			if (horizontalScrollBar is UIScrollBar hs)
				hs.barSize = b.size.x > 0f ? Mathf.Clamp01(clip.z / b.size.x) : 1f;
		}
		if (verticalScrollBar != null)
		{
			verticalScrollBar.value = amount.y;
			if (verticalScrollBar is UIScrollBar vs)
				vs.barSize = b.size.y > 0f ? Mathf.Clamp01(clip.w / b.size.y) : 1f;
		}
		mIgnoreCallbacks = false;
	}
}
