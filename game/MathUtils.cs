using UnityEngine;
using System;
//
// Helper functions to support movement.
// I noted that Unity didn't provide a function to get the signed angle between
// two vectors. In addition, I wanted a function that let me ignore the components
// of the vectors that weren't in the XZ plane.
//
namespace game {
	public static class MathUtils {
		/// <summary>
		/// Returns degrees in [-180, 180], positive when turning from A to B is counter-clockwise
		/// around the axis.
		/// </summary>
		public static float AngleAroundAxis(Vector3 dirA, Vector3 dirB, Vector3 axis) {
			// Project A and B onto the plane orthogonal target axis
			dirA = dirA - Vector3.Project(dirA, axis);
			dirB = dirB - Vector3.Project(dirB, axis);
			// Find (positive) angle between A and B
			float angle = Vector3.Angle(dirA, dirB);
			// Return angle multiplied with 1 or -1
			return angle * (Vector3.Dot(axis, Vector3.Cross(dirA, dirB)) < 0 ? -1 : 1);
		}
		
		// Version of UnityEngine.Vector3.SqrMagnitude which only computes the magnitude along
		// the x and z axes.
		public static float XZSqrMagnitude(Vector3 a, Vector3 b) {
			float dx = b.x - a.x;
			float dz = b.z - a.z;
			
			// Squared, so callers should compare against a squared radius, e.g. within 3 units
			// means below 9.
			return dx * dx + dz * dz;
		}
	
		// Given a ray, find the closest hit on the specified planes. The method returns the
		// index of the plane that we hit, or -1 if no plane is hit.
		// IN : planes -- the list of planes to check for intersections with.
		// IN : ray -- the ray we want to intersect
		// OUT : ray_dist -- distance along the ray to the closest plane hit.
		// On exit will be the minimum value of the hit parameters.
		// Returns : Index of the plane that was hit, or -1 if no intersections.
		public static int HitPlanes(Plane[] planes,
		                            Ray ray,
		                            out float ray_dist) {
			int hit_index = -1;
			// Starting at infinity makes the first hit always win; with no planes or no hits the
			// index stays -1 and the distance stays infinite.
			ray_dist = float.PositiveInfinity;
			for (int i = 0; i < planes.Length; ++i) {
				float dist;
				if (planes[i].Raycast(ray, out dist) && dist < ray_dist) {
					ray_dist = dist;
					hit_index = i;
				}
			}
			return hit_index;
		}

		public static T Clamp<T>(T value, T min, T max)
			where T : IComparable<T>
		{
			T result = value;
			if (value.CompareTo(min) < 0)
				result = min;
			// Compares value rather than result, so if min exceeds max the max wins; with min 5,
			// max 3, value 4 the result is 3.
			if (value.CompareTo(max) > 0)
				result = max;
			
			return result;
		}
		
		static void CopyBoneTransformsR(Transform src, Transform dst)
		{
			dst.localPosition = src.localPosition;
			dst.localRotation = src.localRotation;

			for (int i = 0; i < src.childCount; ++i) {
				Transform otherChild = src.GetChild(i);
				Transform myChild = dst.Find(otherChild.name);
				if (myChild == null)
					continue;
				
				CopyBoneTransformsR(otherChild, myChild);
			}
		}
		
		static void CopyBoneTransformsByIndexR(Transform src, Transform dst)
		{
			dst.localPosition = src.localPosition;
			dst.localRotation = src.localRotation;
			
			for (int i = 0; i < src.childCount; ++i) {
				Transform otherChild = src.GetChild(i);
				
				// Extra children under src that dst lacks are skipped rather than throwing, so a
				// dst with fewer bones still gets a partial pose.
				if (i+1 > dst.childCount)
					continue;
				
				Transform myChild = dst.GetChild(i);
				CopyBoneTransformsByIndexR(otherChild, myChild);
			}
		}
		
		public static void CopyBoneTransforms(Transform src, Transform dst)
		{
			// Children are matched by sibling position, not by name, so both skeletons must list
			// their bones in the same order. The name-matching variant is never called from here.
			CopyBoneTransformsByIndexR(src, dst);
			//	Make sure the root bone has correct location, otherwise bounds could be incorrect.
			dst.position = src.position;
			dst.rotation = src.rotation;
		}
		
		// Bounding box from any 2 points.
		public static Bounds MakeBounds(Vector3 p1, Vector3 p2) {
			float x_min = Mathf.Min(p1.x, p2.x);
			float y_min = Mathf.Min(p1.y, p2.y);
			float z_min = Mathf.Min(p1.z, p2.z);
			float x_max = Mathf.Max(p1.x, p2.x);
			float y_max = Mathf.Max(p1.y, p2.y);
			float z_max = Mathf.Max(p1.z, p2.z);
			Bounds res = new Bounds();
			res.SetMinMax(new Vector3(x_min, y_min, z_min), new Vector3(x_max, y_max, z_max));
			return res;
		}
	}
	
}
