using UnityEngine;

namespace game {
	/// <summary>
	/// A multi-line text area typed through its UIInput; Reset empties what was typed.
	/// </summary>
	[RequireComponent(typeof(UIInput))]
	public class InputText : MonoBehaviour {
		public void Reset() {
			GetComponent<UIInput>().value = string.Empty;
		}
	}
}
