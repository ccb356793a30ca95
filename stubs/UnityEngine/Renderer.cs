// Stands in for Unity's renderers (Renderer, MeshRenderer, SkinnedMeshRenderer, SpriteRenderer) and
// Sprite: nothing is drawn; they keep the state the code sets (enabled, materials, sorting, mesh,
// bones, sprite) and give it back.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		bool m_enabled = true;
		// A new renderer draws with the default material (the standard shader).
		Material[] m_materials = new Material[] { new Material(Shader.Find("Standard")) };

		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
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
		public Material[] materials { get { return (Material[])m_materials.Clone(); } set { m_materials = (Material[])(value ?? new Material[0]).Clone(); } }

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
				return Bounds.InWorld(transform, (object)m == null ? new Bounds() : m.bounds);
			}
		}
	}

	public class MeshRenderer : Renderer {}

	public enum SkinQuality
	{
		Auto = 0,
		Bone4 = 4
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public SkinQuality quality { get; set; }
		internal override Mesh BoundsMesh { get { return sharedMesh; } }
	}

	public sealed class Sprite : Object {}

	public class SpriteRenderer : Renderer
	{
		Sprite m_sprite;
		// the frame of the sprite animation its animator plays, if any (Animator.sprite_frames)
		public Sprite sprite
		{
			get { Animator a = gameObject.FindComponent(typeof(Animator)) as Animator; return a != null && a.sprite_frames != null ? a.SpriteFrame() : m_sprite; }
			set { m_sprite = value; }
		}
		public Color color { get; set; } = Color.white;
	}
}
