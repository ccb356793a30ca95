/*
 * Sways a tree by offsetting its mesh UVs along a sine/cosine path each frame from the UVs
 * captured in Start, also nudging UV 0 at half strength, with Update disabled off screen.
 */
using UnityEngine;

public class AnimateTree09 : MonoBehaviour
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
        float speed_y = 0.0015f;

        float Sin = Mathf.Sin(t);
        float Cos = Mathf.Cos(t);

        float weight = 1;
        // The weight cycles 1, 1.2, 1.5, 1.2, 1 over each five indices before the index-range
        // scaling below.
        for(int i = (int)(uvs.Length * 0.4f); i < uvs.Length; i++)
        {
            Vector2 uv = Vector2.zero;

			if (i % 5 == 0) weight = 1;
			if (i % 5 == 1) weight = 1.2f;
			if (i % 5 == 2) weight = 1.5f;
			if (i % 5 == 3) weight = 1.2f;
			if (i % 5 == 4) weight = 1.0f;

			if (i > 14) weight = 1.2f * weight;
			if (i > 19) weight = 1 + 0.25f * weight;

			uv.x = uvs_ref[i].x + weight * speed_x * Sin;
			uv.y = uvs_ref[i].y + weight * speed_y * Cos;

            uvs[i] = uv;
			weight = 1;
        }

		// This runs after the loop, so it overwrites UV 0 even when the loop's start index is 0,
		// e.g. for fewer than three UVs.
		Vector2 uvtrunk = Vector2.zero;
		uvtrunk.x = uvs_ref[0].x + 0.5f * speed_x * Sin;
		uvtrunk.y = uvs_ref[0].y + 0.5f * speed_y * Cos;
		uvs[0] = uvtrunk;

        mesh.uv = uvs;


	}
}
