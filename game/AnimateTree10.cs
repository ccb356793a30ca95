/*
 * Sways a tree by offsetting its mesh UVs along a sine/cosine path each frame from the UVs
 * captured in Start, with Update disabled while the renderer is off screen.
 */
using UnityEngine;

public class AnimateTree10 : MonoBehaviour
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

        float speed_x = 0.008f;
        float speed_y = 0.0010f;

        float Sin = Mathf.Sin(t);
        float Cos = Mathf.Cos(t);

        float weight = 1;
        // Only UVs from 55% of the array onward move, all by the same amount, e.g. indices 11 to
        // 19 of 20.
        for(int i = (int)(uvs.Length * 0.55f); i < uvs.Length; i++)
        {
            Vector2 uv = Vector2.zero;
			uv.x = uvs_ref[i].x + weight * speed_x * Sin;
			uv.y = uvs_ref[i].y + weight * speed_y * Cos;

            uvs[i] = uv;
			weight = 1;
        }

        mesh.uv = uvs;
	}
}
