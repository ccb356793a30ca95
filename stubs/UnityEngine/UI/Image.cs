// Stands in for Unity's UnityEngine.UI.Image: an image's sprite and colour.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}
}
