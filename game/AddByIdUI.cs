using UnityEngine;

namespace game {
	/// <summary>
	/// Debug dialog (DebugUI "Add dialog"): adds the player whose id is typed to the friends list.
	/// </summary>
	public class AddByIdUI : UIWindow<AddByIdUI> {
		public static readonly string[] PREFABS = new string[] { "add_by_id_window" };

		UIInput input;

		void Start() {
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);
			GetChild("txt_title").SetText(L.T("Add friend"));
			GetChild("txt_description").SetText(L.T("Player ID:"));
			input = GetChild("txt_id").GetComponent<UIInput>();
			input.value = string.Empty;
			GetChild("ok_btn/txt_ok").SetText(L.T("Add"));
			MakeButton("ok_btn", OnOk);
		}

		void OnOk(GameObject btn) {
			uint id;
			if (!uint.TryParse(input.value.Trim(), out id) || id == 0 || FriendsList.IsFull())
				return;
			FriendsList.Add(id);
			G.self.TrySaveLocal();
			UI.Close(this);
		}
	}
}
