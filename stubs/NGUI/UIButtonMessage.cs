// Stands in for NGUI's UIButtonMessage: a click on its object sends functionName to target (the
// object itself when unset), with the clicked object, as a prefab wires a button to its window.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (enabled && !string.IsNullOrEmpty(functionName))
			(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
