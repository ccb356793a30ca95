// Stands in for NGUI's TweenColor: tweens the colour of the widget on its object, or else of its
// renderer's material.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	UIWidget mWidget;

	// (one the object holds: a placeholder's GetComponent would add a widget and leave the renderer unfaded)
	UIWidget widget { get { if (mWidget == null) mWidget = (UIWidget)gameObject.FindComponent(typeof(UIWidget)); return mWidget; } }

	public Color value
	{
		get { return widget != null ? widget.color : renderer != null ? renderer.material.color : Color.white; }
		set { if (widget != null) widget.color = value; else if (renderer != null) renderer.material.color = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }

	/// <summary>Turns the widget from its colour to 'color' over 'duration'.</summary>
	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor comp = Begin<TweenColor>(go, duration);
		comp.from = comp.value;
		comp.to = color;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
