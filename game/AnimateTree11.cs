/*
 * Sways a whole mesh by shifting every UV by the same sine/cosine offset each frame, measured from
 * the UVs captured in Start, and stops updating while off screen.
 */
using UnityEngine;

public class AnimateTree11 : MonoBehaviour
{
    Mesh mesh;

    Vector2[] uvs_ref;
    Vector2[] uvs;

    float time_offset;

    void Start()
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
    void Update()
    {
        float t = time_offset + Time.time;

        float speed_x = 0.012f;
        float speed_y = 0.003f;

        float Sin = Mathf.Sin(t);
        float Cos = Mathf.Cos(t);

        float weight = 1;
        // The start index is always 0, so the whole texture slides uniformly, x by up to ±0.012
        // and y by up to ±0.003.
        for (int i = (int)(uvs.Length * 0f); i < uvs.Length; i++)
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
