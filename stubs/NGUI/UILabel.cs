// Stands in for NGUI's UILabel: a widget that keeps its text and, by its overflow method, sizes
// itself to the text (a glyph is taken as half the font size wide and one font size high).
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ResizeFreely, ResizeHeight }

	public int fontSize = 16;
	/// <summary>When on, NGUI markup ([ff0000], [-], [b] ...) is read as colour and style, not shown.</summary>
	public bool supportEncoding = true;
	/// <summary>The most lines shown; 0 means no limit.</summary>
	public int maxLineCount = 0;

	[SerializeField] string mText = "";
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;

	static readonly Regex markup = new Regex(@"\[(?:[0-9a-fA-F]{6}(?:[0-9a-fA-F]{2})?|-|/?[bisuc]|/?sub|/?sup|url=[^\]]*|/url)\]");

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			ProcessText();
		}
	}

	public Overflow overflowMethod
	{
		get { return mOverflow; }
		set { mOverflow = value; ProcessText(); }
	}

	/// <summary>The text as shown: markup removed when encoding is on, lines cut at maxLineCount.</summary>
	string processedText
	{
		get
		{
			string s = supportEncoding ? markup.Replace(mText, "") : mText;
			var lines = Wrap(s);
			if (maxLineCount > 0 && lines.Length > maxLineCount)
				System.Array.Resize(ref lines, maxLineCount);
			return string.Join("\n", lines);
		}
	}

	float glyphWidth { get { return fontSize * 0.5f; } }

	string[] Wrap(string s)
	{
		var lines = s.Split('\n');
		if (mOverflow == Overflow.ResizeFreely)
			return lines;
		int per_line = Mathf.Max(1, (int)(mWidth / glyphWidth));
		var result = new System.Collections.Generic.List<string>();
		foreach (var line in lines)
		{
			string rest = line;
			while (rest.Length > per_line)
			{
				int cut = rest.LastIndexOf(' ', per_line);
				if (cut <= 0) cut = per_line;
				result.Add(rest.Substring(0, cut));
				rest = rest.Substring(cut).TrimStart(' ');
			}
			result.Add(rest);
		}
		return result.ToArray();
	}

	/// <summary>Resizes the widget to the text where the overflow method says so.</summary>
	void ProcessText()
	{
		if (mOverflow != Overflow.ResizeFreely && mOverflow != Overflow.ResizeHeight)
			return;
		var lines = processedText.Split('\n');
		if (mOverflow == Overflow.ResizeFreely)
		{
			int longest = 0;
			foreach (var l in lines)
				longest = Mathf.Max(longest, l.Length);
			width = Mathf.CeilToInt(longest * glyphWidth);
		}
		height = lines.Length * fontSize;
	}
}
