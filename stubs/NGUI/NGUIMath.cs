// Stands in for NGUI's NGUIMath: the bounds of the widgets under an object, and spring motion.
using UnityEngine;

public static class NGUIMath
{
	/// <summary>Bounds of the active widgets under 'trans', in its own space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, trans);
	}

	/// <summary>
	/// Bounds of the active widgets under 'content', in the space of 'relativeTo'; a zero box at
	/// the origin when there are none.
	/// </summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		if (content == null || relativeTo == null)
			return new Bounds(Vector3.zero, Vector3.zero);
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
		{
			if (!w.enabled || !w.gameObject.activeInHierarchy)
				continue;
			Vector4 r = UIRect.RectIn(w.transform, relativeTo);
			Vector3 a = new Vector3(r.x, r.y, 0f), b = new Vector3(r.z, r.w, 0f);
			if (!any) { min = a; max = b; any = true; }
			else { min = Vector3.Min(min, a); max = Vector3.Max(max, b); }
		}
		if (!any)
			return new Bounds(Vector3.zero, Vector3.zero);
		var bounds = new Bounds(min, Vector3.zero);
		bounds.Encapsulate(max);
		return bounds;
	}

	/// <summary>The share of the remaining way a spring of 'strength' covers in 'deltaTime'.</summary>
	public static float SpringLerp(float strength, float deltaTime)
	{
		return 1f - Mathf.Exp(-strength * deltaTime);
	}

	public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
	{
		return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime));
	}
}
