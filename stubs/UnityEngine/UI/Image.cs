// Stands in for Unity's UnityEngine.UI.Image, which a file names in a using alias.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
	}
}
