// Stands in for NGUI's UICenterOnChild: when switched on, scrolls the enclosing scroll view so
// that the child (of this object) nearest the view's centre sits in the centre.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
	void OnEnable() { Recenter(); }

	public void Recenter()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		UIPanel panel = sv != null ? sv.panel : null;
		if (panel == null)
			return;
		Vector4 clip = panel.finalClipRegion;
		Vector3 center = panel.transform.TransformPoint(new Vector3(clip.x, clip.y, 0f));

		Transform closest = null;
		float min = float.MaxValue;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!t.gameObject.activeInHierarchy)
				continue;
			float d = (t.position - center).sqrMagnitude;
			if (d < min) { min = d; closest = t; }
		}
		if (closest != null)
			CenterOn(closest);
	}

	/// <summary>Scrolls the view so 'target' sits in its centre.</summary>
	public void CenterOn(Transform target)
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		UIPanel panel = sv != null ? sv.panel : null;
		if (panel == null || target == null)
			return;
		Vector4 clip = panel.finalClipRegion;
		Vector3 cp = panel.transform.InverseTransformPoint(target.position);
		sv.MoveRelative(new Vector3(clip.x - cp.x, clip.y - cp.y, 0f));
	}
}
