// Stands in for NGUI's UIGrid: lays its children out in cells of cellWidth x cellHeight, row by
// row (or column by column), maxPerLine to a line, the block placed around the grid by its pivot.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public enum Sorting { None, Alphabetic, Horizontal, Vertical }
	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
	/// <summary>Cells per line; 0 puts every child on one line.</summary>
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	/// <summary>Inactive children take no cell.</summary>
	public bool hideInactive = true;
	/// <summary>Set to lay the grid out on its next update.</summary>
	public bool repositionNow = false;

	void Start() { Reposition(); }

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	/// <summary>The children that take cells, in layout order.</summary>
	List<Transform> GetChildList()
	{
		var result = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf)
				result.Add(t);
		}
		if (sorting == Sorting.Alphabetic)
			result.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		else if (sorting == Sorting.Horizontal)
			result.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
		else if (sorting == Sorting.Vertical)
			result.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
		return result;
	}

	public void Reposition()
	{
		List<Transform> children = GetChildList();
		int x = 0, y = 0, maxX = 0, maxY = 0;
		foreach (Transform t in children)
		{
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, z)
				: new Vector3(cellWidth * y, -cellHeight * x, z);
			maxX = Mathf.Max(maxX, arrangement == Arrangement.Horizontal ? x : y);
			maxY = Mathf.Max(maxY, arrangement == Arrangement.Horizontal ? y : x);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}

		// TopLeft leaves the block as laid out; other pivots shift it so that point of the block
		// sits at the grid's origin.
		if (pivot != UIWidget.Pivot.TopLeft && children.Count > 0)
		{
			int p = (int)pivot;
			float fx = Mathf.Lerp(0f, maxX * cellWidth, (p % 3) * 0.5f);
			float fy = Mathf.Lerp(-maxY * cellHeight, 0f, 1f - (p / 3) * 0.5f);
			foreach (Transform t in children)
			{
				Vector3 pos = t.localPosition;
				t.localPosition = new Vector3(pos.x - fx, pos.y - fy, pos.z);
			}
		}
	}
}
