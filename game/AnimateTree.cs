/*
 * Sways a tree by shifting its mesh UVs along an elliptical sine/cosine path each frame, always
 * measured from the UVs captured in Start so offsets never accumulate; Update is switched off
 * while the renderer is off screen.
 */
using UnityEngine;

public class AnimateTree : MonoBehaviour
{
    Mesh mesh;

    Vector2[] uvs_ref;
    Vector2[] uvs;

    float time_offset;

    private void Start()
    {
        mesh = GetComponent<MeshFilter>().mesh;
        uvs_ref = mesh.uv;

        uvs = new Vector2[uvs_ref.Length];
        System.Array.Copy(uvs_ref, uvs, uvs_ref.Length);

        // A random whole-second phase below 10000 keeps trees from swaying in step.
        time_offset = Random.Range(0, 10000);
    }

	void OnBecameInvisible()
	{
		enabled = false;
	}

	void OnBecameVisible()
	{
		enabled = true;
	}

	// Update is called once per frame
	void Update ()
    {
        float t = time_offset + Time.time;

        float speed_x = 0.01f;
        float speed_y = 0.0025f;

        float Sin = Mathf.Sin(t);
        float Cos = Mathf.Cos(t);

        float weight = 1;
        for(int i = (int)(uvs.Length * 0.4f); i < uvs.Length; i++)
        {
            Vector2 uv = Vector2.zero;

			if (i % 5 == 0) weight = 1;
			if (i % 5 == 1) weight = 1.2f;
			if (i % 5 == 2) weight = 1.5f;
			if (i % 5 == 3) weight = 1.2f;
			if (i % 5 == 4) weight = 1.0f;

			if (i > 14) weight = 1.2f * weight;
			// Beyond index 19 this compresses the weight, e.g. i=22 gives 1.5*1.2=1.8, then
			// 1+0.25*1.8=1.45.
			if (i > 19) weight = 1 + 0.25f * weight;

			uv.x = uvs_ref[i].x + weight * speed_x * Sin;
			uv.y = uvs_ref[i].y + weight * speed_y * Cos;

            uvs[i] = uv;
			weight = 1;
        }

        mesh.uv = uvs;
	}
}
