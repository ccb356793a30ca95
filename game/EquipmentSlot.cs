/*
 * Holds the state of one equipment slot: its configuration, the equipped item, and a GameObject
 * obtained from Entity's pool. AttachObject and ReleaseObj manage that object, resetting its
 * layer, material and renderer state before returning it to the pool so that another user receives
 * it unmodified. Hide and Update provide a timed hide, and ResolveBone and IsBodyPart decide
 * whether the item is mounted on a bone or treated as a body part.
 */
using UnityEngine;

namespace game
{
    public class EquipmentSlot
    {
        public ConfEquipmentSlot conf;
        public GameObject obj;
        public Transform obj_look_at;
        public InventoryItem item;
        public float obj_hide_ttl = -1;
        public bool is_shadow;
        public string prefab;

        public ProtoEquipment proto_eq
        {
            get { return item.proto as ProtoEquipment; }
        }

        public bool Empty()
        {
            return item.IsEmpty();
        }

        public bool IsFake()
        {
            return is_shadow;
        }

        public bool Occupied()
        {
            return item.IsValid() || obj != null;
        }

        public bool IsOffhand()
        {
            return item.CategoryIs(EnumEquipmentCategory.SHIELD);
        }

        /// <summary>
        /// is_shadow and prefab are not copied, and obj is the same GameObject reference shared by
        /// both slots.
        /// </summary>
        public EquipmentSlot Clone()
        {
            EquipmentSlot c = new EquipmentSlot();
            c.conf = conf;
            c.obj = obj;
            c.obj_hide_ttl = obj_hide_ttl;
            c.obj_look_at = obj_look_at;
            c.item = item;
            return c;
        }

        /// <summary>
        /// Requesting the prefab already held is ignored; a different prefab releases the previous
        /// object and replaces obj.
        /// </summary>
        public void AttachObject(string prefab)
        {
            // Reset sets prefab to null, so after a reset any non-null prefab causes a fresh
            // attach.
            if (this.prefab == prefab)
                return;

            ReleaseObj();
            obj = Entity.ReuseGameObject(prefab);
            this.prefab = prefab;
        }

        public bool IsAttached()
        {
            return obj != null;
        }

        private void ReleaseObj()
        {
            if (obj == null)
                return;

            // Undoes the parenting, layer and material changes so the pooled object comes back in
            // a neutral state for its next user.
            obj.transform.parent = null;
            obj.SetLayerRecursively(G.DEFAULT_LAYER);
            obj.MatSetColor(Color.white);
            obj.MatSetRimColor(0, Color.clear);
            obj.MatOutline(false);
            obj.MatSetBlendTex(1);
            obj.MatSetAlpha(1);
			obj.ForeachComponentR<WidgetRenderQueue>(c => { (c as WidgetRenderQueue).enabled = false; });
            obj.ForeachComponentR<SkinnedMeshRenderer>(c => { c.gameObject.SetActive(true); (c as SkinnedMeshRenderer).enabled = true; });

            Entity.ReleaseGameObject(obj);
            obj = null;
        }

        public void Reset()
        {
            // The item's conf is handed back to G.conf before the item is replaced with an empty
            // one.
            G.conf.Release(item.conf);
            item = new InventoryItem();
            ReleaseObj();
            obj_look_at = null;
            obj_hide_ttl = -1;
            is_shadow = false;
            prefab = null;
        }

        public bool ForceAsBodyPart()
        {
            return proto_eq != null && proto_eq.force_as_body_part > 0;
        }

        public bool IsBodyPart()
        {
            // Requires a body-part name in conf, and either no configured bone or a proto that
            // forces body-part mode.
            return conf.as_body_part.Length > 0 && (conf.bone.Length == 0 || ForceAsBodyPart());
        }

        public void Orient()
        {
            if (obj != null && obj_look_at != null)
                obj.transform.LookAt(obj_look_at.position);
        }

        public string ResolveBone()
        {
            var eq = proto_eq;
            // A non-empty force_bone on the equipment proto overrides the slot's configured bone.
            if (eq != null && eq.force_bone.Length > 0)
                return eq.force_bone;
            return conf.bone;
        }

        public bool IsAttachedToBone()
        {
            return ResolveBone().Length > 0 && !IsBodyPart();
        }

        public void CopyBones(Transform t)
        {
            // Both hierarchies must have a "Main_Reference" child; the transforms are copied from
            // t's child onto the attached object's child.
            Transform t0 = t.FindChild("Main_Reference");
            Transform t1 = obj.transform.FindChild("Main_Reference");

            MathUtils.CopyBoneTransforms(t0, t1);
        }

        public void Update()
        {
            // -1 means no timed hide is running. Example: Hide(0.5) with deltaTime 0.2 gives 0.3,
            // then 0.1, then -0.1, so the object reappears on the third Update.
            if (obj_hide_ttl != -1)
            {
                obj_hide_ttl -= Time.deltaTime;
                if (obj_hide_ttl <= 0)
                {
                    obj.SetActive(true);
                    obj_hide_ttl = -1;
                }
            }

            Orient();
        }

        public void Hide(float ttl_sec)
        {
            // obj must be attached; the countdown in Update reactivates it once ttl_sec has
            // passed.
            obj.SetActive(false);
            obj_hide_ttl = ttl_sec;
        }
    }
}
