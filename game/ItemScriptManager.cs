/*
 * Keeps a PersistentScriptManager in step with the persistent scripts of equipped items. Init
 * registers scripts for items already in slots, then follows equipment change events: equip or
 * replace adds a script, unequip removes it, and a reset clears them all. Reset unsubscribes and
 * drops the equipment, so Init must run again before reuse.
 */
using UnityEngine;

namespace game
{
    public class ItemScriptManager
    {
        PersistentScriptManager persistent_script_manager;
        Equipment equipment;

        public ItemScriptManager(Equipment equipment, AI ai)
        {
            Init(equipment, ai);
        }

        public void Init(Equipment equipment, AI ai)
        {
            persistent_script_manager = new PersistentScriptManager(ai);

            this.equipment = equipment;
            equipment.OnChange += OnEquipmentChanged;
            AddEquipmentScripts();
        }

        void AddEquipmentScripts()
        {
            for (int i = 0; i < equipment.slots.Count; i++)
            {
                EquipmentSlot es = equipment.slots[i];
                // Slots whose item prototype is not equipment are skipped.
                ProtoEquipment proto = es.item.proto as ProtoEquipment;
                if (proto == null)
                    continue;
                OnItemEquiped(proto);
            }
        }

        void OnItemEquiped(ProtoEquipment equip)
        {
            // Items with no persistent script are ignored here and on unequip, so RemoveScript is
            // never asked for their ids.
            if (equip.persistent_script.IsEmpty())
                return;
            // The script is keyed by the prototype id, the same key OnItemUnEquiped removes by.
            persistent_script_manager.AddScript(equip.id, equip.persistent_script);
        }

        void OnItemUnEquiped(ProtoEquipment equip)
        {
            if (equip.persistent_script.IsEmpty())
                return;
            persistent_script_manager.RemoveScript(equip.id);
        }

        // 整组
        void OnEquipmentReseted()
        {
            persistent_script_manager.Clear();
        }

        void OnEquipmentChanged(EquipmentEvent e)
        {
            // A reset is handled before reading e.item.
            if(e.type == EquipmentEventType.RESET)
            {
                OnEquipmentReseted();
                return;
            }
            ProtoEquipment proto = e.item.proto as ProtoEquipment;
            if (proto == null)
                return;
            // Event types other than these three are ignored.
            if (e.type == EquipmentEventType.EQUIP_REPLACE)
                OnItemEquiped(proto);
            else if(e.type == EquipmentEventType.UNEQUIP)
                OnItemUnEquiped(proto);
        }

        public void Reset()
        {
            if(equipment == null)
                return;
            if (equipment.OnChange != null)
                equipment.OnChange -= OnEquipmentChanged;
            equipment = null;
            persistent_script_manager.Reset();
        }
    }
}
