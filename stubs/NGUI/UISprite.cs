// Stands in for NGUI's UISprite: a widget showing one named sprite of an atlas, optionally
// filled only in part (fillAmount).
using UnityEngine;

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	[SerializeField] float mFillAmount = 1f;

	public UISprite()
	{
		// A sprite of a prefab the project lacks draws from a blank atlas, as a sprite made in
		// the editor has its atlas.
		if (gameObject.IsPlaceholder)
			atlas = Resources.Load<UIAtlas>("placeholder_Atlas");
	}

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}

	public override Material material
	{
		get { return atlas != null ? atlas.spriteMaterial : null; }
		set { }
	}

	/// <summary>The atlas entry of spriteName, or null when the atlas does not hold it.</summary>
	public UISpriteData GetAtlasSprite()
	{
		return atlas != null ? atlas.GetSprite(spriteName) : null;
	}

	/// <summary>Gives the widget the pixel size of its sprite.</summary>
	public void MakePixelPerfect()
	{
		var sd = GetAtlasSprite();
		if (sd == null)
			return;
		width = sd.width;
		height = sd.height;
	}
}
