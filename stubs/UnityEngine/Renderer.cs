// Stands in for Unity's renderers (Renderer, MeshRenderer, SkinnedMeshRenderer, SpriteRenderer) and
// Sprite: nothing is drawn; they keep the state the code sets (enabled, materials, sorting, mesh,
// bones, sprite) and give it back.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		bool m_enabled = true;
		Material[] m_materials = new Material[] { new Material((Shader)null) };

		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
		public bool isVisible { get { return m_enabled && (object)m_go != null && m_go.activeInHierarchy; } }
		public int sortingLayerID { get; set; }
		public int sortingOrder { get; set; }

		public Material material
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set
			{
				if(m_materials.Length == 0) m_materials = new Material[1];
				m_materials[0] = value;
			}
		}
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return (Material[])m_materials.Clone(); } set { m_materials = (Material[])(value ?? new Material[0]).Clone(); } }
		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }

		internal virtual Mesh BoundsMesh
		{
			get
			{
				MeshFilter f = (MeshFilter)m_go.FindComponent(typeof(MeshFilter));
				return (object)f == null ? null : f.sharedMesh;
			}
		}

		// The world-space box around the renderer's mesh.
		public Bounds bounds
		{
			get
			{
				Mesh m = BoundsMesh;
				Bounds local = (object)m == null ? new Bounds() : m.bounds;
				Vector3 c = local.center, e = local.extents;
				Bounds b = new Bounds(transform.TransformPoint(c), Vector3.zero);
				for(int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(c + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
				return b;
			}
		}
	}

	public class MeshRenderer : Renderer {}

	public enum SkinQuality
	{
		Auto = 0,
		Bone1 = 1,
		Bone2 = 2,
		Bone4 = 4
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public Transform rootBone { get; set; }
		public SkinQuality quality { get; set; }
		internal override Mesh BoundsMesh { get { return sharedMesh; } }
	}

	public sealed class Sprite : Object
	{
		public Texture2D texture { get; internal set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}
}
