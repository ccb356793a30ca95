// Stands in for NGUI's UIRoot: the top of the UI, which scales it so the screen is manualHeight
// virtual pixels high whatever its real height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;

	public int activeHeight { get { return manualHeight; } }

	/// <summary>Virtual pixels per screen pixel.</summary>
	public float pixelSizeAdjustment
	{
		get { return Screen.height > 0 ? (float)activeHeight / Screen.height : 1f; }
	}

	/// <summary>A camera of orthographic size 1 then sees activeHeight virtual pixels top to bottom.</summary>
	void Start() { Scale(); }
	void Update() { Scale(); }

	void Scale()
	{
		float s = 2f / activeHeight;
		transform.localScale = new Vector3(s, s, s);
	}
}
