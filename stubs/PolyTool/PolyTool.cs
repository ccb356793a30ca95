// Stands in for the PolyTool level-editing component: a polyline of points placed in the scene
// (world space), which the game reads as patrol routes.
using UnityEngine;

public class PolyTool : MonoBehaviour
{
    public Vector3[] points = new Vector3[0];
}
