/*
 * Moves the last 60% of vertices by one shared sine/cosine offset each frame, wider sideways than
 * vertically, rebuilding each vertex from verts_ref.
 */
using UnityEngine;

public class AnimateWheatV : game.AnimatedMesh
{
	protected override void Animate(Mesh mesh)
	{
		float offset = this.time_offset + Time.time;
		float magnitude_y = 0.006f;
		float magnitude_x = 0.045f;
		float sin = Mathf.Sin(offset);
		float cos = Mathf.Cos(offset);
		for (int i = (int)((float)this.verts.Length * 0.4f); i < this.verts.Length; i++)
		{
			Vector3 vert = this.verts_ref[i];
			vert.x += magnitude_x * sin;
			vert.y += magnitude_y * cos;
			this.verts[i] = vert;
		}
		mesh.vertices = this.verts;
	}
}
