using UnityEngine;

namespace game {
	/// <summary>
	/// Debug dialog (DebugUI "Invite dialog"): sends a party invite to the player whose id is typed.
	/// </summary>
	public class InviteByIdUI : UIWindow<InviteByIdUI> {
		public static readonly string[] PREFABS = new string[] { "invite_by_id_window" };

		UIInput input;

		void Start() {
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);
			GetChild("txt_title").SetText(L.T("Invite to party"));
			GetChild("txt_description").SetText(L.T("Player ID:"));
			input = GetChild("txt_id").GetComponent<UIInput>();
			input.value = string.Empty;
			GetChild("ok_btn/txt_ok").SetText(L.T("Invite"));
			MakeButton("ok_btn", OnOk);
		}

		void OnOk(GameObject btn) {
			uint id;
			if (!uint.TryParse(input.value.Trim(), out id) || id == 0)
				return;
			WallHelper.SendInvite(G.self.player.GetSummary(), id);
			UI.Close(this);
		}
	}
}
