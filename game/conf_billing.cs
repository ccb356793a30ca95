/*
 * Declares the billing types' fields with initializers that match what reset produces. It also
 * adds title and description accessors that run a non-empty key string through MetaHelper.L_T and
 * otherwise fall back to MetaHelper.L_FromList over the matching list.
 */
using System.Text; using System.Collections.Generic;
namespace game {
public partial class ConfBillingItem : IMetaStruct {
    public string id = string.Empty;

    public string _title = string.Empty;
    /// <summary>
    /// The setter changes only _title. Assigning an empty string makes the getter fall back to the
    /// __title list, which the setter never touches.
    /// </summary>
    public string title {
        get {
            return (_title.Length != 0 ? MetaHelper.L_T(_title) : MetaHelper.L_FromList(__title));
        }
        set {
            _title = value;
        }
    }

    public uint usd_price;
    public byte best;
    /// <summary>
    /// Lists and atlas items start non-null, as after reset, so writeFields can call icon.write on
    /// a new object without a prior reset.
    /// </summary>
    public List<ItemAmount> reward = new List<ItemAmount>();
    public uint profit_percent;
    public ConfAtlasItem icon = new ConfAtlasItem();
    public ConfAtlasItem icon_no_bg = new ConfAtlasItem();
    public byte custom_success_ui_bg;
    public List<string> __title = new List<string>();
} // ConfBillingItem
} // game

namespace game {
public partial class ConfBillingGroup : IMetaStruct {
    public List<ConfBillingItem> items = new List<ConfBillingItem>();
    public string _title = string.Empty;
    public string title {
        get {
            return (_title.Length != 0 ? MetaHelper.L_T(_title) : MetaHelper.L_FromList(__title));
        }
        set {
            _title = value;
        }
    }

    public string _description = string.Empty;
    /// <summary>
    /// Same rule as title: a non-empty _description goes through L_T, and an empty one falls back
    /// to __description.
    /// </summary>
    public string description {
        get {
            return (_description.Length != 0 ? MetaHelper.L_T(_description) : MetaHelper.L_FromList(__description));
        }
        set {
            _description = value;
        }
    }

    public string id = string.Empty;
    public List<string> __title = new List<string>();
    public List<string> __description = new List<string>();
} // ConfBillingGroup
} // game

namespace game {
public partial class ConfBilling : ConfBase {
    public List<ConfBillingGroup> groups = new List<ConfBillingGroup>();
} // ConfBilling
} // game

namespace game {
public partial class ConfBillingForCurrency : IMetaStruct {
    public string currency_code = string.Empty;
    public uint table;
    public List<uint> ab_test_tables = new List<uint>();
    public uint ab_test_start_stamp;
    public uint ab_test_end_stamp;
    public uint ab_test_player_reg_stamp_min;
} // ConfBillingForCurrency
} // game

namespace game {
public partial class ConfBillingMapping : ConfBase {
    public List<ConfBillingForCurrency> mapping = new List<ConfBillingForCurrency>();
} // ConfBillingMapping
} // game
