/*
 * Sways this object's mesh texture coordinates instead of its vertices. Start keeps a copy of the
 * original UVs and picks a random phase. While the object is visible, each frame shifts the last
 * 60% of the UVs from that copy by a sine sideways and a cosine vertically.
 */
using System;
using UnityEngine;

public class AnimateWheatUV : MonoBehaviour
{
	void Start()
	{
		this.mesh = base.GetComponent<MeshFilter>().mesh;
		this.uvs_ref = this.mesh.uv;
		this.uvs = new Vector2[this.uvs_ref.Length];
		Array.Copy(this.uvs_ref, this.uvs, this.uvs_ref.Length);
		// Whole-number phase from 0 to 9999, so copies placed side by side do not sway in step.
		this.time_offset = UnityEngine.Random.Range(0, 10000);
	}
	void OnBecameInvisible()
	{
		base.enabled = false;
	}
	void OnBecameVisible()
	{
		base.enabled = true;
	}
	void Update()
	{
		float offset = this.time_offset + Time.time;
		float magnitude_y = 0.002f;
		float magnitude_x = 0.015f;
		float sin = Mathf.Sin(offset);
		float cos = Mathf.Cos(offset);
		for (int i = (int)((float)this.uvs.Length * 0.4f); i < this.uvs.Length; i++)
		{
			Vector2 uv = Vector2.zero;
			uv.x = this.uvs_ref[i].x + magnitude_x * sin;
			uv.y = this.uvs_ref[i].y + magnitude_y * cos;
			this.uvs[i] = uv;
		}
		this.mesh.uv = this.uvs;
	}
	
	private Mesh mesh;
	private Vector2[] uvs_ref;
	private Vector2[] uvs;
	private float time_offset;
}
