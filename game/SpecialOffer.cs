using System;
using System.Collections.Generic;
using bhl;

namespace game {

/// <summary>
/// An offer from config with its behaviour script; active state is kept in the promo data so it is
/// saved with the player.
/// </summary>
public class SpecialOffer
{
    // Notes
    // * `active` may become false if the offer has expired.
    // * `active` may remain true even after the additional prerequisites are
    //    no longer met (e.g. player has leveled up or found the required item),
    //    as long as `expire_time` has not elapsed yet.
    // * Always remove the offers once they expire and notify the user.

    public SpecialOffer(ConfSpecialOffer conf) {
        this.conf = conf;
        SpecialOffers.TryCreatePromoData(conf.id);
    }

    public ConfSpecialOffer conf { get; private set; }

    public bool active {
        get {
            // Reading creates a closed promo record when none exists, so a getter can add data.
            SpecialOffers.TryCreatePromoData(conf.id);
            return SpecialOffers.PromoIsActive(conf.id);
        }
        set {

            SpecialOffers.TryCreatePromoData(conf.id);
            SpecialOffers.SetPromoDataStatus(conf.id, value);
            // Activating relaunches the script only if none has ever been launched; StopScript
            // leaves the reference set.
            if (value && script == null) {
                LaunchScript();
            }
        }
    }

    public BehaviorTreeNode script { get; private set; }

    public bool fresh {
        get {
            // Fresh while its per-offer limit has not been reached; the limit counter holds the
            // state.
            return !Limits.Reached((LimitId) EnumLimit.special_offer_shown.AsId(conf.id));
        }
        set {
            LimitId limit_id = (LimitId) EnumLimit.special_offer_shown.AsId(conf.id);
            if (value) {
                // Was active, then became inactive, so now active again and offer is fresh
                Limits.Reset(limit_id);
            }
            else {
                // Was inactive, then became active, so now active and no longer fresh
                Limits.Inc(limit_id);
            }
        }
    }

    /// <summary>
    /// The promo event of this offer (the running event with the offer's tag), or null.
    /// </summary>
    public ConfPromoEvent FindEventConfig() {
        return PromoEvents.Find(conf.tag);
    }

    public void LaunchScript() {
        // The offer id serves as the unique key, so relaunching does not add a second copy.
        script = G.self.ai.AddUnique(conf.script, (int) conf.id, false);
    }

    public void StopScript() {
        G.self.ai.Remove(script);
    }
}

public static class SpecialOffers
{
    private static List<SpecialOffer> offers = new List<SpecialOffer>();
    /// <summary>
    /// Raised after each Clear, Register, SetActive and SetFresh.
    /// </summary>
    public static Action OnChange = null;

    /// <summary>
    /// OPENED is zero, so a freshly defaulted status reads as open; TryCreatePromoData sets CLOSED
    /// on purpose.
    /// </summary>
    private const uint STATUS_OPENED = 0;
    private const uint STATUS_CLOSED = 1;
    private static List<DataPromo> _data_promos = new List<DataPromo>();

    public static int Count { get { return offers.Count; } }

    /// <summary>
    /// Scripts are stopped before the list is dropped so no offer script keeps running without its
    /// offer.
    /// </summary>
    public static void Clear() {
        for (int i = 0; i < offers.Count; ++i) {
            offers[i].StopScript();
        }
        offers.Clear();
        if (OnChange != null) {
            OnChange();
        }
    }

    public static SpecialOffer At(int index) {
        return offers[index];
    }

    public static SpecialOffer Find(string conf_strid) {
        // Throws or falls through according to ValidID for an unknown string id.
        return Find(G.conf.ValidID(conf_strid));
    }

    public static SpecialOffer Find(uint conf_id) {
        for (int i = 0; i < offers.Count; ++i) {
            if (offers[i].conf.id == conf_id) {
                return offers[i];
            }
        }
        return null;
    }

    public static bool SetActive(uint conf_id, bool active_) {
        SpecialOffer offer = Find(conf_id);
        if (offer == null) {
            return false;
        }
        offer.active = active_;
        if (OnChange != null) {
            OnChange();
        }
        return true;
    }

