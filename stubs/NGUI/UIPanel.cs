// Stands in for NGUI's UIPanel: draws the widgets below it, in depth order, batched into draw
// calls; may clip them to a region; its alpha fades them all.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
	public enum Clipping { None, TextureMask, SoftClip }

	public Clipping clipping = Clipping.None;
	/// <summary>Clip centre (x, y) and size (z, w) in the panel's space.</summary>
	public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
	/// <summary>Moves the clip region; a scroll view shifts it against the panel's own move.</summary>
	public Vector2 clipOffset = Vector2.zero;
	public int startingRenderQueue = 3000;

	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth = 0;
	readonly List<UIDrawCall> drawCalls = new List<UIDrawCall>();

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public bool hasClipping { get { return clipping == Clipping.SoftClip || clipping == Clipping.TextureMask; } }

	public Vector4 finalClipRegion
	{
		get { return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w); }
	}

	public float height { get { var r = RectIn(transform, transform); return r.w - r.y; } }

	/// <summary>Whether a world point lies inside the clip region (always, without clipping).</summary>
	public bool IsVisible(Vector3 worldPos)
	{
		if (!hasClipping)
			return true;
		Vector3 p = transform.InverseTransformPoint(worldPos);
		Vector4 c = finalClipRegion;
		return Mathf.Abs(p.x - c.x) <= c.z * 0.5f && Mathf.Abs(p.y - c.y) <= c.w * 0.5f;
	}

	void LateUpdate() { Rebuild(); }

	/// <summary>
	/// The active widgets this panel draws (those with no nearer panel), sorted by depth; each run of
	/// widgets sharing a material becomes one draw call, with render queues counting up from
	/// startingRenderQueue.
	/// </summary>
	void Rebuild()
	{
		var widgets = new List<UIWidget>();
		foreach (var w in GetComponentsInChildren<UIWidget>())
			if (w.enabled && w.panel == this)
				widgets.Add(w);
		widgets.Sort((a, b) => a.depth.CompareTo(b.depth));

		int used = 0;
		UIDrawCall dc = null;
		foreach (var w in widgets)
		{
			Material mat = w.material;
			if (mat == null) { w.drawCall = null; continue; }
			if (dc == null || dc.baseMaterial != mat)
			{
				if (used < drawCalls.Count) dc = drawCalls[used];
				else { dc = new UIDrawCall(); drawCalls.Add(dc); }
				if (dc.baseMaterial != mat) { dc.baseMaterial = mat; dc.dynamicMaterial = new Material(mat); }
				dc.panel = this;
				dc.renderQueue = startingRenderQueue + used;
				++used;
			}
			w.drawCall = dc;
		}
		drawCalls.RemoveRange(used, drawCalls.Count - used);
	}
}
