/*
 * Gives a character a semi-transparent ghost look by swapping the shader and setting alpha,
 * colours and rim on every skinned mesh renderer that ForeachComponentR finds.
 */
using UnityEngine;

namespace game
{
public class GhostCharacter : Character
{
	/// <summary>
	/// Shared callback; each renderer's own material instance is changed.
	/// </summary>
	private static Extensions.ComponentCb apply_ghost_material = (c) => {
		SkinnedMeshRenderer smr = c as SkinnedMeshRenderer;
		smr.material.shader = Shader.Find("Game/Unlit Outlined 2 tex mix Cull");
		smr.material.SetFloat("_Alpha", 0.7f);
		smr.material.SetFloat("_BlendTex", 0f);
		smr.material.SetColor("_Color", new Color(0.078f, 0.302f, 0.478f, 0f));
		smr.material.SetColor("_RimCol", new Color(0.502f, 0.824f, 1f, 1f));
		smr.material.SetFloat("_RimPow", 1.2f);
	};

	public void InitGhostMaterial() {
		this.ForeachComponentR<SkinnedMeshRenderer>(apply_ghost_material);
	}
};

}
