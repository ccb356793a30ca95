/*
 * Extension helpers for NGUI-based UI objects: setting and reading label text, storing an integer
 * index in an IdRef component, dimming and disabling buttons, delayed activation through
 * coroutines, avatar background sprites, alpha tweens and local position edits. The methods are
 * independent apart from small reuse such as SetText, GetAlpha and VecSet. Most delegate to UI,
 * FText, L or NGUI components that must already be on the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Mathf = UnityEngine.Mathf;

namespace game
{
    //NOTE polemic: Unity's code usage convention seems to be
    // lowercase_with_underscore for extension method names
    public static class UIExtensions
    {
        /// <summary>
        /// An optional child path is resolved first, and the target must carry a UILabel.
        /// </summary>
        public static void SetText(this GameObject go, string text, string child = null)
        {
            if (child != null)
                go = go.GetChild(child);
            go.GetComponent<UILabel>().text = text;
        }

        /// <summary>
        /// Translates through L.T and sets the object's own label, with no child lookup.
        /// </summary>
        public static void SetTextLocalized(this GameObject go, string text)
        {
            go.SetText(L.T(text));
        }

        public static string GetText(this GameObject go, string child = null)
        {
            if (child != null)
                go = go.GetChild(child);
            return go.GetComponent<UILabel>().text;
        }

        public static GameObject ChildText(this GameObject go, string child_name, string text)
        {
            var child = go.GetChild(child_name);
            child.SetText(text);
            return child;
        }

        /// <summary>
        /// Reads the id written by SetIndex; unlike GetIndexOr, it requires an IdRef to be present.
        /// </summary>
        public static int GetIndex(this GameObject go)
        {
            var c = go.GetComponent<IdRef>();
            return (int)c.id;
        }

        public static int GetIndexOr(this GameObject go, int default_value = -1)
        {
            var c = go.GetComponent<IdRef>();
            if (c == null)
                return default_value;
            return (int)c.id;
        }

        /// <summary>
        /// The index is stored as uint, so a negative index wraps: -1 becomes 4294967295, and
        /// reading it back casts it to -1 again. An existing IdRef is reused.
        /// </summary>
        public static void SetIndex(this GameObject go, int idx)
        {
            var c = go.AddComponentOnce<IdRef>();
            c.id = (uint)idx;
        }

        public static string Unescape(this string str)
        {
            return Regex.Unescape(str);
        }

        /// <summary>
        /// Unescapes first, so the length limit counts the resulting characters, then keeps at most
        /// Character.NAME_MAX_LENGTH of them; shorter names come back whole. Regex.Unescape can
        /// throw ArgumentException on an invalid escape.
        /// </summary>
        public static string UnescapeName(this string str)
        {
            string name = Unescape(str);
            int len = Math.Min(name.Length, Character.NAME_MAX_LENGTH);
            return name.Substring(0, len);
        }

        /// <summary>
        /// Disabled buttons are drawn at half alpha, and their collider, when there is one, stops
        /// taking input.
        /// </summary>
        public static void Enable(this GameObject button, bool enable)
        {
            UI.SetAlpha(button, enable ? 1f : 0.5f);
            if (button.collider)
                button.collider.enabled = enable;
        }

        public static void SetAlpha(this GameObject go, float alpha)
        {
            UI.SetAlpha(go, alpha);
        }

        public static UILabel SelectChildLabel(this Transform t, EnumFTextStyle style)
        {
            return FText.SelectChildLabel(t, style);
        }

        /// <summary>
        /// Applies the color to each UIWidget visited by ForeachComponentR.
        /// </summary>
        public static void Tint(this GameObject go, Color color)
        {
            go.ForeachComponentR<UIWidget>((c) => (c as UIWidget).color = color);
        }

        /// <summary>
        /// Does nothing until the caller passes it to StartCoroutine; the change lands after delay
        /// seconds.
        /// </summary>
        public static IEnumerator EnableBehaviorDelayed(this Behaviour b, bool enable, float delay)
        {
            yield return new WaitForSeconds(delay);
            b.enabled = enable;
        }

        private static IEnumerator ActivateGameObjectDelayed(GameObject go, bool active, float delay)
        {
            yield return new WaitForSeconds(delay);
            go.SetActive(active);
        }

        /// <summary>
        /// The coroutine runs on the behaviour itself, so it stops if that object is deactivated
        /// first.
        /// </summary>
        public static void SetActiveDelayed(this MonoBehaviour b, bool active, float delay) {
            b.StartCoroutine(ActivateGameObjectDelayed(b.gameObject, active, delay));
        }
        public static void SetActiveDelayed(this GameObject go, bool active, float delay) {
            var parent = go.transform.parent != null ? go.GetParent() : null;

            // Coroutines cannot start on inactive objects, so when neither the object nor its
            // parent is active in the hierarchy, the state is applied at once without delay.
            if (! go.activeInHierarchy && (parent == null || ! parent.activeInHierarchy)) {
                go.SetActive(active);
                return;
            }
            // Otherwise the first MonoBehaviour on whichever of the two is active hosts the
            // coroutine; if there is no MonoBehaviour there, nothing changes.
            var active_go = go.activeInHierarchy ? go : parent;
            var mb = active_go.GetComponent<MonoBehaviour>();
            if (mb == null)
                return;
            mb.StartCoroutine(ActivateGameObjectDelayed(go, active, delay));
        }

        /// <summary>
        /// HEALTH is described as Decoy HP, and any value not listed falls back to Attack.
        /// </summary>
        public static string Describe(this EnumAbilityBaseValue value_kind)
        {
            switch (value_kind) {
                case EnumAbilityBaseValue.DAMAGE: return L.T("Attack");
                case EnumAbilityBaseValue.ARMOR: return L.T("Armor");
                case EnumAbilityBaseValue.HEALTH: return L.T("Decoy HP");
                case EnumAbilityBaseValue.EVASION: return L.T("Evasion");
                case EnumAbilityBaseValue.FEAR: return L.T("Fear");
                default: return L.T("Attack");
            }
        }

        /// <summary>
        /// Picks a color by weapon type: ranged is green, magic is purple and anything else is
        /// yellow. If the sprite's current atlas already has that sprite, it is set directly;
        /// otherwise it is loaded from item_icons_Atlas through the enclosing UIWindowBase, which
        /// must exist.
        /// </summary>
        public static void SetupAvatarBg(this GameObject bg, FriendInfo finfo) {
            var widget = bg.GetComponent<UISprite>();
            if (widget == null)
                return;
            var avatar_bg = new ConfAtlasItem();

            switch (finfo.summary.weapon_type) {
            case EnumWeaponType.RANGED: avatar_bg.sprite = "friend_bgr_green"; break;
            case EnumWeaponType.MAGIC: avatar_bg.sprite = "friend_bgr_purple"; break;
            default: avatar_bg.sprite = "friend_bgr_yellow"; break;
            }

            if (widget.atlas.GetSprite(avatar_bg.sprite) != null) {
                widget.spriteName = avatar_bg.sprite;
                return;
            }
            avatar_bg.atlas = Assets.R("item_icons_Atlas");
            var wndbase = bg.GetComponentInParent<UIWindowBase>();
            wndbase.SetAtlasIcon(bg, avatar_bg);
        }

        /// <summary>
        /// Finds or creates a child named by the tag, so repeated calls return the same object. A
        /// new one is a UISprite one depth below the parent, with the same size, taking its atlas
        /// from atlas_src's UISprite.
        /// </summary>
        public static GameObject EnsureAvatarBg(this UIWidget parent, GameObject atlas_src) {
            const string uiunique_tag = "runtime_added_avatar_bg";
            var avatar_bg = parent.gameObject.FindChild(uiunique_tag);
            if (avatar_bg != null)
                return avatar_bg;
            avatar_bg = new GameObject();
            avatar_bg.transform.parent = parent.transform;
            avatar_bg.name = uiunique_tag;
            avatar_bg.transform.localPosition = Vector3.zero;
            avatar_bg.transform.localScale = Vector3.one;
            avatar_bg.transform.localRotation = Quaternion.identity;
            var widget = avatar_bg.AddComponent<UISprite>();
            widget.depth = parent.depth - 1;
            widget.width = parent.width;
            widget.height = parent.height;
            widget.atlas = atlas_src.GetComponent<UISprite>().atlas;
            return avatar_bg;
        }

        /// <summary>
        /// Reads the first UIWidget on the object or its children, defaulting to fully opaque when
        /// there is none.
        /// </summary>
        static float GetAlpha(GameObject go) {
            var uiwidget = go.GetComponentInChildren<UIWidget>();
            if (uiwidget == null)
                return 1f;
            return uiwidget.alpha;
        }

        /// <summary>
        /// A negative from or to means the current alpha; for example, TweenAlpha(0.5f, to: 0f)
        /// fades from the present alpha to transparent. The TweenAlpha component is reused and
        /// restarted from the beginning on each call.
        /// </summary>
        public static void TweenAlpha(this GameObject go, float time, 
                        float from = -1f, float to = -1f, 
                        UITweener.Method method = UITweener.Method.Linear, 
                        bool ignore_timescale = false)
        {
            go.SetActive(true);
            var tween = go.AddComponentOnce<TweenAlpha>();
            tween.ignoreTimeScale = ignore_timescale;
            tween.from = from < 0f ? GetAlpha(go) : from;
            tween.to = to < 0f ? GetAlpha(go) : to;
            tween.method = method;
            tween.duration = time;
            tween.ResetToBeginning();
            tween.PlayForward();
        }
        
        public static void SetSpriteName(this GameObject go, string sprite_name)
        {
            var widget = go.GetComponent<UISprite>();
            if (widget != null)
                widget.spriteName = sprite_name;
        }

        public static float GetX(this GameObject go)
        {
            return go.transform.localPosition.x;
        }

        public static float GetY(this GameObject go)
        {
            return go.transform.localPosition.y;
        }

        public static void SetX(this GameObject go, float x)
        {
            go.transform.localPosition = VecSet.X(go.transform.localPosition, x);
        }

        public static void SetY(this GameObject go, float y)
        {
            go.transform.localPosition = VecSet.Y(go.transform.localPosition, y);
        }
    }

    /// <summary>
    /// Each method copies the vector and replaces one component, leaving the argument unchanged.
    /// </summary>
    public static class VecSet {
        public static Vector3 X(Vector3 vec, float val)
        {
            var v = vec;
            v.x = val;
            return v;
        }

        public static Vector3 Y(Vector3 vec, float val)
        {
            var v = vec;
            v.y = val;
            return v;
        }

        public static Vector3 Z(Vector3 vec, float val)
        {
            var v = vec;
            v.z = val;
            return v;
        }
    }

    //used by cloned GameObjects to store some data that other components can use later
    public class StringDataComponent : MonoBehaviour
    {
        public string data;
    }

    //helper class for atlases to keep track of their usage
    public class UIAtlasRef
    {
        public UIAtlas atlas;
        public int refs;
    }
}
