/*
 * Describes an armor prototype as ProtoEquipment plus an equipment category, a list of unsigned
 * base armor values and a defence element, and moves it between objects and a positional array
 * stream. reset restores defaults, copy and copyFrom build an independent copy on top of the base
 * class copy, and write frames writeFields in one array sized by getFieldsCount. read undoes
 * write: it opens the array and calls readFields, which resets the object, lets ProtoEquipment
 * read its fields first, then reads the three fields here in the order writeFields wrote them.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
    public class ProtoArmor : ProtoEquipment, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 71424040;
        /// <summary>
        /// CLASS_ID and CLASS_NAME are not virtual, so a call through a ProtoEquipment-typed
        /// reference to this object returns the ProtoEquipment identity, not this one.
        /// </summary>
        public uint CLASS_ID() { return STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ProtoArmor"; }
    
        // ---------------------------- DATA SCHEMA ------------------------------
        public EnumEquipmentCategory category;
        public System.Collections.Generic.List<uint> base_armor = new System.Collections.Generic.List<uint>();
        public EnumDefenceElement defence_element;

        // -------------------------- END DATA SCHEMA ----------------------------
                
        public void reset() 
        {
            // call super
            base.reset();

            // reset is not virtual either, so only a call on a ProtoArmor-typed reference clears
            // these three fields; the list is emptied in place and recreated only if something set
            // it to null.
            this.category = EnumEquipmentCategory.ARMOR ;
            if (this.base_armor == null) {this.base_armor = new System.Collections.Generic.List<uint>();}
            this.base_armor.Clear();
            this.defence_element = EnumDefenceElement.defence ;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException when other is not a ProtoArmor, so copy works
            // only between armor objects.
            var p = (ProtoArmor)other;
            copyFrom(p);
        }

        public void copyFrom(ProtoArmor other)
        {
            // Resetting first empties base_armor, because ProtoEquipment's own reset does not
            // touch it; without this, copying twice would duplicate the values, e.g. [5, 7] copied
            // twice becoming [5, 7, 5, 7].
            this.reset();
            
            base.copyFrom(other); // call super
            
            this.category = other.category;
            // Values are copied one by one into this object's own list, so later changes to
            // other.base_armor do not show here; a null source list leaves the copy empty.
            for (int i = 0; other.base_armor != null && i < other.base_armor.Count; i++)
            {
                this.base_armor.Add(other.base_armor[i]);
            }
            this.defence_element = other.defence_element;
        }

        public override IMetaStruct clone()
        {
            var result = new ProtoArmor();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError rc = writer.BeginArray(getFieldsCount());
            if (rc != MetaIoError.eOk)
                return rc;
            rc = writeFields(writer);
            if (rc != MetaIoError.eOk)
                return rc;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError rc = MetaIoError.eOk;

            // write super
            rc = base.writeFields(writer) ;
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write category
            rc = writer.WriteI32((int)category); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write base_armor
            rc = writer.BeginArray((base_armor != null ? base_armor.Count : 0)); 
            if (rc != MetaIoError.eOk)
                return rc;
            for (int l0 = 0; (base_armor != null) && l0 < base_armor.Count; l0++)
            {
                rc = writer.WriteU32(base_armor[l0]); 
                if (rc != MetaIoError.eOk)
                    return rc;
            }
            rc = writer.EndArray(); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write defence_element
            rc = writer.WriteI32((int)defence_element); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            return rc;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.eOk;
            rc = reader.BeginArray(); 
            if (rc != MetaIoError.eOk)
                return rc == MetaIoError.eEndArrayReached ? MetaIoError.eNotEnoughDataToRead : rc;
            rc = readFields(reader);
            if (rc != MetaIoError.eOk)
                return rc;
            rc = reader.EndArray();
            if (rc != MetaIoError.eOk)
                return rc;

            return rc;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.eOk;

            // Clearing first means a failed read returns with the fields read so far plus reset
            // defaults for the rest, not values left from earlier contents.
            reset();

            // call super
            rc = base.readFields(reader);
            if (rc != MetaIoError.eOk) {
                return rc;
            }
            
            int temp_category = 0; 
            if ((rc = reader.ReadI32(ref temp_category)) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoArmor.category', " + rc);
                return rc;
            }
            // The cast does not check the value against the enum's members, so any 32-bit number
            // read is kept as is.
            this.category = (EnumEquipmentCategory)(temp_category);

            
            
            rc = reader.BeginArray();
            if (rc != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoArmor.base_armor.BeginArray', " + rc);
                return rc;
            }
            int base_armorSize = 0;
            rc = reader.GetArraySize(ref base_armorSize); 
            if (rc != MetaIoError.eOk) { return rc; }
            // Capacity only grows to the announced count; a zero or negative count skips both this
            // and the loop below, leaving the list empty.
            if (this.base_armor.Capacity < base_armorSize)
            {
                this.base_armor.Capacity = base_armorSize;
            }

            uint base_armor_tempBuffer = 0;
            
            for (; base_armorSize > 0; base_armorSize--) {
                base_armor_tempBuffer = 0;
                if ((rc = reader.ReadU32(ref base_armor_tempBuffer)) != MetaIoError.eOk)
                {
                    MetaHelper.LogError("Failed read 'ProtoArmor.base_armor.[]', " + rc);
                    return rc;
                }
                this.base_armor.Add(base_armor_tempBuffer);
            }
            if ((rc = reader.EndArray()) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoArmor.base_armor.EndArray', " + rc);
                return rc;
            }

            int temp_defence_element = 0; 
            if ((rc = reader.ReadI32(ref temp_defence_element)) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoArmor.defence_element', " + rc);
                return rc;
            }
            this.defence_element = (EnumDefenceElement)(temp_defence_element);
            return rc;
        }

        public override int getFieldsCount()
        {
            // 37 is ProtoEquipment's 34 values plus category, the base_armor array and
            // defence_element; a field added here must raise this count, since write declares the
            // outer array with it.
            return 37;
        }
    }
}
