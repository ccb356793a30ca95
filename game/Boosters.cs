/*
 * Tracks the timed boosters a character has drunk and the icons shown for them. Booster holds one
 * stack: its config, active time left in milliseconds, a wall-clock stop time for passive expiry,
 * and a stack count. Boosters applies drinks, runs equip, unequip and persistent scripts through
 * the AI component, and expires entries on two clocks. Active time runs only inside a location;
 * passive expiry is checked only in town. It also saves entries to and loads them from DataBooster
 * records. BoosterIconManager keeps a separate list of named icons with progress and counter
 * values and raises change callbacks for them.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
public class Booster {
    /// <summary>
    /// Starts with the full active duration, given in seconds and converted to milliseconds, and a
    /// passive stop time of now plus passive_duration.
    /// </summary>
    public Booster(InventoryItem booster, uint stack = 1)
    {
        this.proto = booster.proto as ProtoBooster;
        this.item = booster;
        this.time_left_ms = (int)proto.active_duration * 1000;
        this.stop_timestamp = (ObscuredDouble)(G.time_stamp + (double)proto.passive_duration);
        this.stack = stack;
    }

    public Booster(Booster other)
    {
        this.proto = other.proto;
        this.item = other.item;
        this.time_left_ms = other.time_left_ms;
        this.stop_timestamp = other.stop_timestamp;
        this.stack = other.stack;
    }

    /// <summary>
    /// Rebuilds a booster from saved data; the proto id comes from the low bits of the packed id.
    /// </summary>
    public Booster(DataBooster db)
    {
        uint proto_id = UnpackProtoId(db.id);
        this.proto = G.conf.Get<ProtoBooster>(proto_id);
        this.item = InventoryItem.Make(proto_id, 1);
        this.time_left_ms = (ObscuredInt)(int)db.time_left_ms;
        this.stop_timestamp = (ObscuredDouble)(double)db.stop_timestamp;
        this.stack = (ObscuredUInt)db.stack;
    }

    public ProtoBooster proto {
        get;
        private set;
    }

    public InventoryItem item {
        get;
        private set;
    }

    public ObscuredInt time_left_ms {
        get;
        private set;
    }

    public ObscuredDouble stop_timestamp {
        get;
        private set;
    }

    public ObscuredUInt stack {
        get;
        private set;
    }

    /// <summary>
    /// Keeps the low 28 bits (0xfffffff), the proto id; the bits above hold the companion part
    /// packed by Save.
    /// </summary>
    public static uint UnpackProtoId(uint db_id)
    {
        return db_id & 0xfffffff;
    }

    /// <summary>
    /// Packs (companion_id / 100) into bits 28 and up and the proto id into the low bits. Example:
    /// companion_id 300 and proto id 7 give 3 &lt;&lt; 28 | 7. The stop timestamp is truncated to a
    /// whole uint.
    /// </summary>
    public DataBooster Save(uint companion_id)
    {
        return new DataBooster {
            player_id = G.PLAYER_ID,
            id = companion_id / 100 << 28 | this.proto.id,
            time_left_ms = (uint)(int)this.time_left_ms,
            stack = this.stack,
            stop_timestamp = (uint)(double)this.stop_timestamp
        };
    }

    public bool IsExpiredActive()
    {
        return this.time_left_ms <= 0;
    }

    public bool IsExpiredPassive()
    {
        // A stop timestamp of 0 or less means the booster never expires passively.
        return (double)this.stop_timestamp > 0 && G.time_stamp >= (double)this.stop_timestamp;
    }

    public bool IsExpired()
    {
        return IsExpiredActive() || IsExpiredPassive();
    }

    public bool IsStackFull()
    {
        return this.stack >= proto.stack_size;
    }

    /// <summary>
    /// Each extra drink adds extra_duration seconds to the remaining active time, for example 10000
    /// ms plus 30 s gives 40000 ms. It restarts the passive window from now. The stack count rises
    /// only while below stack_size, so time keeps extending once the stack is full.
    /// </summary>
    public void AddToStack(InventoryItem booster)
    {
        var booster_proto = booster.proto as ProtoBooster;
        this.time_left_ms = this.time_left_ms + (int)booster_proto.extra_duration * 1000;
        this.stop_timestamp = (ObscuredDouble)(G.time_stamp + (double)proto.passive_duration);

        if (!IsStackFull()) {
            this.stack++;
        }
    }

    public void Step()
    {
        // Frame time is truncated to whole milliseconds before it is subtracted.
        int dt_ms = (int)(Time.deltaTime * 1000);
        this.time_left_ms = this.time_left_ms - dt_ms;
    }

    /// <summary>
    /// Gives elapsed active time from 0 to 1. Example: 15000 ms left of a 60 s duration is 0.25
    /// remaining, so it returns 0.75.
    /// </summary>
    public float GetActiveProgress()
    {
        return 1 - Mathf.Clamp01((this.time_left_ms / 1000f) / this.proto.active_duration);
    }

    /// <summary>
    /// Gives the time the current stack would have had if drunk fresh: active plus extra per stack
    /// beyond the first. Example: active 60, extra 30, stack 3 gives (60 + 60) * 1000 = 120000 ms.
    /// </summary>
    public void Renew()
    {
        this.time_left_ms = ((int)proto.active_duration + (int)proto.extra_duration * ((int)(uint)this.stack - 1)) * 1000;
        this.stop_timestamp = (ObscuredDouble)(G.time_stamp + (double)proto.passive_duration);
    }

    public void SetStopTimestamp(double new_stop_timestamp)
    {
        this.stop_timestamp = (ObscuredDouble)new_stop_timestamp;
    }

    public float CalcRenewCost()
    {
        // Renewal costs the gem price once per stacked drink.
        var cost = (float)this.proto.price_gems * (float)(uint)this.stack;
        return cost;
    }

    public bool IsRenewable()
    {
        return this.proto.renewable == 1;
    }

    public bool IsExpireOnNewLocation()
    {
        return this.proto.expire_on_new_location == 1;
    }
}
}

namespace game {
/// <summary>
/// The boosters list exists only after Purge runs, and the script manager only after Init. Removal
/// calls the script manager directly, so Init must come before any booster is removed.
/// </summary>
public class Boosters : EntityComponent, IReleasable, IReusable {
    public static readonly uint MAX_BOOSTERS_COUNT = 3;

    public List<Booster> boosters {
        get;
        private set;
    }

    private PersistentScriptManager persistent_script_manager;

    public delegate void OnDrinkCb(InventoryItem item);
    public delegate void OnChangeCb();
    public delegate void OnBlinkCb(uint type_id, Color color);

    public OnDrinkCb OnDrink;
    public OnChangeCb OnChange;
    public OnBlinkCb OnBlink;


    public void Blink(uint type_id, Color color)
    {
        if (OnBlink != null) {
            OnBlink(type_id, color);
        }
    }

    public void Purge()
    {
        if (boosters == null) {
            boosters = new List<Booster>();
        }

        boosters.Clear();
        if (persistent_script_manager != null) {
            persistent_script_manager.Reset();
        }
    }

    public override void OnRelease()
    {
        Purge();
    }

    /// <summary>
    /// Refuses a booster when a different booster of the same type is already active. When all
    /// slots are taken, it allows only the exact booster already present, which then stacks.
    /// </summary>
    public bool CanDrink(InventoryItem booster)
    {
        var booster_proto = booster.proto as ProtoBooster;
        for (int i = 0; i < boosters.Count; ++i) {
            if (boosters[i].proto.type_id == booster_proto.type_id && boosters[i].proto.id != booster_proto.id) {
                return false;
            }
        }

        if (IsFull()) {
            for (int i = 0; i < boosters.Count; ++i) {
                if (boosters[i].proto.id == booster_proto.id) {
                    return true;
                }
            }
            return false;
        }

        return true;
    }

    public void Drink(InventoryItem item)
    {
        Drink(item, false);
    }

    /// <summary>
    /// If the same booster is already active, it stacks, re-runs the equip script and restarts its
    /// persistent script; otherwise the booster takes a new slot. Either way, listeners hear
    /// OnDrink and then OnChange.
    /// </summary>
    public void Drink(InventoryItem item, bool force_drink)
    {
        var booster_proto = item.proto as ProtoBooster;
        for (int i = 0; i < boosters.Count; ++i) {
            if (boosters[i].proto.id == item.proto.id) {
                boosters[i].AddToStack(item);
                EquipmentScript(booster_proto.equip_script);
                RestartBoosterScript(i);
                NotifyDrink(item);
                return;
            }
        }

        AddBooster(item);
        EquipmentScript(booster_proto.equip_script);
        NotifyDrink(item);
    }

    void NotifyChange()
    {
        if (OnChange != null) {
            OnChange.Invoke();
        }
    }

    void NotifyDrink(InventoryItem item)
    {
        if (OnDrink != null) {
            OnDrink(item);
        }
        NotifyChange();
    }

    /// <summary>
    /// Removes and re-adds the persistent script so a stacked drink starts it afresh.
    /// </summary>
    void RestartBoosterScript(int index)
    {
        if (this.persistent_script_manager == null) {
            return;
        }

        var booster = this.boosters[index];
        this.persistent_script_manager.RemoveScript(booster.proto.id);
        AddBoosterPersistentScript(booster.proto);
    }

    /// <summary>
    /// Runs the unequip script unless told not to, drops the persistent script keyed by proto id,
    /// removes the entry and notifies listeners.
    /// </summary>
    void RemoveBooster(int index, bool unequip_script=true)
    {
        if (unequip_script) {
            EquipmentScript(this.boosters[index].proto.unequip_script);
        }
        this.persistent_script_manager.RemoveScript(boosters[index].proto.id);
        boosters.RemoveAt(index);
        NotifyChange();
    }

    /// <summary>
    /// Loads the booster's resource synchronously before creating the entry.
    /// </summary>
    void AddBooster(InventoryItem item, uint stack=1)
    {
        Assets.LoadSyncForResource(item.proto.id);
        var booster = new Booster(item, stack);
        boosters.Add(booster);

        AddBoosterPersistentScript(item.proto as ProtoBooster);
    }

    void AddBooster(DataBooster data)
    {
        var booster = new Booster(data);
        Assets.LoadSyncForResource(booster.proto.id);
        boosters.Add(booster);

        AddBoosterPersistentScript(G.conf.Get<ProtoBooster>(booster.proto.id));
    }

    void AddBooster(Booster other)
    {
        Assets.LoadSyncForResource(other.proto.id);
        var booster = new Booster(other);
        boosters.Add(booster);

        AddBoosterPersistentScript(other.proto);
    }

    /// <summary>
    /// Adds an existing Booster object as is, without copying it or running its equip script.
    /// </summary>
    public void AddRenewedBooster(Booster booster)
    {
        boosters.Add(booster);
        AddBoosterPersistentScript(booster.proto);
        NotifyChange();
    }

    /// <summary>
    /// Persistent scripts are keyed by proto id, the key RemoveBooster later uses; empty scripts
    /// are skipped.
    /// </summary>
    void AddBoosterPersistentScript(ProtoBooster booster)
    {
        if (this.persistent_script_manager == null) {
            return;
        }
        if (!booster.persistent_script.IsEmpty()) {
            this.persistent_script_manager.AddScript(booster.id, booster.persistent_script);
        }
    }

    void EquipmentScript(ConfScript script)
    {
        EnsureComponent<AI>().Add(script, false);
    }

    public void Dismiss(ProtoBooster booster)
    {
        for (int i = 0; i < boosters.Count; ++i) {
            if (booster.id == boosters[i].proto.id) {
                RemoveBooster(i);
                break;
            }
        }
    }

    void Update() {
        UpdatePassive();
        UpdateActive();
        CheckExpiredBoosters();
    }

    /// <summary>
    /// The expired-booster window opens only for the local player's character, only in town, and
    /// only when renewable boosters are waiting. The waiting list is emptied into the window.
    /// </summary>
    void CheckExpiredBoosters()
    {
        if (G.self.player != GetComponent<Character>()) {
            return;
        }

        if (expired_boosters.Count == 0) {
            return;
        }

        if (!G.self.IsInTown()) {
            return;
        }

        var expired = new List<Booster>();
        ExtractExpiredBoosters(expired);
        UI.Open<BoosterExpiredUI>(w => {
            w.expired_boosters = expired;
        });
    }

    /// <summary>
    /// Only renewable boosters that expired on the passive clock are queued for the renew window;
    /// the booster is removed either way.
    /// </summary>
    void ExpireBooster(int index, bool to_expired_list)
    {
        var booster = boosters[index];
        if (booster.IsRenewable()) {
            if (to_expired_list) {
                this.expired_boosters.Add(booster);
            }
        }

        RemoveBooster(index);
    }

    void UpdatePassive()
    {
        if (!G.self.IsInTown()) {
            return;
        }

        // Iterates backwards so removing an entry does not skip the next one.
        for (int i = this.boosters.Count - 1; i >= 0; --i) {
            if (this.boosters[i].IsExpiredPassive()) {
                ExpireBooster(i, true);
            }
        }
    }

    void UpdateActive()
    {
        // Active time stops in town and while the victory screen is open, and it runs only inside
        // a location.
        if (G.self.IsInTown() || UI.Find<VictoryUI>() != null) {
            return;
        }

        if (!G.self.IsInLocation()) {
            return;
        }

        for (var i = this.boosters.Count - 1; i >= 0; --i) {
            boosters[i].Step();
            if (boosters[i].IsExpiredActive()) {
                ExpireBooster(i, false);
            }
        }
    }

    /// <summary>
    /// Expired boosters are not saved. Each record is tagged with the companion slot, and Load
    /// later reads back only slot 0.
    /// </summary>
    public void Save(List<DataBooster> data, uint companion_id=0)
    {
        for (int i = 0; i < boosters.Count; ++i) {
            var booster = this.boosters[i];

            if (booster.IsExpired()) {
                continue;
            }

            var db = booster.Save(companion_id);
            db.companion_slot_id = companion_id;
            data.Add(db);
        }
    }

    public void Init()
    {
        if (persistent_script_manager == null) {
            persistent_script_manager = new PersistentScriptManager(EnsureComponent<AI>());
        }
        else {
            persistent_script_manager.Init(EnsureComponent<AI>());
        }
    }

    public void Load(List<DataBooster> data)
    {
        boosters.Clear();
        for (int i = 0; i < data.Count; ++i) {
            if (data[i].companion_slot_id == 0) {
                AddBooster(data[i]);
            }
        }
    }

    public void CopyFrom(Boosters other)
    {
        Clear();
        for (int i = 0; i < other.boosters.Count; ++i) {
            var booster = other.boosters[i];
            AddBooster(booster);
        }
    }

    public bool IsEmpty()
    {
        return boosters.Count == 0;
    }

    public bool IsFull()
    {
        return boosters.Count >= MAX_BOOSTERS_COUNT;
    }

    /// <summary>
    /// Removes every booster without running unequip scripts; persistent scripts are still dropped.
    /// </summary>
    public void Clear()
    {
        for (int i = boosters.Count - 1; i >= 0; --i) {
            RemoveBooster(i, false);
        }
    }

    /// <summary>
    /// Returns the stack of the first booster with the given type, or 0 and false when none has it.
    /// </summary>
    public bool GetStack(uint type_id, out uint stack)
    {
        for (int i = 0; i < boosters.Count; ++i) {
            if (boosters[i].proto.type_id == type_id) {
                stack = boosters[i].stack;
                return true;
            }
        }

        stack = 0;
        return false;
    }

    void ExtractExpiredBoosters(List<Booster> boosters)
    {
        boosters.AddRange(expired_boosters);
        expired_boosters.Clear();
    }

    /// <summary>
    /// Boosters marked to expire on a new location are removed with their unequip script, and they
    /// are not queued for renewal.
    /// </summary>
    public void OnGoToLocation()
    {
        for (int i = boosters.Count - 1; i >= 0; --i) {
            if (boosters[i].IsExpireOnNewLocation()) {
                RemoveBooster(i, true);
            }
        }
    }

    public static void LogDrink(InventoryItem what)
    {
        NStats.Event($"booster/drink/{ what.stock.StatsIdWithout("booster/") }", 1);
    }

    List<Booster> expired_boosters = new List<Booster>();
}

/// <summary>
/// Icons are matched by name; add does not check for duplicates, and remove and update act on the
/// first match only.
/// </summary>
public class BoosterIconManager : EntityComponent, IReleasable, IReusable {
    public struct IconItem
    {
        public string name;
        public ConfBoosterIconInfo info;
        public float progress;
        public uint counter;
    }

    public delegate void OnChangeCb();
    public delegate void OnBlinkCb(string name, Color color);

    public OnChangeCb OnChange;
    public OnBlinkCb OnBlink;

    public List<IconItem> icons = new List<IconItem>();

    public void Purge()
    {
        if (icons == null) {
            icons = new List<IconItem>();
        }
        icons.Clear();
    }

    public override void OnRelease()
    {
        Purge();
    }

    public List<IconItem> GetIcons()
    {
        return this.icons;
    }

    void Notify()
    {
        if (OnChange != null) {
            OnChange.Invoke();
        }
    }

    public void Blink(string name, Color color)
    {
        if (OnBlink != null) {
            OnBlink(name, color);
        }
    }

    public void AddIcon(string name, ConfBoosterIconInfo info)
    {
        var item = new IconItem();
        item.progress = 0f;
        item.counter = 0;
        item.name = name;
        item.info = info;
        this.icons.Add(item);
        Notify();
    }

    public void RemoveIcon(string name)
    {
        for (int i = 0; i < this.icons.Count; ++i) {
            if (this.icons[i].name == name) {
                this.icons.RemoveAt(i);
                Notify();
                return;
            }
        }
    }

    /// <summary>
    /// Writes the changed struct back into the list, and does not raise OnChange.
    /// </summary>
    public void UpdateIcon(string name, uint counter, float progress)
    {
        for (int i = 0; i < this.icons.Count; ++i) {
            if (this.icons[i].name == name) {
                var item = icons[i];
                item.counter = counter;
                item.progress = progress;
                this.icons[i] = item;
                return;
            }
        }
    }

    /// <summary>
    /// Replaces this list's contents with copies of the other manager's icon entries.
    /// </summary>
    public void CopyFrom(BoosterIconManager booster_icons)
    {
        this.icons.Clear();
        this.icons.AddRange(booster_icons.icons);
    }
}
}
