/*
 * Hold a world region's and a gate's config records, loaded by id and saved back with the player
 * id. A gate tracks whether it is opened and, once Init records a baseline, sends a stats event
 * whenever CheckAvailability sees it turn available. Unlock optionally charges gems before marking
 * the gate opened.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
    public class WorldRegion {
        public ProtoWorldRegion     proto { get; private set; }

        public void Load(DataRegion data_) {
            proto = G.conf.Get<ProtoWorldRegion>(data_.id);
        }

        public void Save(ref DataRegion data_) {
            data_.player_id = G.PLAYER_ID;
            data_.id = proto.id;
        }
    }

    public class RegionGate {
        public uint                 belongs_to_region = 0;
        public ProtoGate            proto { get; private set; }
        public ObscuredBool         opened { get; private set; }

        private bool                was_available = false;

        public void Load(DataGate data_) {
            proto = G.conf.Get<ProtoGate>(data_.id);
            opened = data_.opened > 0;
        }

        public void Init() {
            was_available = IsAvailable();
        }

        public void Save(ref DataGate data_) {
            data_.player_id = G.PLAYER_ID;
            data_.id = proto.id;
            data_.opened = (byte)(opened ? 1 : 0); 
        }

        public bool Unlock(bool paid) {
            // The event name uses strid without its first character, with a buy or free suffix
            // chosen by paid.
            String event_id = string.Format(paid ? "/{0}/unlock/buy" : "/{0}/unlock/free", proto.strid.Substring(1));

            NStats.EventBegin(event_id);
            // If the gem spend fails, the begun event is not committed and the gate stays closed.
            if (paid && !Economics.Spend(EnumEventContext.NONE, EnumStock.GEMS, proto.cost, false)) {
                return false;
            }
            NStats.EventCommit();
            AmpStats.Event(event_id);
            opened = true;
            return true;
        }

        public bool IsAvailable() {
            return WorldNavigator.PreviousDungeonComplete(proto);
        }

        /// <summary>
        /// Compares against the last seen state so the event fires only on a change to available;
        /// Init must run first to set that baseline.
        /// </summary>
        public void CheckAvailability() {
            bool now = IsAvailable();

            if (was_available == now) {
                return;
            }

            was_available = now;

            if (now) {
                NStats.Event(string.Format("/{0}/enabled", proto.strid.Substring(1)), 1);
            }
        }
    }
}
