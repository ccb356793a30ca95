/*
 * Describes one item socket through a proto id that may resolve to a gem or an affix, a level and
 * a value, and converts it to an item or a modifier. SocketsInfo keeps up to eight sockets in
 * Array8 storage with a separate capacity, which limits how many of them IsEqual compares.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
  public struct ItemSocket {
    ProtoGem _gem;
    ProtoAffix _affix;

    public uint proto_id;
    public int level;
    public float value;

    public ItemSocket(uint proto_id, uint level, float value = 0) {
      _gem = null;
      _affix = null;
      this.level = (int)level;
      this.proto_id = proto_id;
      this.value = value;
    }

    public ProtoGem gem {
      get {
        if (proto_id == 0) {
          return null;
        }
        // The cached proto is reused only while its id still matches proto_id, so a changed id
        // triggers a fresh G.conf lookup; protos of another type give null.
        if (_gem != null && _gem.id == proto_id) {
          return _gem;
        }
        ProtoBase proto = G.conf.Get<ProtoBase>(proto_id);
        _gem = proto as ProtoGem;
        return _gem;
      }
    }

    public ProtoAffix affix {
      get {
        if (proto_id == 0) {
          return null;
        }
        if (_affix != null && _affix.id == proto_id) {
          return _affix;
        }
        ProtoBase proto = G.conf.Get<ProtoBase>(proto_id);
        _affix = proto as ProtoAffix;
        return _affix;
      }
    }

    public game.InventoryItem AsItem() {
      var res = game.InventoryItem.Make(proto_id, 1);
      res.level = level;
      return res;
    }

    public ConfModifier AsModifier() {
      ConfModifier mod = new ConfModifier();
      // Without an affix proto the returned modifier keeps its default values.
      if (affix != null) {
        mod.type = affix.modifier;
        mod.value = value;
        mod.persistent = 1;
      }
      return mod;
    }

    public ConfModifier AsModifierOf(ProtoItem item_proto, int actual_level) {
      ConfModifier mod = new ConfModifier();
      if (affix != null) {
        mod.type = affix.modifier;
        // The stored value was rolled at the socket's level and is rescaled for actual_level by
        // AffixValueCalculator.
        mod.value = AffixValueCalculator.TweakAffixValueForLevel(
            value,
            affix,
            item_proto,
            level,
            actual_level);
        mod.persistent = 1;
      }
      return mod;
    }

    public bool IsEqual(ItemSocket rhs) {
      if (level != rhs.level) {
        return false;
      }
      if (proto_id != rhs.proto_id) {
        return false;
      }
      // Values are compared exactly, without a tolerance.
      if (value != rhs.value) {
        return false;
      }
      return true;
    }
  }

  public struct SocketsInfo {
    public static readonly int MAX_CAPACITY = 8;

    Array8<ItemSocket> storage;
    int _Capacity;

    public SocketsInfo(int capacity) {
      storage = new Array8<ItemSocket>();
      _Capacity = capacity;
      // Capacities above MAX_CAPACITY are clamped, e.g. 10 becomes 8.
      if (_Capacity > MAX_CAPACITY) {
        _Capacity = MAX_CAPACITY;
      }
    }

    public int Capacity {
      get { return _Capacity; }
    }

    public ItemSocket this[int i] {
      // Reaches storage directly, without checking Capacity.
      get { return storage[i]; }
      set { storage[i] = value; }
    }

    public bool IsEqual(SocketsInfo rhs) {
      // Capacities must match; sockets beyond the capacity are ignored.
      if (Capacity != rhs.Capacity) {
        return false;
      }
      for (int s = 0; s < Capacity; ++s) {
        if (!storage[s].IsEqual(rhs.storage[s])) {
          return false;
        }
      }
      return true;
    }
  }
}
