// Stands in for NGUI's UIRect: the base of widgets and panels, with an alpha and four anchors
// that tie the rectangle's edges to another object's rectangle.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	/// <summary>An edge's tie: the edge sits at lerp(target's low edge, target's high edge, relative) + absolute.</summary>
	public class AnchorPoint
	{
		public Transform target;
		public float relative = 0f;
		public int absolute = 0;

		public AnchorPoint() { }
		public AnchorPoint(float relative) { this.relative = relative; }
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint();
	public AnchorPoint topAnchor = new AnchorPoint(1f);

	public abstract float alpha { get; set; }

	public bool isAnchored
	{
		get { return leftAnchor.target || rightAnchor.target || bottomAnchor.target || topAnchor.target; }
	}

	/// <summary>Ties all four edges to the target's edges (null unties them).</summary>
	public void SetAnchor(Transform t)
	{
		leftAnchor.target = t; rightAnchor.target = t;
		bottomAnchor.target = t; topAnchor.target = t;
		ResetAnchors();
	}

	public void SetAnchor(GameObject go)
	{
		SetAnchor(go != null ? go.transform : null);
	}

	/// <summary>Applies the anchors at once.</summary>
	public void ResetAnchors()
	{
		if (isAnchored)
			OnAnchor();
	}

	protected virtual void OnAnchor() { }

	protected virtual void Update()
	{
		if (isAnchored)
			OnAnchor();
	}

	/// <summary>
	/// The target's rectangle (x0, y0, x1, y1) in the space of 'space' (world when null): a widget's
	/// own rectangle, a clipped panel's clip region, else the screen around the target.
	/// </summary>
	internal static Vector4 RectIn(Transform target, Transform space)
	{
		Vector4 r;
		var w = target.GetComponent<UIWidget>();
		var p = target.GetComponent<UIPanel>();
		if (w != null)
			r = w.localRect;
		else if (p != null && p.hasClipping)
		{
			var c = p.finalClipRegion;
			r = new Vector4(c.x - c.z * 0.5f, c.y - c.w * 0.5f, c.x + c.z * 0.5f, c.y + c.w * 0.5f);
		}
		else
		{
			var root = NGUITools.FindInParents<UIRoot>(target);
			float k = root != null ? root.pixelSizeAdjustment : 1f;
			float hw = Screen.width * k * 0.5f, hh = Screen.height * k * 0.5f;
			r = new Vector4(-hw, -hh, hw, hh);
		}
		Vector3 a = target.TransformPoint(new Vector3(r.x, r.y, 0f));
		Vector3 b = target.TransformPoint(new Vector3(r.z, r.w, 0f));
		if (space != null)
		{
			a = space.InverseTransformPoint(a);
			b = space.InverseTransformPoint(b);
		}
		return new Vector4(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
	}
}
