// Stands in for NGUI's UISpriteData: one sprite's name and rectangle within its atlas texture
// (y counted from the top).
public class UISpriteData
{
	public string name = "Sprite";
	public int x = 0;
	public int y = 0;
	public int width = 0;
	public int height = 0;
}
