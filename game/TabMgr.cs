/*
 * Manages a row of tab buttons found under one window content object, each tab carrying a value of
 * type T. MakeTab finds a tab child, caches its active and inactive sub-objects through SetTitle,
 * and registers a click that leads back into ActivateTab by matching the object. ActivateTab shows
 * one tab's active look, restarts its tweens and calls a filler for every tab, so callers draw tab
 * content from the fill delegates.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


namespace game {
public class TabMgr<T>{
    /// <summary>
    /// One tab: its root object, the two state children that SetTitle fills in, the caller's
    /// payload, and an optional filler that replaces the manager-wide one for this tab only.
    /// </summary>
    public class Tab {
        public GameObject tab;
        public GameObject active;
        public GameObject inactive;
        public T content;
        public TabFiller special_filler;

        public delegate void TabFiller(Tab tab, bool tab_is_active);
    }

    GameObject c;
    UIWindowBase root;
    Tab.TabFiller fill;
    Action prepare;
    List<Tab> tabs = new List<Tab>();

    /// <summary>
    /// Stays 0 until the first ActivateTab call, and is written only after every filler has run.
    /// </summary>
    public int active_tab{ get; private set; }
    public string active_tab_name = "active_tab";
    public string active_text_name = "txt_active";
    public string inactive_tab_name = "disactive_tab";
    public string inactive_text_name = "txt_disactive";

    public TabMgr( UIWindowBase root, GameObject wnd_content,
                   Tab.TabFiller OnFill, Action BeforeActivate = null){
        this.root = root;
        fill = OnFill;
        prepare = BeforeActivate;
        c = wnd_content;
    }

    public int Count { get { return tabs.Count; } }


    public Tab MakeTab( string tab_name, string title, T content = default(T), 
                        Tab.TabFiller special_filler = null){
        Tab t = new Tab();
        t.tab = c.GetChild(tab_name);
        t.tab.SetActive(true);
        SetTitle(t, title);
        t.content = content;
        t.special_filler = special_filler;

        // The click goes to the private ActivateTab(GameObject) overload, which finds this tab by
        // reference, so tab indexes follow the order of MakeTab calls.
        root.MakeButton(t.tab, ActivateTab);
        tabs.Add(t);

        return t;
    }
    
    public T GetContent(int idx){
        return tabs[idx].content;
    }

    public void SetContent(int idx, T o){
        tabs[idx].content = o;
    }

    /// <summary>
    /// Also caches active and inactive on the tab, which ActivateTab and RefreshTab dereference, so
    /// every tab must pass through here first. The four child names are public fields and can be
    /// changed before MakeTab.
    /// </summary>
    public void SetTitle(Tab tab, string title) {
        tab.active = tab.tab.GetChild(active_tab_name);
        tab.active.GetChild(active_text_name).SetText(title);

        tab.inactive = tab.tab.GetChild(inactive_tab_name);
        tab.inactive.GetChild(inactive_text_name).SetText(title);
    }

    public void SetTitle(int idx, string title) {
        SetTitle(tabs[idx], title);
    }

    public T GetActiveContent(){
        return tabs[active_tab].content;
    }

    private void FillTabEx(Tab st, bool active){
        if (st.special_filler != null){
            st.special_filler(st, active);
            return;
        }
        fill(st, active);
    }

    public void RefreshTab(int idx){
        Tab t = tabs[idx];
        // The state is read back from the active child's own visibility, not from active_tab.
        bool active = t.active.activeSelf;
        FillTabEx(t, active);
    }

    public void ActivateTab(int idx){
        if (prepare != null){
            prepare();
        }
        // Every tab is filled, the rest with false. Because active_tab is assigned after the loop,
        // a filler that calls GetActiveContent still gets the previous tab's content.
        for(int i=0; i<tabs.Count; ++i){
            bool active = idx == i;
            Tab t = tabs[i];
            t.active.SetActive(active);
            t.inactive.SetActive(!active);
            ActivateTweens(t.tab, active);
            FillTabEx(t, active);
        }
        active_tab = idx;
    }

    private void ActivateTab(GameObject tab){
        for(int i=0; i<tabs.Count; ++i){
            if (tabs[i].tab == tab){
                ActivateTab(i);
                break;
            }
        }
    }

    /// <summary>
    /// Resets each UITweener visited under the tab, leaves it enabled only on the active tab and
    /// plays it forward once there.
    /// </summary>
    private void ActivateTweens(GameObject go, bool active){
        go.ForeachComponentR<UITweener>(c => {
            //idiotic hacks!
            if (c.gameObject.name.Contains("tutorial_arrow")){
                return;
            }
            UITweener t = c as UITweener;
            t.ResetToBeginning();
            t.enabled = active;
            //invariant
            t.style = UITweener.Style.Once;
            if (active) {
                t.PlayForward();
            }
        });
    }
}
}
