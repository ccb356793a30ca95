/*
 * Adds one shared sine/cosine offset to every vertex each frame, since the loop starts at 0% of
 * the length, rebuilding each vertex from verts_ref.
 */
using UnityEngine;

public class AnimateVTree11 : game.AnimatedMesh {
	protected override void Animate(Mesh mesh) {
		float offset = time_offset + Time.time;
		float magnitude_x = 0.00012f;
		float magnitude_y = 0.00003f;
		float sin = Mathf.Sin(offset);
		float cos = Mathf.Cos(offset);
		float strength = 1;

		for(int i = (int)((float)verts.Length * 0.00f); i < verts.Length; ++i) {
			Vector3 vert = verts_ref[i];
			vert.x += strength * magnitude_x * sin;
			vert.y += strength * magnitude_y * cos;
			verts[i] = vert;
			strength = 1.0f;
		}

		mesh.vertices = verts;
	}
}
