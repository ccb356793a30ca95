// Stands in for Unity's UnityEngine.UI.Image: an image's sprite and colour.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
	}
}
