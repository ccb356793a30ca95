/*
 * Sways the last 60% of vertices each frame, adding a sine offset sideways and a cosine offset
 * vertically, both scaled per vertex by a strength pattern.
 */
using UnityEngine;

public class AnimateVTree09 : game.AnimatedMesh {

	protected override void Animate(Mesh mesh) {
		float offset = time_offset + Time.time;
		float magnitude_x = 0.06f;
		float magnitude_y = 0.0085f;
		float sin = Mathf.Sin(offset);
		float cos = Mathf.Cos(offset);
		float strength = 1;

		for(int i = (int)((float)verts.Length * 0.4f); i < verts.Length; ++i) {
			Vector3 vert = verts_ref[i];

			if(i % 5 == 0) strength = 1.0f;
			if(i % 5 == 1) strength = 1.2f;
			if(i % 5 == 2) strength = 1.5f;
			if(i % 5 == 3) strength = 1.2f;
			if(i % 5 == 4) strength = 1.0f;

			if(i > 14) strength *= 1.2f;
			// Example: for i = 22, 22 % 5 = 2 gives 1.5, times 1.2 gives 1.8, then 1 + 0.25 × 1.8
			// = 1.45.
			if(i > 19) strength = 1.0f + 0.25f * strength;
			vert.x += strength * magnitude_x * sin;
			vert.y += strength * magnitude_y * cos;
			verts[i] = vert;
			strength = 1.0f;
		}

		mesh.vertices = verts;
	}
}
