// Stands in for Unity's UnityEngine.UI.Text: a label's text and colour.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = "";
	}
}
