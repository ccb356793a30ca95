/*
 * Runs a loading screen that shows one tip with its banner image beside a progress bar. Start
 * picks the tip, sets its text, starts an asynchronous load of the banner asset and registers the
 * unload for when the window closes. Update polls each frame until the asset can be found, builds
 * the banner once, and copies a loading progress value into the bar. The index is static, so each
 * later screen shows the next tip in turn.
 */
using UnityEngine;
using System;

namespace game {
	public class ChangeLevelWithInfoUI : UIWindow<ChangeLevelWithInfoUI> {
		public static readonly string[] PREFABS = new string[] {
	   "loading_wizard",
		};

		private struct Banner {
			public string text;
			public string prefab;

			public Banner(string text, string prefab) {
				this.text = text;
				this.prefab = prefab;
			}
		}

		private GameObject progress_bar;
		private UISprite banner_sprite;
		private AssetRef banners_atlas_prefab;
		private GameObject banners_atlas_go;

		private Banner[] banners;
		/// <summary>
		/// This is shared by every instance of the screen. A value of -1 means no tip has been
		/// picked yet.
		/// </summary>
		private static int index = -1;

		/// <summary>
		/// Example with 9 banners: a first random pick of 8 becomes (8+1) % 9 = 0. The next screen
		/// then shows tip 1.
		/// </summary>
		private void CalcIndex()
		{
			// Start at random index
			if (index == -1) {
				// The int overload excludes its upper bound, so the pick falls in 0..Length-1.
				index = UnityEngine.Random.Range(0, banners.Length);
			}
			// Then go sequentially
			index = (index + 1) % banners.Length;
		}

		void InitBannersList()
		{
			banners = new Banner[]{
				new Banner(L.T("Upgrade equipment by bolstering it with Craft Value (anvil icon) from other items."), Assets.R("loading_banners_Atlas")),
				new Banner(L.T("Explore lower dungeon levels to get rare items from Mystery Boxes."), Assets.R("loading_banner_box_Atlas")),
				new Banner(L.T("Hire friends from the tavern to summon them in battle!"), Assets.R("loading_banner_friends_Atlas")),
				new Banner(L.T("Look for items with colored icons! Gray items are Common, Green ones are Uncommon and Blue ones are Rare."), Assets.R("loading_banner_upgrade_Atlas")),
				new Banner(L.T("Equip an off-hand item to maximize your weapon's effectiveness!"), Assets.R("loading_banner_weapons_Atlas")),
			    new Banner(L.T("Get Moonrock, Jade and Sapphire Dust by breaking down ability gems."), Assets.R("loading_banner_dust")),
			    new Banner(L.T("Use Moonrock, Jade and Sapphire Dust to evolve your abilities."), Assets.R("loading_banner_evolution")),
			    new Banner(L.T("Focus grants a Force Shield that partially absorbs damage from enemies!"), Assets.R("loading_banner_aura_Atlas")),
			    new Banner(L.T("Quiver holds a limited quantity of magic arrows that deal bonus damage!"), Assets.R("loading_banner_booster_Atlas")),
			};
		}

		void Start() {
			InitBannersList();
			CalcIndex();
			UILabel label = GetChild("description_center/txt_description").GetComponent<UILabel>();
			label.text = banners[index].text;
			GetChild("progress_bar/txt_loading").SetText(L.T("Loading..."));
			// Only the chosen banner's asset is requested. The status callback is empty, because
			// Update discovers the result by polling.
			StartCoroutine(Assets.Load(G.self, status => { }, new string[] { banners[index].prefab }, false, 30f));
			banners_atlas_prefab = null;
			banners_atlas_go = null;
			OnClosed += UnloadBannersAtlas;

			banner_sprite = GetChild("info_banner").GetComponent<UISprite>();

			progress_bar = GetChild("progress_bar/progress");
			progress_bar.GetComponent<UISprite>().fillAmount = 0f;

			GAStats.SetScreen("LoadingScreenHint");
		}

		void Update() {
			// This stays null until the asynchronous load has made the asset findable. InitBanner
			// returns early in that case, so the attempt repeats on the next frame.
			if (banners_atlas_prefab == null) {
				banners_atlas_prefab = Assets.Find(banners[index].prefab);
				InitBanner();
			}
			progress_bar.GetComponent<UISprite>().fillAmount = G.self.load_info.progress;
		}

		void InitBanner() {
			if (banners_atlas_prefab == null) {
				return;
			}
			banners_atlas_go = Entity.NewGameObject(banners_atlas_prefab.asset);
			Error.Verify(banners_atlas_go != null);
			UIAtlas atlas = banners_atlas_go.GetComponent<UIAtlas>();
			Error.Verify(atlas != null);
			// The banner shows the first sprite in the loaded atlas.
			string spriteName = atlas.spriteList[0].name;
			banner_sprite.atlas = atlas;
			banner_sprite.spriteName = spriteName;

			// Preserve original width
			int prev_width = banner_sprite.width;
			banner_sprite.MakePixelPerfect();
			float aspect = (float)banner_sprite.width / (float)banner_sprite.height;
			banner_sprite.width = prev_width;
			banner_sprite.height = (int)((float)prev_width / aspect);
		}

		void UnloadBannersAtlas() {
			if (banners_atlas_go != null) {
				// The sprite's reference to the atlas is cleared before the atlas object is
				// destroyed.
				banner_sprite.atlas = null;
				banner_sprite.spriteName = string.Empty;
				Destroy(banners_atlas_go);
				banners_atlas_go = null;
			}
			Assets.Unload(banners[index].prefab);
			banners_atlas_prefab = null;
		}
	}
}