    public static bool SetFresh(uint conf_id, bool fresh_) {
        SpecialOffer offer = Find(conf_id);
        if (offer == null) {
            return false;
        }
        offer.fresh = fresh_;
        if (OnChange != null) {
            OnChange();
        }
        return true;
    }

    public static bool IsActive(uint conf_id) {
        SpecialOffer offer = Find(conf_id);
        return offer != null && offer.active;
    }

    public static uint CountActive() {
        uint active_count = 0;
        for (int i = 0; i < Count; ++i) {
            if (At(i).active) {
                active_count += 1;
            }
        }
        return active_count;
    }

    public static uint CountFresh() {
        uint fresh_count = 0;
        for (int i = 0; i < Count; ++i) {
            SpecialOffer offer = At(i);
            // Inactive offers never count as fresh, whatever their limit says.
            if (offer.active && offer.fresh) {
                fresh_count += 1;
            }
        }
        return fresh_count;
    }

    public static void Register(uint conf_id, bool replace_existing) {
        // Without replace_existing a registered offer is kept, script and all.
        SpecialOffer existing = Find(conf_id);
        if (existing != null) {
            if (!replace_existing) {
                return;
            }
            existing.StopScript();
            offers.Remove(existing);
        }

        ConfSpecialOffer conf = G.conf.Find<ConfSpecialOffer>(conf_id);
        // An id missing from config is silently ignored, after any existing offer was already
        // removed.
        if (conf == null) {
            return;
        }
        SpecialOffer offer = new SpecialOffer(conf);
        offer.LaunchScript();
        offers.Add(offer);

        // Existing promo data is kept, so a re-registered offer keeps its saved active status.
        TryCreatePromoData(conf_id);
        if (OnChange != null) {
            OnChange();
        }
    }

    // Registers non-conditional offers that can appear without any triggers.
    // `auto_register` field can be updated in Google sheets and propagated with a config parser
    // (1_to_json.js) without a need to modify the source code.
    public static void AutoRegisterAll(bool replace_existing = false) {
        ConfSpecialOffers special_offers = G.conf.Get<ConfSpecialOffers>("@config/special_offers");
        for (int i = 0; i < special_offers.auto_register.Count; ++i) {
            Register(special_offers.auto_register[i], replace_existing);
        }
    }

    private static int GetDataIndex(uint proto_id) {
        for (int i = 0; i < _data_promos.Count; ++i) {
            if (proto_id == _data_promos[i].proto_id) return i;
        }
        return -1;
    }

    /**
     * At login, the list of all promos that are encountered in static config are added
     * as data promos if not yet present in the player data. In this way, if last season
     * promos are not completed, their data is reset client side.
     */
    public static void TryCreatePromoData(uint proto_id) {
        int data_id = GetDataIndex(proto_id);
        // At most one record per proto id; an existing record is never overwritten.
        if (data_id >= 0) return;

        DataPromo data = default(DataPromo);
        data.player_id = G.PLAYER_ID;
        data.proto_id = proto_id;
        data.status = STATUS_CLOSED;

        _data_promos.Add(data);
    }

    public static void SetPromoDataStatus(uint proto_id, bool active) {
        uint status = active ? STATUS_OPENED : STATUS_CLOSED;
        int data_id = GetDataIndex(proto_id);
        // Ids with no record are ignored, so callers create the record first.
        if (data_id >= 0) {
            DataPromo data = _data_promos[data_id];
            data.status = status;
            _data_promos[data_id] = data;
        }
    }

    public static bool PromoIsActive(uint proto_id) {
        int data_id = GetDataIndex(proto_id);
        return data_id >= 0 && _data_promos[data_id].status == STATUS_OPENED;
    }

    public static void LoadData(List<DataPromo> items) {
        // Loaded records replace everything before offers re-register, so they find saved status
        // not defaults.
        _data_promos.Clear();
        for (int i = 0; i < items.Count; ++i) {
            _data_promos.Add(items[i]);
        }

        AutoRegisterAll(true);
    }

    public static void SaveData(List<DataPromo> items) {
        items.Clear();
        for (int i = 0; i < _data_promos.Count; ++i) {
            DataPromo data = _data_promos[i];
            // Every record is stamped with the current player id on save, whoever it was loaded
            // for.
            data.player_id = G.PLAYER_ID;
            items.Add(data);
        }
    }
}

//end namespace
}
