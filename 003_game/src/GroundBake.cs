using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ground of a location (its tile meshes) baked into one mesh while the level is played, so it
/// draws as one object; Unbake brings the separate tiles back.
/// </summary>
public class GroundBake : MonoBehaviour
{
	GameObject baked;
	List<Renderer> hidden = new List<Renderer>();

	public bool is_baked { get { return baked != null; } }

	public void Bake()
	{
		if (baked != null)
			return;

		List<CombineInstance> parts = new List<CombineInstance>();
		Material material = null;
		foreach (MeshFilter mf in GetComponentsInChildren<MeshFilter>())
		{
			Renderer r = mf.GetComponent<Renderer>();
			if (mf.sharedMesh == null || r == null || !r.enabled)
				continue;
			CombineInstance ci = new CombineInstance();
			ci.mesh = mf.sharedMesh;
			ci.transform = LocalToWorld(mf.transform);
			parts.Add(ci);
			if (material == null)
				material = r.material;
			r.enabled = false;
			hidden.Add(r);
		}
		if (parts.Count == 0)
			return;

		Mesh mesh = new Mesh();
		mesh.CombineMeshes(parts.ToArray(), true, true);
		baked = new GameObject("baked_ground");
		baked.AddComponent<MeshFilter>().sharedMesh = mesh;
		baked.AddComponent<MeshRenderer>().material = material;
	}

	static Matrix4x4 LocalToWorld(Transform t)
	{
		Vector3 o = t.TransformPoint(Vector3.zero);
		Vector3 x = t.TransformPoint(Vector3.right) - o;
		Vector3 y = t.TransformPoint(Vector3.up) - o;
		Vector3 z = t.TransformPoint(Vector3.forward) - o;
		Matrix4x4 m = new Matrix4x4();
		m.m00 = x.x; m.m10 = x.y; m.m20 = x.z;
		m.m01 = y.x; m.m11 = y.y; m.m21 = y.z;
		m.m02 = z.x; m.m12 = z.y; m.m22 = z.z;
		m.m03 = o.x; m.m13 = o.y; m.m23 = o.z;
		return m;
	}

	public void Unbake()
	{
		if (baked == null)
			return;
		Destroy(baked);
		baked = null;
		for (int i = 0; i < hidden.Count; ++i)
			if (hidden[i] != null)
				hidden[i].enabled = true;
		hidden.Clear();
	}

	void OnDestroy()
	{
		Unbake();
	}
}
