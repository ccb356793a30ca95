using UnityEngine;

namespace game
{
    /// <summary>
    /// Base of the swaying scenery (trees, wheat): takes its own copy of the mesh, keeps the rest
    /// pose in verts_ref and lets the subclass move verts every frame while it is visible.
    /// </summary>
    public abstract class AnimatedMesh : MonoBehaviour
    {
        protected Mesh mesh;
        protected Vector3[] verts_ref;
        protected Vector3[] verts;
        protected float time_offset;

        protected virtual void Start()
        {
            mesh = GetComponent<MeshFilter>().mesh;
            verts_ref = mesh.vertices;
            verts = new Vector3[verts_ref.Length];
            System.Array.Copy(verts_ref, verts, verts_ref.Length);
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

        void Update()
        {
            if (mesh != null)
                Animate(mesh);
        }

        protected abstract void Animate(Mesh mesh);
    }
}
