/*
 * Shows floating text at a world position. Create takes a pooled prefab and keeps only the child
 * label for the chosen style. It converts the point to screen space, can clamp it horizontally and
 * raises the widget depths, then Float runs a two-stage tween flow. Each tween frame maps the
 * stored screen point through the UI camera, so the text follows that screen spot while it rises.
 * When the flow ends it releases the entity, and OnRelease stops any flow still running and then
 * clears the fields with Purge.
 */
using UnityEngine;
using Prime31.GoKitLite;

namespace game
{
	public class FText : EntityRoot, IReleasable, IReusable
	{
		public enum State
		{
			NONE,
			APPEAR,
			DISAPPEAR,
			DEAD,
		}

		/// <summary>
		/// Appear stage length; also the start time of the disappear stage in the flow, plus 0.3
		/// for critical hits.
		/// </summary>
		private const float APPEAR_TIME = 0.15f;
		private const float DISAPPEAR_TIME = 0.55f;

		/// ui_depth must be incremental, but should be in [0-100] range not to
		/// go ahead of buttons and dialogs

		private static int ui_depth = 0;

		/// <summary>
		/// Screen point taken once from the world camera in Create and reapplied on every tween
		/// frame.
		/// </summary>
		public Vector3 screen_pos;
		public EnumFTextStyle style;
		public State state = State.NONE;
		public UILabel label;
		private TweenFlow flow;

		public FText()
		{
		}

		public void Purge()
		{
			screen_pos = Vector3.zero;
			style = default(EnumFTextStyle);
			state = State.NONE;
			label = null;
			flow = null;
		}

		public override void OnRelease()
		{
			if (flow != null)
			{
				flow.stop(true);
			}
			Purge();
		}

		public static void Create(
			string text, 
			Vector3 pos,
			EnumFTextStyle style = EnumFTextStyle.INFO,
			bool above_hud = false,
			bool force_on_screen = false
		)
		{
			// Returns before anything is taken from the pool, so no text appears.
			if (Camera.main == null)
			{
				return;
			}

			FText ftext = Entity.Reuse<FText>(Assets.R("floating_text"));
			ftext.style = style;
			ftext.screen_pos = G.self.wcamera.camera.WorldToScreenPoint(pos);
			ftext.label = SelectChildLabel(ftext.transform, style);
			Error.Verify(ftext.label != null);
			ftext.label.text = text;

			if (force_on_screen)
			{
				// Half the label width in screen pixels; e.g. width 200, adjustment 1 and ortho
				// size 1 give 100, so x is kept within 100 and Screen.width - 100.
				float thw = (0.5f * ftext.label.width) / UI.root.pixelSizeAdjustment / UI.camera.orthographicSize;
				if (ftext.screen_pos.x < thw)
				{
					ftext.screen_pos = ftext.screen_pos.X(thw);
				}
				else if (ftext.screen_pos.x > Screen.width - thw)
				{
					ftext.screen_pos = ftext.screen_pos.X(Screen.width - thw);
				}
			}

			// Depth is raised before any reparenting to the top layer.
			PushUIForward(ftext.gameObject);
			if (above_hud)
			{
				UI.ChangeParent(ftext.gameObject, UI.top_layer);
			}

			ftext.Float();
		}

		private void Float()
		{
			// Critical hits stay at full alpha 0.3 longer before the fade starts.
			float time_offset = style == EnumFTextStyle.CRITICAL_HIT ? 0.3f : 0f;

			this.flow = new TweenFlow();
			// Appear stage lifts the label up to 10 local units, scales it from 0.5 to 1.4 and
			// raises alpha from 0.7 to 1.
			this.flow.add (0.0f, () => GoKitLite.instance.customAction (this.transform, APPEAR_TIME, (Transform tfm, float t) => {
				this.transform.position = UI.camera.ScreenToWorldPoint(this.screen_pos);
				var lp = this.transform.localPosition;
				lp.y += 10.0f * t;
				lp.z = 0.0f;
				this.transform.localPosition = lp;
				this.transform.localScale = Vector3.one * (0.5f + 0.9f * t);
				label.alpha = 0.7f + t * 0.3f;
			}, 0.0f, GoKitLiteEasing.Quadratic.EaseOut)).add (APPEAR_TIME + time_offset, () => GoKitLite.instance.customAction(this.transform, DISAPPEAR_TIME, (Transform tfm, float t) => {
				this.transform.position = UI.camera.ScreenToWorldPoint(this.screen_pos);
				var lp = this.transform.localPosition;
				lp.y += 10.0f + 20.0f * t;
				lp.z = 0.0f;
				this.transform.localPosition = lp;
				this.transform.localScale = Vector3.one;
				label.alpha = 1.0f - t * t;
			}, 0.0f, GoKitLiteEasing.Quadratic.EaseIn)).setCompletionHandler (() => {
				// Cleared first, so OnRelease does not try to stop the flow that is just
				// finishing.
				this.flow = null;
				Entity.Release<FText> (this);
			});
			StartCoroutine(this.flow.start());
		}

		public static UILabel SelectChildLabel(Transform transform, EnumFTextStyle style)
		{
			UILabel label = null;
			var active_style = GetStyleName(style);
			// Every child is toggled and only the one named after the style stays active; if
			// several share that name, the last one's label is kept.
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform tfm = transform.GetChild(i);
				GameObject obj = tfm.gameObject;
				if (obj.name == active_style)
				{
					label = obj.GetComponent<UILabel>();
				}

				obj.SetActive(obj.name == active_style);
			}
			// A prefab built without its style children (a stand-in) gets the style looked up by name.
			if (label == null)
			{
				Transform tfm = transform.Find(active_style);
				if (tfm != null)
				{
					label = tfm.GetComponent<UILabel>();
				}
			}
			return label;
		}

		private static string GetStyleName(EnumFTextStyle style)
		{
			switch (style)
			{
				case EnumFTextStyle.INFO:
					return "txt_info";
				case EnumFTextStyle.GOLD:
					return "txt_gold";
				case EnumFTextStyle.COMMON_ITEM:
					return "txt_common_item";
				case EnumFTextStyle.MAGICAL_ITEM:
					return "txt_magical_item";
				case EnumFTextStyle.RARE_ITEM:
					return "txt_rare_item";
				case EnumFTextStyle.SET_ITEM:
					return "txt_set_item";
				case EnumFTextStyle.UNIQUE_ITEM:
					return "txt_unique_item";
				case EnumFTextStyle.HIT:
					return "txt_hit";
				case EnumFTextStyle.CRITICAL_HIT:
					return "txt_critical_hit";
			}
			// Styles not listed fall through here, and Create then relies on Error.Verify for the
			// missing label.
			return string.Empty;
		}

		private static void PushUIForward(GameObject go)
		{
			// Cycles 1 to 99 and then 0, so newer texts draw above older ones within a band of 100
			// steps; e.g. the third call adds depth_counter + 1030 to every widget.
			ui_depth = (ui_depth + 1) % 100;
			go.ForeachComponentR<UIWidget>((Component c)=>{
				(c as UIWidget).depth += UI.depth_counter + 1000 + 10 * ui_depth;
			});
		}
	}
}
