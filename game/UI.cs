/*
 * Static NGUI window manager. Init builds the UI root, its top and location layers, both UI
 * cameras and the full-screen exclusive background, and registers every window type found by
 * reflection. Open starts a coroutine that loads a window's prefab list and then instantiates it
 * on the top layer and records it in windows. Close destroys it, unloads its prefabs and moves the
 * exclusive background behind whichever exclusive window is now last. Floaters and exclusives are
 * subsets of the open windows, icon atlases are shared per prefab with a reference count, and most
 * members need Init to have run first because they read root, top_layer, camera or exclusive_bg.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Reflection;

namespace game
{

public class UI
{
    /// <summary>
    /// Parameterless opener stored in reg_dict; each one opens a single window type with no
    /// initializer.
    /// </summary>
    public delegate void UICreator();

    /// <summary>
    /// Pairs an open window with the prefab list it was loaded with: prefabs[0] is the key Find
    /// compares against, and the whole array goes to Assets.Unload when the window closes.
    /// </summary>
    private class ActiveWindow
    {
        public string[] prefabs;
        public UIWindowBase wnd;
    }

    public static UIRoot root;
    public static GameObject location_layer;
    public static GameObject top_layer;
    public static UICamera uicamera;
    public static UICamera uiloccamera;
    public static Camera camera;

    /// <summary>
    /// Init moves the UI root to this point.
    /// </summary>
    private static Vector3 HUD_SCENE_POS = new Vector3(-500, -500, -500);

    /// <summary>
    /// Kept in opening order: OpenLoadedEx appends and Close(ActiveWindow) removes, so iterating
    /// backwards visits the newest windows first.
    /// </summary>
    private static List<ActiveWindow> windows = new List<ActiveWindow>();
    /// <summary>
    /// Maps an atlas prefab name to its instantiated atlas and a count of live references.
    /// </summary>
    private static Dictionary<string /* prefab */, UIAtlasRef> icon_atlases = new Dictionary<string, UIAtlasRef>();

    /// <summary>
    /// Floaters are windows that a tap on the exclusive background can close; CloseFloaters closes
    /// all of them at once.
    /// </summary>
    private static List<UIWindowBase> floaters = new List<UIWindowBase>();
    /// <summary>
    /// Stack of exclusive windows; the last entry is the one the tinted background sits directly
    /// behind.
    /// </summary>
    private static List<UIWindowBase> exclusives = new List<UIWindowBase>();

    private static bool _input_enabled = true;
    /// <summary>
    /// The setter switches both UI cameras, so it must not be set before Init has assigned them.
    /// </summary>
    public static bool input_enabled
    {
        get {return _input_enabled;}
        set {
            _input_enabled = value;
            uicamera.enabled = value;
            uiloccamera.enabled = value;
        }
    }

    public static readonly int INITIAL_DEPTH = 1;
    /// <summary>
    /// Reset to INITIAL_DEPTH by Init and raised by one on each MarkExclusive; PushForward adds it
    /// to widget depths.
    /// </summary>
    public static int depth_counter {get; private set;}
    public static float scale_factor = 1f;
    public static GameObject exclusive_bg { get; private set; }

    public static bool is_dragging = false;

    /// <summary>
    /// RegisterAll runs first so reg_dict is full before any window can open. The root comes from
    /// the "ui_root" prefab, and its child objects must carry the components fetched below.
    /// fallthrough becomes NGUI's fallThrough object, which receives the input events no UI object
    /// handled.
    /// </summary>
    public static void Init(GameObject fallthrough)
    {
        RegisterAll();

        root = Entity.NewGameObject("ui_root").GetComponent <UIRoot>();
        Error.Verify(root != null);
        root.transform.position = HUD_SCENE_POS;

        top_layer = root.gameObject.GetChild("top_panel");
        UIPanel upanel = top_layer.GetComponent<UIPanel>();
        // A high panel depth keeps the top layer's widgets drawn above lower-depth panels.
        upanel.depth = 1000;

        location_layer = root.gameObject.GetChild("location_panel");
        location_layer.AddComponent<KeepUILayer>();
        uiloccamera = location_layer.GetChild("camera").GetComponent<UICamera>();

        exclusive_bg = root.gameObject.GetChild("exclusive_bg");
        UISprite bg_sprite = exclusive_bg.GetComponent<UISprite>();
        // The tint covers the whole screen in UI units; see FullWidth and FullHeight.
        bg_sprite.width = FullWidth();
        bg_sprite.height = FullHeight();

        depth_counter = INITIAL_DEPTH;

        {
            uicamera = top_layer.GetChild("camera").GetComponent<UICamera>();
        }

        Error.Verify(uicamera != null);
        {
            uicamera.useMouse = true;
            uicamera.allowMultiTouch = false;
            uicamera.eventType = UICamera.EventType.UI_3D;
        }

        {
            camera = uicamera.camera;
            camera.farClipPlane = 1000f;
        }

        UICamera.fallThrough = fallthrough;
        // A tap on the tint goes to CloseLastExclusive, which closes the topmost exclusive window
        // only when it is also a floater.
        UIEventListener.Get(exclusive_bg).onClick += CloseLastExclusive;
    }

    /// <summary>
    /// At most one tutorial arrow exists; each PointArrow call removes the previous arrow first.
    /// </summary>
    static private VFX arrow = null;
    /// <summary>
    /// path is resolved under the top layer, and the verify reports it when nothing is found.
    /// </summary>
    static public void PointArrowToPath(string path, float ttl)
    {
        GameObject go = UI.top_layer.FindChild(path);
        Error.Verify(go != null, path);
        PointArrowTo(go, ttl);
    }
    /// <summary>
    /// The arrow is first parented to the top layer and its widgets pushed forward in depth. It is
    /// then offset to the first UIWidget among wnd's children and finally reparented under wnd at
    /// scale 75, so it follows the window. ttl is passed to the arrow unchanged.
    /// </summary>
    static public void PointArrowTo(GameObject wnd, float ttl = -1)
    {
        ResetPointArrow();

        arrow = VFX.Create(Assets.R("tutorial_arrow"));
        arrow.gameObject.layer = top_layer.layer;
        ChangeParent(arrow.gameObject, top_layer);
        PushForward(arrow.gameObject);

        UIWidget widget = wnd.GetComponentInChildren<UIWidget>();
        arrow.SetHudWidgetOffset(widget, 1);
        arrow.ttl = ttl;

        arrow.transform.parent = wnd.transform;
        arrow.transform.localScale = new Vector3(75f, 75f, 75f);
        arrow.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// For scene objects. A helper child named st is placed at offset with scale 1/75, so the
    /// arrow's local scale of 75 nets out to 1 relative to go (75 × 1/75 = 1). An existing helper
    /// is reused as it stands, so a later call's offset is not applied.
    /// </summary>
    static public void
    PointArrowToLocation(GameObject go, float ttl, Vector3 offset = new Vector3())
    {
        ResetPointArrow();

        arrow = VFX.Create(Assets.R("tutorial_arrow"));
        Vector3 s = new Vector3(75f, 75f, 75f);

        string st = "tutorial_arrow_proper_scaling";
        GameObject scaledObject = go.FindChild(st);
        if (scaledObject == null)
        {
            scaledObject = new GameObject(st);
            scaledObject.transform.parent = go.transform;
            scaledObject.transform.localPosition = offset;
            scaledObject.transform.localScale = Vector3.one / s.x;
            scaledObject.transform.localRotation = Quaternion.identity;
        }

        arrow.transform.localScale = Vector3.one;

        arrow.gameObject.layer = LayerMask.NameToLayer("FX");

        arrow.ttl = ttl;

        arrow.transform.parent = scaledObject.transform;
        arrow.transform.localScale = s;
        arrow.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// With no arrow this only clears the field.
    /// </summary>
    static public void ResetPointArrow()
    {
        if (arrow != null)
        {
            VFX.Remove(arrow);
        }
        arrow = null;
    }

    /// <summary>
    /// Main prefab name → opener; filled by Register&lt;T&gt; and read by OpenByPrefab.
    /// </summary>
    public static Dictionary<string, UICreator> reg_dict = new Dictionary<string, UICreator>();
    /// <summary>
    /// The key is the first entry of T's PREFABS; registering the same prefab twice fails the
    /// verify.
    /// </summary>
    public static void Register<T>() where T : UIWindowBase
    {
        string prefab = GetMainPrefab<T>();
        Error.Verify(!reg_dict.ContainsKey(prefab));
        reg_dict.Add(prefab, OpenCb<T>);
    }

    private static void OpenCb<T>() where T: UIWindowBase
    {
        UI.Open<T>();
    }

    /// <summary>
    /// Only these window types are re-anchored by AdjustVerticalPosition.
    /// </summary>
    private static Type[] auto_positioned_windows = new Type[]
    {
        typeof(CraftUI),
        typeof(ManaDrainUI),
        typeof(PotionsUI),
        typeof(AbilityUpgradeUI),
        typeof(FriendsUI),
        typeof(TreasureSearchInfoUI),
        typeof(EquipSetInfoUI),
        typeof(StorageUI),
    };

    /// <summary>
    /// Scans the assembly that holds UIWindowBase for concrete, non-generic classes whose base is
    /// UIWindow of themselves, such as X : UIWindow&lt;X&gt;, and calls each class's public static
    /// Register.
    /// </summary>
    private static void RegisterAll()
    {
        var assembly = Assembly.GetAssembly(typeof(UIWindowBase));
        var types = assembly.GetTypes();
        var basetype = typeof(UIWindow<>);

        foreach (var type in types)
        {
            if (!type.IsClass)
                continue;
            if (type.IsAbstract)
                continue;
            if (type.IsGenericType)
                continue;
            if (!typeof(UIWindowBase).IsAssignableFrom(type))
                continue;
            // A class Y : X, where X : UIWindow<X>, derives from UIWindow<X> and not UIWindow<Y>,
            // so it is skipped here and never registered.
            if (!type.IsSubclassOf(basetype.MakeGenericType(type)))
                continue;

            MethodInfo reg = type.GetMethod(
                    "Register",
                    BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (reg == null)
            {
                Error.Verify(false, "No Register method in " + type.Name);
            }
            // The method is invoked statically with no arguments, so the Register found must take
            // none.
            reg.Invoke(null, null);
        }
    }

    /// <summary>
    /// Screen size plus two pixels in UI units, truncated: a width of 1024 with pixelSizeAdjustment
    /// 0.75 gives 1026 × 0.75 = 769.5 → 769.
    /// </summary>
    public static int FullWidth()
    {
        return (int)((Screen.width + 2) * root.pixelSizeAdjustment);
    }

    public static int FullHeight()
    {
        return (int)((Screen.height + 2) * root.pixelSizeAdjustment);
    }

    /// <summary>
    /// Resets local scale to one, because reparenting would otherwise keep a scale taken from the
    /// old parent, and tells NGUI the parent changed.
    /// </summary>
    public static void ChangeParent(GameObject child, GameObject parent)
    {
        child.transform.parent = parent.transform;
        child.transform.localScale = Vector3.one;
        NGUITools.MarkParentAsChanged(child);
    }

    /// <summary>
    /// Adds depth_counter + 100 to each UIWidget the walk visits: with depth_counter 3, a widget at
    /// depth 5 becomes 108.
    /// </summary>
    public static void PushForward(GameObject go)
    {
        go.ForeachComponentR<UIWidget>(delegate(Component c) {
                (c as UIWidget).depth += depth_counter + 100;
        });
    }

    /// <summary>
    /// The first touch takes priority; without touches the mouse and its left button stand in for
    /// it.
    /// </summary>
    public static Vector3 GetTouchPosition()
    {
        if (Input.touchCount > 0)
            return Input.GetTouch(0).position;
        else
            return Input.mousePosition;
    }

    public static bool IsTouchBegan()
    {
        if (Input.touchCount > 0)
            return Input.GetTouch(0).phase == TouchPhase.Began;
        else
            return Input.GetMouseButtonDown(0);
    }

    /// <summary>
    /// With a mouse this is true on every frame the button is held, moved or not.
    /// </summary>
    public static bool IsTouchMoved()
    {
        if (Input.touchCount > 0)
            return Input.GetTouch(0).phase == TouchPhase.Moved;
        else
            return Input.GetMouseButton(0);
    }

    public static bool IsTouchEnded()
    {
        if (Input.touchCount > 0)
            return Input.GetTouch(0).phase == TouchPhase.Ended;
        else
            return Input.GetMouseButtonUp(0);
    }

    /// <summary>
    /// Replaces each widget's alpha rather than scaling it.
    /// </summary>
    public static void SetAlpha(GameObject go, float alpha)
    {
        go.ForeachComponentR<UIWidget>(delegate(Component c) {
                (c as UIWidget).alpha = alpha;
        });
    }

    /// <summary>
    /// The first call instantiates the atlas prefab and stores it with one reference; later calls
    /// add a reference and return the same atlas. Each call needs a matching UnrefIconAtlas.
    /// </summary>
    public static UIAtlas RefIconAtlas(string prefab)
    {
        if (icon_atlases.ContainsKey(prefab))
        {
            icon_atlases[prefab].refs++;
            return icon_atlases[prefab].atlas;
        }

        GameObject go = Entity.NewGameObject(prefab);
        Error.Verify(go != null);

        UIAtlas atlas = go.GetComponent<UIAtlas>();
        Error.Verify(atlas != null);

        UIAtlasRef aref = new UIAtlasRef();
        aref.atlas = atlas;
        aref.refs = 1;

        icon_atlases[prefab] = aref;

        return atlas;
    }

    public static UIAtlas RefIconAtlas(ConfAtlasItem atlas)
    {
        return RefIconAtlas(atlas.atlas);
    }

    /// <summary>
    /// Ignored while G.is_quit is set or for a prefab that holds no reference. When the count
    /// reaches zero the atlas object is destroyed and the entry removed, so the next Ref
    /// instantiates it again: two refs then two unrefs give 1, then 0 and destruction.
    /// </summary>
    public static void UnrefIconAtlas(string prefab)
    {
        if (G.is_quit)
        {
            return;
        }

        if (!icon_atlases.ContainsKey(prefab))
        {
            return;
        }

        UIAtlasRef aref = icon_atlases[prefab];
        if (--aref.refs == 0)
        {
            GameObject go = icon_atlases[prefab].atlas.gameObject;
            UnityEngine.Object.Destroy(go);
            icon_atlases.Remove(prefab);
        }
    }

    public static void UnrefIconAtlas(ConfAtlasItem atlas)
    {
        UnrefIconAtlas(atlas.atlas);
    }

    /// <summary>
    /// A null atlas keeps whatever atlas the sprite already uses and changes only the sprite name.
    /// </summary>
    public static void SetAtlasIcon(GameObject icon, UIAtlas atlas, string sprite_name)
    {
        UISprite sprite = icon.GetComponent<UISprite>();
        Error.Verify(sprite != null);

        if (atlas != null)
        {
            sprite.atlas = atlas;
        }

        sprite.spriteName = sprite_name;
    }

    /// <summary>
    /// An item with an empty atlas name takes no reference and is not added to refs, so its release
    /// has nothing to undo.
    /// </summary>
    public static void SetAtlasIcon(GameObject icon, ConfAtlasItem atlas_item,
                                    List<ConfAtlasItem> refs = null)
    {
        if (atlas_item.atlas.Length > 0)
        {
            UIAtlas atlas = RefIconAtlas(atlas_item.atlas);
            SetAtlasIcon(icon, atlas, atlas_item.sprite);
            if (refs != null)
            {
                refs.Add(atlas_item);
            }
        }
        else
        {
            SetAtlasIcon(icon, null, atlas_item.sprite);
        }
    }

    /// <summary>
    /// Builds a quality background sprite name from a prefix and a colour: RARE with with_question
    /// gives "question_bgr_blue". LEGENDARY and SET share orange, and any other quality leaves the
    /// sprite empty.
    /// </summary>
    public static ConfAtlasItem GetItemIconAtlas(EnumItemQuality q, bool with_question = false)
    {
        string sprite = string.Empty;
        string s = with_question ? "question" : "item_icon";

        switch(q)
        {
            case EnumItemQuality.COMMON:
                sprite = s + "_bgr_gray";
                break;
            case EnumItemQuality.MAGICAL:
                sprite = s + "_bgr_green";
                break;
            case EnumItemQuality.RARE:
                sprite = s + "_bgr_blue";
                break;
            case EnumItemQuality.UNIQUE:
                sprite = s + "_bgr_violet";
                break;
            case EnumItemQuality.LEGENDARY:
                sprite = s + "_bgr_orange";
                break;
            case EnumItemQuality.SET:
                sprite = s + "_bgr_orange";
                break;
        }

        ConfAtlasItem cai = new ConfAtlasItem();
        cai.atlas = Assets.R("item_icons_Atlas");
        cai.sprite = sprite;
        return cai;
    }


    /// <summary>
    /// Both hands share "sword_icon"; a slot not listed returns an empty string.
    /// </summary>
    public static string GetEquipmentSlotAtlasSprite(EnumEquipmentSlot name)
    {
        string sprite = string.Empty;

        switch (name)
        {
            case EnumEquipmentSlot.head :
                sprite = "hat_icon";
                break;
            case EnumEquipmentSlot.body:
                sprite = "body_icon";
                break;
            case EnumEquipmentSlot.gloves:
                sprite = "gloves_icon";
                break;
            case EnumEquipmentSlot.pants:
                sprite = "pants_icon";
                break;
            case EnumEquipmentSlot.right_hand:
                sprite = "sword_icon";
                break;
            case EnumEquipmentSlot.left_hand:
                sprite = "sword_icon";
                break;
            case EnumEquipmentSlot.shoes:
                sprite = "boots_icon";
                break;
            case EnumEquipmentSlot.potion:
                sprite = "potion_icon";
                break;
            case EnumEquipmentSlot.artefact1:
                sprite = "necklace_icon";
                break;
            case EnumEquipmentSlot.artefact2:
                sprite = "ring_icon";
                break;
        }
        return sprite;
    }

    /// <summary>
    /// Stock that is not a ProtoItem counts as COMMON.
    /// </summary>
    public static EnumItemQuality GetQuality(ProtoStock stock)
    {
        var pi = stock as ProtoItem;
        if (pi != null) return pi.quality;
        else return EnumItemQuality.COMMON;
    }

    /// <summary>
    /// Non-item stock uses its own icon; a gem uses the icon of the ability configured for the
    /// given level, read from G.conf; any other item uses its own icon.
    /// </summary>
    public static ConfAtlasItem ResolveStockIcon(ProtoStock stock, int level)
    {
        
        ProtoItem item = stock as ProtoItem;

        if (item == null)
        {
            return stock.icon;
        }

        ProtoGem gem = item as ProtoGem;
        if (gem != null)
        {
            ProtoAbility ability = G.conf.Get<ProtoAbility>(gem.levels[level].ability);
            return ability.icon;
        }

        return item.icon;
    }

    /// <summary>
    /// Меняет иконку объекта.
    /// </summary>
    /// <param name="icon">объект иконки должен иметь в себе вложенные объекты с именами "icon" и "background".</param>
    /// <param name="refs">сюда проставляются использованные объекты атласа, чтобы их освободить потом.</param>
    public static void SetItemIcon(GameObject icon, ProtoStock stock, int level = 0, List<ConfAtlasItem> refs = null)
    {
        Error.Verify(icon != null);
        Error.Verify(stock != null);

        // Both icons go through SetAtlasIcon, so refs can gain up to two entries; level matters
        // only for gems.
        SetAtlasIcon(icon.GetChild("icon"), ResolveStockIcon(stock, level), refs);
        SetAtlasIcon(icon.GetChild("background"), GetItemIconAtlas(GetQuality(stock)), refs);
    }

    /// <summary>
    /// Must get the same stock and level as SetItemIcon so the same two atlas names are
    /// unreferenced; names that hold no reference are ignored.
    /// </summary>
    public static void ReleaseItemIcon(ProtoStock stock, int level = 0)
    {
        UnrefIconAtlas(ResolveStockIcon(stock, level));
        UnrefIconAtlas(GetItemIconAtlas(GetQuality(stock)));
    }

    /// <summary>
    /// UI-space point → screen point through the UI camera → ground point through the world camera
    /// held by G.self.wcamera.
    /// </summary>
    public static Vector3 GetGroundPosition(Vector3 ui_pos)
    {
        return G.self.wcamera.ScreenPointToGround(camera.WorldToScreenPoint(ui_pos));
    }

    public static Vector3 GetWorldPosition(Vector3 ui_pos)
    {
        return G.self.wcamera.camera.ScreenToWorldPoint(camera.WorldToScreenPoint(ui_pos));
    }

    /// <summary>
    /// Inverse direction: world point → screen point through the world camera → UI-space point
    /// through the UI camera.
    /// </summary>
    public static Vector3 GetUIPosition(Vector3 world_pos)
    {
        return camera.ScreenToWorldPoint(G.self.wcamera.camera.WorldToScreenPoint(world_pos));
    }

    /// <summary>
    /// The first entry of T's PREFABS is the window's main prefab and its key in reg_dict and
    /// windows.
    /// </summary>
    public static string GetMainPrefab<T>()
    {
        string[] prefabs = GetPrefabDeps<T>();
        return prefabs[0];
    }

    /// <summary>
    /// PREFABS must be a public static string[] field on T: GetValue(null) reads it statically, and
    /// any other type fails the verify.
    /// </summary>
    public static string[] GetPrefabDeps<T>()
    {
        FieldInfo fi = typeof(T).GetField("PREFABS");
        if (fi == null)
        {
            Error.Verify(false, "Field 'PREFABS' not found in class {0}", typeof(T).Name);
        }
        var f = fi.GetValue(null);
        var fs = f as string[];
        Error.Verify(fs != null);
        return fs;
    }

    /// <summary>
    /// Keeps the local position values, not the world position, and resets rotation and scale under
    /// the top layer.
    /// </summary>
    public static void ReParent(Transform tfm)
    {
        Vector3 pos = tfm.localPosition;
        tfm.parent = top_layer.transform;
        tfm.localPosition = pos;
        tfm.localRotation = Quaternion.identity;
        tfm.localScale = Vector3.one;
    }

    /// <summary>
    /// Loads every prefab T depends on, ignoring load progress, then instantiates the window and
    /// runs init. It waits for the end of frame before finishing, so OpenWait callers resume after
    /// that frame is drawn.
    /// </summary>
    static IEnumerator LoadAndOpen<T>(string prefab, UIWindowInitializer<T> init) where T : UIWindowBase
    {
        string[] prefab_deps = GetPrefabDeps<T>();
        yield return G.self.StartCoroutine(Assets.Load(
            G.self,
            delegate (Assets.LoadStatus stat) {}, prefab_deps, false, 30f));

        T w = OpenLoadedEx<T>(prefab_deps);
        if (init != null)
        {
            init(w);
        }

        yield return new WaitForEndOfFrame();
    }

    public delegate void UIWindowInitializer<T>(T wnd) where T : UIWindowBase;

    /// <summary>
    /// Fire and forget: the window appears only after its prefabs load, so Find&lt;T&gt; right
    /// after this call may return null.
    /// </summary>
    public static void Open<T>(UIWindowInitializer<T> init = null) where T : UIWindowBase
    {
        G.self.StartCoroutine(OpenWait<T>(init));
    }

    /// <summary>
    /// Yield on this from a coroutine to continue once the window is open and its initializer has
    /// run.
    /// </summary>
    public static IEnumerator OpenWait<T>(UIWindowInitializer<T> init = null) where T : UIWindowBase
    {
        string prefab = GetMainPrefab<T>();
        yield return G.self.StartCoroutine(LoadAndOpen<T>(prefab, init));
    }

    /// <summary>
    /// Synchronous, so every entry of T's PREFABS must already be loaded; the refs added below
    /// balance the Assets.Unload that Close performs later.
    /// </summary>
    public static T OpenLoaded<T>() where T : UIWindowBase
    {
        string[] prefabs = GetPrefabDeps<T>();

        T w = OpenLoadedEx<T>(prefabs);

        // hack: emulate UIWindow loading refs
        for(int i=0; i<prefabs.Length; i++)
            Assets.Get(prefabs[i]).AddRef();

        return w;
    }
    
    /// <summary>
    /// Instantiates the window's main prefab (already loaded) on the top layer, attaches T (a
    /// prefab made in the editor already holds it) and lists it. A second window of the same type,
    /// unless MULTUPLE_INSTANCES_ALLOWED, and the open windows of the same instance group are
    /// closed first.
    /// </summary>
    static T OpenLoadedEx<T>(string[] prefabs) where T : UIWindowBase
    {
        GameObject go = Entity.NewGameObject(prefabs[0]);
        // Kept inactive while it is parented, layered and given T, so T's OnEnable runs only at
        // SetActive(true), after the window is already listed.
        go.SetActive(false);
        ChangeParent(go, top_layer);
        go.transform.localPosition = Vector3.zero;
        go.SetLayerRecursively(top_layer.layer);

        T w = go.GetComponent<T>();
        if (w == null)
            w = go.AddComponent<T>();

        // Walks backwards because Close removes entries from windows. The new window is not listed
        // yet, so it cannot close itself, and same_type reads the new window's flag, not the other
        // one's.
        for (int i = windows.Count; i-- > 0;)
        {
            UIWindowBase other = windows[i].wnd;
            bool same_type = other.GetType() == typeof(T) && !w.MULTUPLE_INSTANCES_ALLOWED;
            bool same_group = w.instance_group != UIInstanceGroup.NONE && other.instance_group == w.instance_group;
            if (same_type || same_group)
                Close(windows[i]);
        }

        ActiveWindow aw = new ActiveWindow();
        aw.prefabs = prefabs;
        aw.wnd = w;
        windows.Add(aw);

        go.SetActive(true);
        return w;
    }

    /// <summary>
    /// An unregistered prefab makes the dictionary indexer throw KeyNotFoundException.
    /// </summary>
    public static void OpenByPrefab(string prefab)
    {
        reg_dict[prefab]();
    }
    
    /// <summary>
    /// Repeats until Find finds nothing, so every open instance of T closes; each Close removes its
    /// entry, which ends the loop.
    /// </summary>
    public static void Close<T>() where T : UIWindowBase
    {
        T w = null;
        while((w = Find<T>()) != null)
        {
            Close(w);
        }
    }

    public static void HandleLanguageChange()
    {
        for (int i = 0; i < windows.Count; i++)
        {
            windows[i].wnd.HandleLanguageChange();
        }
    }

    /// <summary>
    /// The tint goes one below depth, and MainUI's panel takes depth itself: at depth 12 the tint
    /// sits at 11 and MainUI at 12.
    /// </summary>
    static void SetExclusiveBgDepth(int depth, bool main_affected)
    {
        exclusive_bg.GetComponent<UIPanel>().depth = depth - 1;

        if(!main_affected)
            return;

        MainUI main_ui = UI.Find<MainUI>();
        if(main_ui != null)
            main_ui.GetComponent<UIPanel>().depth = depth;
    }

    /// <summary>
    /// Uses the first UIPanel among w's children; with none nothing moves. While any open window
    /// overlaps the main HUD, MainUI's depth is left alone.
    /// </summary>
    static void MoveExclusiveBgBehid(UIWindowBase w)
    {
        UIPanel wpanel = w.GetComponentInChildren<UIPanel>();
        if(!wpanel)
            return;

        bool found_main_overlapping = false;
        for(int i=0; i<windows.Count; i++)
        {
            var aw = windows[i];
            if(aw.wnd != null && aw.wnd.overlaps_main_hud)
            {
                found_main_overlapping = true;
                break;
            }
        }

        SetExclusiveBgDepth(wpanel.depth, !found_main_overlapping);
    }

    /// <summary>
    /// A window that is not listed is ignored.
    /// </summary>
    public static void Close(UIWindowBase w)
    {
        ActiveWindow aw = null;
        for (int i = 0; i < windows.Count; i++)
        {
            var it = windows[i];
            if (it.wnd == w)
            {
                aw = it;
                break;
            }
        }
        if (aw != null)
        {
            Close(aw);
        }
    }

    /// <summary>
    /// The window leaves floaters and exclusives before the background state is computed, so the
    /// tint moves behind the next exclusive window and not the one closing. With none left the tint
    /// is hidden and depths reset to INITIAL_DEPTH.
    /// </summary>
    private static void Close(ActiveWindow aw)
    {
        UIWindowBase wnd = aw.wnd;

        floaters.Remove(wnd);

        exclusives.Remove(wnd);
        wnd.transform.parent = null;
        Entity.Destruct(wnd);

        Assets.Unload(aw.prefabs);

        bool bg_active = exclusives.Count > 0;
        exclusive_bg.SetActive(bg_active);
        if(bg_active)
            MoveExclusiveBgBehid(exclusives[exclusives.Count-1]);
        else
            SetExclusiveBgDepth(INITIAL_DEPTH, true);

        windows.Remove(aw);
    }

    /// <summary>
    /// Returns the earliest-opened window whose main prefab matches, or null.
    /// </summary>
    public static UIWindowBase Find(string prefab)
    {
        for (int i = 0; i < windows.Count; i++)
        {
            var it = windows[i];
            if (it.prefabs[0] == prefab)
            {
                return it.wnd;
            }
        }
        return null;
    }

    /// <summary>
    /// Also null when the window found under T's prefab is not a T.
    /// </summary>
    public static T Find<T>() where T : UIWindowBase
    {
        string prefab = GetMainPrefab<T>();
        return Find(prefab) as T;
    }

    public static void Toggle<T>() where T : UIWindowBase
    {
        T w = Find<T>();
        if (w != null)
        {
            Close(w);
        }
        else
        {
            Open<T>();
        }
    }

    /// <summary>
    /// Fails the verify when no T is open.
    /// </summary>
    public static T Get<T>() where T : UIWindowBase
    {
        T w = Find<T>();
        Error.Verify(w != null);
        return w;
    }

    /// <summary>
    /// Can be called again for a window already listed: it is not added twice, but depth_counter,
    /// each UIPanel depth and the OnClosed subscription are raised or added on every call. The
    /// aspect test is true for screens wider than 4:3, such as 16:9 (1.78) but not 4:3 (1.33).
    /// </summary>
    public static void MarkExclusive(UIWindowBase w)
    {
        if (exclusives.IndexOf(w) == -1)
        {
            exclusives.Add(w);
        }
        exclusive_bg.SetActive(exclusives.Count > 0);

        depth_counter++;
        w.ForeachComponentR<UIPanel>(delegate (Component c) {
                var p = c as UIPanel;
                p.depth += 1;
        });

        MoveExclusiveBgBehid(w);

        HintAccent.Remove();

        if((float)UnityEngine.Screen.width / (float)UnityEngine.Screen.height > 1.34)
            AdjustVerticalPosition(w);

        w.OnClosed += G.CommitOwnedItems;
    }
    
    /// <summary>
    /// Runs only while CountersUI is open and w's type is listed in auto_positioned_windows. The
    /// close button is hidden while the bounds are measured so it does not count.
    /// </summary>
    public static void AdjustVerticalPosition(UIWindowBase w)
    {
        CountersUI wnd = Find<CountersUI>();
        if (wnd == null || Array.IndexOf(auto_positioned_windows, w.GetType()) < 0)
            return;
        
        GameObject close_button = w.FindChild("close_btn");
        if (close_button != null)
            close_button.SetActive(false);
        
        Bounds window_bounds = NGUIMath.CalculateRelativeWidgetBounds(w.transform);
        UIWidget widget = w.gameObject.AddComponentOnce<UIWidget>();
        Transform anchor_transform = wnd.GetChild("crystal_counter/counter_background").transform;
        float I_OFFSET = 10f;
        
        if (close_button != null)
            close_button.SetActive(true);
        
        // With bounds from -200 to 180, offset = 180 − 200 + 10 = −10, and the bottom anchor
        // absolute is −380 + 10 = −370 against the counter background.
        float offset = window_bounds.max.y + window_bounds.min.y + I_OFFSET;
        
        widget.topAnchor = new UIRect.AnchorPoint(0f);
        widget.bottomAnchor = new UIRect.AnchorPoint(0f);
        widget.topAnchor.target = anchor_transform;
        widget.bottomAnchor.target = anchor_transform;
        widget.bottomAnchor.absolute = (int)( -window_bounds.size.y - offset );
        
        widget.ResetAnchors();
    }

    /// <summary>
    /// The signature fits UIEventListener's click delegate. When the topmost exclusive window is
    /// not a floater, a tap does nothing.
    /// </summary>
    public static void CloseLastExclusive(GameObject go)
    {
        if(exclusives.Count == 0)
            return;

        UIWindowBase wnd = exclusives[exclusives.Count-1];
        bool is_floater = floaters.IndexOf(wnd) != -1;
        if(is_floater)
            Close(wnd);
    }

    /// <summary>
    /// Adding the same window twice has no effect.
    /// </summary>
    public static void MarkAsFloater(UIWindowBase w)
    {
        int i = floaters.IndexOf(w);
        if (i != -1)
        {
            return;
        }
        floaters.Add(w);
    }

    /// <summary>
    /// Walks backwards because Close removes entries from floaters, some more than their own (ShopUI's
    /// OnRelease closes the item info): an index past the end is skipped. The Clear afterwards also
    /// drops entries that had no active window.
    /// </summary>
    public static bool CloseFloaters()
    {
        bool was_floaters = false;

        int i = floaters.Count;
        while (i-- > 0)
        {
            // True whenever the list was non-empty at the start, even if no window was actually
            // closed.
            was_floaters = true;
            if (i < floaters.Count)
                Close(floaters[i]);
        }
        floaters.Clear();

        return was_floaters;
    }

    /// <summary>
    /// Closes from newest to oldest, then empties every list and hides the tint.
    /// </summary>
    public static void CloseAll()
    {
        while (windows.Count > 0)
        {
            Close(windows[windows.Count - 1]);
        }
        windows.Clear();

        floaters.Clear();
        exclusives.Clear();
        exclusive_bg.SetActive(false);
    }

    /// <summary>
    /// Notifies the newest windows first.
    /// </summary>
    public static void OnPause()
    {
        for (int i = windows.Count - 1; i >= 0; i--)
        {
            windows[i].wnd.OnGamePaused();
        }
    }

    /// <summary>
    /// dismiss_tint: a tap on the tinted background dismisses the dialog (as a floater).
    /// </summary>
    public static void ShowError(string title, string text, UIEventListener.VoidDelegate onOk = null, string ok_title = null, bool show_close_btn = true, bool dismiss_tint = false)
    {
        // The initializer runs after the window is loaded and activated, so these fields are set
        // after Open returns and after the window's OnEnable.
        UI.Open<ErrorMessageUI>(delegate(ErrorMessageUI wnd) {
                if (dismiss_tint)
                    MarkAsFloater(wnd);
                wnd.title = title;
                wnd.text = text;
                wnd.onOk = onOk;
                wnd.ok_title = ok_title;
                wnd.show_close = show_close_btn;
        });
    }

    public static void ShowChoice(string info, string action_title, UIEventListener.VoidDelegate on_action,
        string cancel_title = "", UIEventListener.VoidDelegate on_cancel = null,
        bool can_close = true, bool auto_close = true, bool one_button = false, bool dismiss_tint = false)
    {
        UI.Open<ChoiceUI>(delegate(ChoiceUI wnd){
                if (dismiss_tint)
                    MarkAsFloater(wnd);
                wnd.info = info;
                wnd.action_title = action_title;
                wnd.on_action = on_action;
                // An empty cancel_title falls back to the localized "Cancel".
                wnd.cancel_title = (cancel_title.Length > 0) ? cancel_title : L.T("Cancel");
                wnd.on_cancel = on_cancel;
                wnd.can_close = can_close;
                wnd.auto_close = auto_close;
                wnd.one_button = one_button;
            });
    }

    /// <summary>
    /// Opens OptionsUI, or closes it when it is already open.
    /// </summary>
    public static void ShowOptions(GameObject go = null)
    {
        UI.Toggle<OptionsUI>();
    }

    /// <summary>
    /// The class is chosen in priority order: booster icon info first, then a gem proto, then
    /// booster stock, then the regular view. OpenLoaded is synchronous, so the fields are set
    /// before the window is returned; the prefabs must already be loaded.
    /// </summary>
    public static ItemInfoUI ShowItemInfo(Transform slot_transform, InventoryItemRef item_ref, bool align_to_left = true)
    {
        ItemInfoUI iiui = null;

        InventoryItem item = item_ref.item;

        if (item_ref.icon_info != null)
        {
            BoosterIconInfoUI bi = OpenLoaded<BoosterIconInfoUI>();
            iiui = bi;
            bi.icon_info = item_ref.icon_info;
        }
        else if (item.proto is ProtoGem)
        {
            iiui = OpenLoaded<AbilityItemInfoUI>();
        }
        else if (item.stock is ProtoBooster)
        {
            iiui = OpenLoaded<BoosterItemInfoUI>();
        }
        else
        {
            iiui = OpenLoaded<RegularItemInfoUI>();
        }

        iiui.align_to_left = align_to_left;
        iiui.slot_transform = slot_transform;
        iiui.item = item;

        return iiui;
    }

    public static void CloseItemInfo()
    {
        Close<RegularItemInfoUI>();
        Close<BoosterItemInfoUI>();
        Close<AbilityItemInfoUI>();
    }

    /// <summary>
    /// Checks the regular, booster and ability views in that order and returns the first one open,
    /// or null.
    /// </summary>
    public static ItemInfoUI FindItemInfo()
    {
        ItemInfoUI w = Find<RegularItemInfoUI>();
        if (w == null)
            w = Find<BoosterItemInfoUI>();
        if (w == null)
            w = Find<AbilityItemInfoUI>();
        return w;
    }

    /// <summary>
    /// Scales bound by pixelSizeAdjustment and the UI camera's orthographic size, then adds offset:
    /// 100 × 0.5 × 1 + 0 = 50.
    /// </summary>
    public static float MakeRestrictionCoord(float bound, float offset = 0)
    {
        bound *= root.pixelSizeAdjustment;
        bound *= camera.orthographicSize;
        return bound + offset;
    }

    /// <summary>
    /// With the far clip plane of 1000 set in Init, this returns 1000 / 2 − 20 = 480.
    /// </summary>
    public static float GetMeshRendererZ()
    {
        return camera.farClipPlane/2 - 20;
    }
}

} // ns game
