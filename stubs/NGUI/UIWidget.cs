// Stands in for NGUI's UIWidget: a rectangle of width x height around its pivot, with a colour,
// an alpha and a depth; its panel batches it into a draw call.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public bool autoResizeBoxCollider = false;

	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected Material mMat;

	/// <summary>Set by the panel when it batches its widgets.</summary>
	public UIDrawCall drawCall { get; internal set; }

	public override float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public virtual int width
	{
		get { return mWidth; }
		set { mWidth = Mathf.Max(2, value); ResizeCollider(); }
	}

	public virtual int height
	{
		get { return mHeight; }
		set { mHeight = Mathf.Max(2, value); ResizeCollider(); }
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set
		{
			// The rectangle stays where it is on screen; the pivot point moves within it.
			Vector2 before = pivotOffset;
			mPivot = value;
			Vector2 after = pivotOffset;
			Vector3 k = transform.localScale;
			transform.localPosition += new Vector3((after.x - before.x) * mWidth * k.x, (after.y - before.y) * mHeight * k.y, 0f);
			ResizeCollider();
		}
	}

	/// <summary>Where the pivot lies in the rectangle: (0,0) bottom-left, (1,1) top-right.</summary>
	internal Vector2 pivotOffset
	{
		get
		{
			int p = (int)mPivot;
			float x = (p % 3) * 0.5f;
			float y = 1f - (p / 3) * 0.5f;
			return new Vector2(x, y);
		}
	}

	public virtual Material material
	{
		get { return mMat; }
		set { mMat = value; }
	}

	public virtual Texture mainTexture
	{
		get { Material m = material; return m != null ? m.mainTexture : null; }
		set { }
	}

	/// <summary>The panel that draws this widget: the nearest one up the hierarchy.</summary>
	public UIPanel panel { get { return NGUITools.FindInParents<UIPanel>(transform); } }

	/// <summary>(left, bottom, right, top) in the widget's own space.</summary>
	internal Vector4 localRect
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * mWidth, y0 = -po.y * mHeight;
			return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	public Bounds CalculateBounds() { return CalculateBounds(null); }

	/// <summary>The rectangle's bounds in relativeParent's space (the widget's own when null).</summary>
	public Bounds CalculateBounds(Transform relativeParent)
	{
		Vector4 r = relativeParent == null ? localRect : RectIn(transform, relativeParent);
		var b = new Bounds(new Vector3((r.x + r.z) * 0.5f, (r.y + r.w) * 0.5f, 0f), new Vector3(r.z - r.x, r.w - r.y, 0f));
		return b;
	}

	/// <summary>Sizes the box collider to the rectangle when autoResizeBoxCollider is on.</summary>
	public void ResizeCollider()
	{
		if (!autoResizeBoxCollider)
			return;
		var box = GetComponent<BoxCollider>();
		if (box == null)
			return;
		Vector4 r = localRect;
		box.center = new Vector3((r.x + r.z) * 0.5f, (r.y + r.w) * 0.5f, box.center.z);
		box.size = new Vector3(mWidth, mHeight, box.size.z);
	}

	/// <summary>Moves and sizes the rectangle so its anchored edges sit where the anchors say.</summary>
	protected override void OnAnchor()
	{
		Transform space = transform.parent;
		Vector3 pos = transform.localPosition;
		Vector2 po = pivotOffset;
		float left = pos.x - po.x * mWidth, bottom = pos.y - po.y * mHeight;
		float right = left + mWidth, top = bottom + mHeight;

		if (leftAnchor.target) { var r = RectIn(leftAnchor.target, space); left = Mathf.Lerp(r.x, r.z, leftAnchor.relative) + leftAnchor.absolute; }
		if (rightAnchor.target) { var r = RectIn(rightAnchor.target, space); right = Mathf.Lerp(r.x, r.z, rightAnchor.relative) + rightAnchor.absolute; }
		if (bottomAnchor.target) { var r = RectIn(bottomAnchor.target, space); bottom = Mathf.Lerp(r.y, r.w, bottomAnchor.relative) + bottomAnchor.absolute; }
		if (topAnchor.target) { var r = RectIn(topAnchor.target, space); top = Mathf.Lerp(r.y, r.w, topAnchor.relative) + topAnchor.absolute; }

		mWidth = Mathf.Max(2, Mathf.RoundToInt(right - left));
		mHeight = Mathf.Max(2, Mathf.RoundToInt(top - bottom));
		transform.localPosition = new Vector3(left + po.x * mWidth, bottom + po.y * mHeight, pos.z);
		ResizeCollider();
	}
}
