/*
 * Holds a list of mesh, matrix and material-list entries; NonSerialized keeps the list out of
 * saved data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class BattleArena : MonoBehaviour
{
	public struct Thingy
	{
		public Mesh mesh;
		public Matrix4x4 matrix;
		public List<Material> materials;
	}
	
	private GameObject prefab;
	[NonSerialized] public List<BattleArena.Thingy> things = new List<BattleArena.Thingy>();
}
