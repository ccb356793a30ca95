// Stands in for NGUI's UIAtlas: a material whose texture packs many sprites, and the list of
// those sprites by name.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UIAtlas()
	{
		// An atlas the project lacks holds one blank sprite, as a made one holds its sprites.
		if (gameObject.IsPlaceholder)
			spriteList.Add(new UISpriteData { name = "blank", width = 2, height = 2 });
	}

	public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name))
			return null;
		for (int i = 0; i < spriteList.Count; ++i)
			if (spriteList[i].name == name)
				return spriteList[i];
		return null;
	}
}
