/*
 * Shifts the last 45% of vertices by one tiny shared sine/cosine offset each frame, rebuilding
 * each vertex from verts_ref so offsets do not pile up.
 */
using UnityEngine;

public class AnimateVTree10 : game.AnimatedMesh {
	protected override void Animate(Mesh mesh) {
		float offset = time_offset + Time.time;
		float magnitude_x = 0.00008f;
		float magnitude_y = 0.00001f;
		float sin = Mathf.Sin(offset);
		float cos = Mathf.Cos(offset);
		float strength = 1;

		for(int i = (int)((float)verts.Length * 0.55f); i < verts.Length; ++i) {
			Vector3 vert = verts_ref[i];
			vert.x += strength * magnitude_x * sin;
			vert.y += strength * magnitude_y * cos;
			verts[i] = vert;
			strength = 1.0f;
		}

		mesh.vertices = verts;
	}
}
