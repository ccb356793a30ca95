// Stands in for Unity's meshes (Mesh, MeshFilter, CombineInstance, BoneWeight): the vertex data the
// code reads and writes, kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct BoneWeight
	{
		public int boneIndex0 { get; set; }
		public int boneIndex1 { get; set; }
		public int boneIndex2 { get; set; }
		public int boneIndex3 { get; set; }
	}

	public struct CombineInstance
	{
		public Mesh mesh { get; set; }
		public Matrix4x4 transform { get; set; }
	}

	public sealed class Mesh : Object
	{
		Vector3[] m_vertices = new Vector3[0];
		Vector2[] m_uv = new Vector2[0];
		int[] m_triangles = new int[0];
		Matrix4x4[] m_bindposes = new Matrix4x4[0];
		BoneWeight[] m_bone_weights = new BoneWeight[0];

		// Unity hands out copies of the arrays.
		public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = (Vector3[])(value ?? new Vector3[0]).Clone(); } }
		public Vector2[] uv { get { return (Vector2[])m_uv.Clone(); } set { m_uv = (Vector2[])(value ?? new Vector2[0]).Clone(); } }
		public int[] triangles { get { return (int[])m_triangles.Clone(); } set { m_triangles = (int[])(value ?? new int[0]).Clone(); } }
		public Matrix4x4[] bindposes { get { return (Matrix4x4[])m_bindposes.Clone(); } set { m_bindposes = (Matrix4x4[])(value ?? new Matrix4x4[0]).Clone(); } }
		public BoneWeight[] boneWeights { get { return (BoneWeight[])m_bone_weights.Clone(); } set { m_bone_weights = (BoneWeight[])(value ?? new BoneWeight[0]).Clone(); } }
		public Bounds bounds { get; set; }

		public void RecalculateBounds()
		{
			if(m_vertices.Length == 0)
			{
				bounds = new Bounds();
				return;
			}
			Bounds b = new Bounds(m_vertices[0], Vector3.zero);
			foreach(Vector3 v in m_vertices) b.Encapsulate(v);
			bounds = b;
		}

		/// <summary>
		/// mergeSubMeshes is ignored, and the result is one triangle list. Unity keeps a submesh
		/// for each instance when it is false.
		/// </summary>
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
		{
			List<Vector3> verts = new List<Vector3>();
			List<Vector2> uvs = new List<Vector2>();
			List<int> tris = new List<int>();
			foreach(CombineInstance ci in combine)
			{
				if((object)ci.mesh == null) continue;
				int offset = verts.Count;
				foreach(Vector3 v in ci.mesh.m_vertices)
					verts.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
				uvs.AddRange(ci.mesh.m_uv);
				foreach(int t in ci.mesh.m_triangles)
					tris.Add(t + offset);
			}
			m_vertices = verts.ToArray();
			m_uv = uvs.ToArray();
			m_triangles = tris.ToArray();
			RecalculateBounds();
		}
	}

	public sealed class MeshFilter : Component
	{
		Mesh m_mesh;
		bool m_own;

		public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; m_own = false; } }

		// The filter's own copy of its mesh, made on first use (a new mesh when it has none).
		public Mesh mesh
		{
			get
			{
				if(m_own && (object)m_mesh != null && !m_mesh.m_destroyed) return m_mesh;
				Mesh copy = new Mesh();
				if((object)m_mesh != null && !m_mesh.m_destroyed)
				{
					copy.name = m_mesh.name + " Instance";
					copy.vertices = m_mesh.vertices;
					copy.uv = m_mesh.uv;
					copy.triangles = m_mesh.triangles;
					copy.bindposes = m_mesh.bindposes;
					copy.boneWeights = m_mesh.boneWeights;
					copy.bounds = m_mesh.bounds;
				}
				m_mesh = copy;
				m_own = true;
				return m_mesh;
			}
			set { m_mesh = value; m_own = true; }
		}
	}
}
