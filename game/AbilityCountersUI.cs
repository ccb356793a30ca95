/*
 * Stretches this window over the UI root and manages three counter slots, the children effect_1 to
 * effect_3, each showing an icon and a number under a name. AbilityCounters gives Add the first
 * free slot, finds a used slot by name for SetValue and Remove, and hides a slot again when it is
 * released. ability_counters is only created from Start, so it stays null until Start has run.
 */
using UnityEngine;

namespace game
{
  public class AbilityCountersUI : UIWindow<AbilityCountersUI>
  {
    public static readonly string[] PREFABS = new string[] {
      "set_effects"
    };

    public AbilityCounters ability_counters { get; private set; }

    public void Start ()
    {
      var widget = base.gameObject.GetComponent<UIWidget>();
      widget.bottomAnchor.target = UI.root.transform;
      widget.topAnchor.target = UI.root.transform;
      widget.leftAnchor.target = UI.root.transform;
      widget.rightAnchor.target = UI.root.transform;
      // ResetAnchors is called only after all four targets point at the root, so the new targets
      // take effect together.
      widget.ResetAnchors();

      CreateAbilityCounters ();
    }

    void CreateAbilityCounters()
    {
      // This guard keeps a second call from rebuilding the slots and losing their used state.
      if (ability_counters == null)
      {
        var counters = new GameObject[3];
        for (int i = 0; i < 3; i++)
          counters [i] = GetChild ("effect_" + (i + 1));

        ability_counters = new AbilityCounters (counters);
      }
    }

    public class AbilityCounters
    {
      
      private AbilityCounter[] counters;

      public AbilityCounters(GameObject[] counters)
      {
        this.counters = new AbilityCounter[counters.Length];
        for(int i = 0; i < counters.Length; i++)
          this.counters [i] = new AbilityCounter(counters [i]);
      }

      private AbilityCounter Find(string name)
      {
        for (int i = 0; i < counters.Length; i++)
        {
          var counter = counters [i];
          // Only used slots can match, so a released slot keeps its old name but is never found by
          // it.
          if (counter.is_used && counter.name == name)
            return counter;
        }
        return null;
      }

      private AbilityCounter FindUnused()
      {
        for (int i = 0; i < counters.Length; i++)
        {
          var counter = counters [i];
          if (!counter.is_used)
            return counter;
        }
        return null;
      }

      public void Add(string name, ConfAtlasItem icon, uint value)
      {
        var counter = FindUnused ();
        counter.Use (name, icon, value);
      }

      public void Remove(string name)
      {
        var counter = Find (name);
        counter.UnUse ();
      }

      public void SetValue(string name, uint value)
      {
        var counter = Find (name);
        counter.SetValue (value);
      }

      private class AbilityCounter
      {
        public bool is_used {get; private set; }
        public string name { get; private set; }

        private GameObject go;

        public AbilityCounter(GameObject go)
        {
          this.go = go;
          // Each slot starts hidden and free until Use is called on it.
          go.SetActive (false);
        }

        public void Use(string name, ConfAtlasItem icon, uint value)
        {
          // The slot is marked used and shown before the icon and value are written, so a later
          // Find by this name reaches it.
          is_used = true;
          this.name = name;
          go.SetActive (true);

          SetIcon (icon);
          SetValue (value);
        }

        public void UnUse()
        {
          go.SetActive (false);
          is_used = false;
        }

        public void SetIcon(ConfAtlasItem icon)
        {
          UI.SetAtlasIcon (go.GetChild ("icon"), icon);
        }

        public void SetValue(uint value)
        {
          go.GetChild ("txt_amount").SetText (value.ToString());
        }
      }
    }
  }
}
