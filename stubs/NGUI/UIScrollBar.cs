// Stands in for NGUI's UIScrollBar: a progress bar whose foreground is a thumb of barSize (the
// visible share of the content) sliding along the background by the value.
using UnityEngine;

public class UIScrollBar : UIProgressBar
{
	public enum Direction { Horizontal, Vertical }

	public Direction direction = Direction.Vertical;
	[SerializeField] float mSize = 1f;

	public float barSize
	{
		get { return mSize; }
		set { mSize = Mathf.Clamp01(value); ForceUpdate(); }
	}

	/// <summary>Sizes the thumb and places it along the background (value 0: top or left end).</summary>
	public override void ForceUpdate()
	{
		if (foregroundWidget == null || backgroundWidget == null)
			return;
		Vector3 bg = backgroundWidget.transform.localPosition;
		if (direction == Direction.Vertical)
		{
			int h = Mathf.Max(2, Mathf.RoundToInt(backgroundWidget.height * mSize));
			foregroundWidget.height = h;
			float travel = backgroundWidget.height - h;
			foregroundWidget.transform.localPosition = new Vector3(bg.x, bg.y + travel * (0.5f - value), bg.z);
		}
		else
		{
			int w = Mathf.Max(2, Mathf.RoundToInt(backgroundWidget.width * mSize));
			foregroundWidget.width = w;
			float travel = backgroundWidget.width - w;
			foregroundWidget.transform.localPosition = new Vector3(bg.x + travel * (value - 0.5f), bg.y, bg.z);
		}
	}
}
