// Stands in for Unity's UnityEngine.UI.Text, which a file names in a using alias.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
	}
}
