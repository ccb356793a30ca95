/*
 * Sways a tree by moving mesh vertices rather than UVs: Animate rebuilds the verts array from
 * verts_ref on each call with a weighted sine/cosine offset and writes it back to the mesh.
 */
using UnityEngine;
using game;

    public class AnimateVTree01 : AnimatedMesh
    {
        protected override void Animate(Mesh mesh)
        {

        float t = time_offset + Time.time;

        float speed_x = 0.06f;
        float speed_y = 0.0085f;

        float Sin = Mathf.Sin(t);
        float Cos = Mathf.Cos(t);

        float weight = 1;
        for(int i = (int)(verts.Length * 0.4f); i < verts.Length; i++)
        {
            Vector3 vp = verts_ref[i];

			if (i % 5 == 0) weight = 1;
			if (i % 5 == 1) weight = 1.2f;
			if (i % 5 == 2) weight = 1.5f;
			if (i % 5 == 3) weight = 1.2f;
			if (i % 5 == 4) weight = 1.5f;

			// Weights are halved below index 15 and raised above 14, e.g. i=9 gives 1.5*0.5=0.75.
			if (i < 15) weight = 0.5f * weight;
			if (i > 14) weight = 1.2f * weight;
			if (i > 19) weight = 1 + 0.25f * weight;

			vp.x = vp.x + weight * speed_x * Sin;
			vp.y = vp.y + weight * speed_y * Cos;

            verts[i] = vp;
			weight = 1;
        }

        mesh.vertices = verts;
        }
    }
