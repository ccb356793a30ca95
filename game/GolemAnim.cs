/*
 * Scrolls the first material's main texture vertically at scroll_speed per second of game time,
 * skipping updates while the renderer is offscreen.
 */
using UnityEngine;

public class GolemAnim : MonoBehaviour
{
	private Material mat;
	public float scroll_speed = 0.5f;
	void Start() 
	{
		mat = renderer.materials[0];
	}
	void OnBecameInvisible()
	{
		enabled = false;
	}
	void OnBecameVisible()
	{
		enabled = true;
	}
	void Update() 
	{
		float offset = Time.time * scroll_speed;
		mat.SetTextureOffset("_MainTex", new Vector2(0f, offset));
	}
}
