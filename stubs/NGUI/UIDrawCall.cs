// Stands in for NGUI's UIDrawCall: one batch of a panel's widgets sharing a material, drawn at
// its render queue with its own copy of the material.
using UnityEngine;

public class UIDrawCall
{
	public Material baseMaterial;
	public Material dynamicMaterial;
	public int renderQueue;
	public UIPanel panel;
}
