/*
 * Describes a gem prototype as ProtoItem plus a socket type, two unsigned values that default to
 * 1, a list of ConfGemLevel entries, two lists of equipment categories and a list of
 * ConfEvolutionSpec entries. The two lists of Conf objects are copied and read element by element
 * through each element's own copyFrom and read, while the other fields are plain values or enums
 * carried as 32-bit integers. write and read wrap writeFields and readFields in one array, and
 * both must visit the seven fields here in the same order, after ProtoItem's fields, for data to
 * round-trip.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;


namespace game
{
    public class ProtoGem : ProtoItem, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 52095034;
        public uint CLASS_ID() { return STATIC_CLASS_ID; }
        public string CLASS_NAME() { return "ProtoGem"; }
    
        // ---------------------------- DATA SCHEMA ------------------------------
        public EnumSocketType socket_type;
        public uint gen = 1;
        public System.Collections.Generic.List<ConfGemLevel> levels = new System.Collections.Generic.List<ConfGemLevel>();
        /// <summary>
        /// The category lists keep stream order and keep duplicates exactly as written.
        /// </summary>
        public System.Collections.Generic.List<EnumEquipmentCategory> suits_for = new System.Collections.Generic.List<EnumEquipmentCategory>();
        public System.Collections.Generic.List<EnumEquipmentCategory> requires_eqipped = new System.Collections.Generic.List<EnumEquipmentCategory>();
        public uint evolve_class = 1;
        public System.Collections.Generic.List<ConfEvolutionSpec> evolution = new System.Collections.Generic.List<ConfEvolutionSpec>();

        // -------------------------- END DATA SCHEMA ----------------------------
                
        public void reset() 
        {
            // call super
            base.reset();

            this.socket_type = EnumSocketType.NONE ;
            // gen and evolve_class reset to 1, matching their initializers, so a new object and a
            // reset one agree.
            this.gen = 1;

            // Each list is kept non-null and emptied in place, which the copy and read code relies
            // on: it only calls Add and sets Capacity and never allocates the list itself.
            if (this.levels == null) {this.levels = new System.Collections.Generic.List<ConfGemLevel>();}
            this.levels.Clear();

            if (this.suits_for == null) {this.suits_for = new System.Collections.Generic.List<EnumEquipmentCategory>();}
            this.suits_for.Clear();

            if (this.requires_eqipped == null) {this.requires_eqipped = new System.Collections.Generic.List<EnumEquipmentCategory>();}
            this.requires_eqipped.Clear();

            this.evolve_class = 1;
            if (this.evolution == null) {this.evolution = new System.Collections.Generic.List<ConfEvolutionSpec>();}
            this.evolution.Clear();

            
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException unless other is a ProtoGem or a subclass of it.
            var p = (ProtoGem)other;
            copyFrom(p);
        }

        public void copyFrom(ProtoGem other)
        {
            // The reset has to come before the loops because they append; ProtoItem's part is then
            // filled by base.copyFrom and the fields here follow.
            this.reset();
            
            base.copyFrom(other); // call super
            
            this.socket_type = other.socket_type;
            this.gen = other.gen;
            for (int i = 0; other.levels != null && i < other.levels.Count; i++)
            {
                // Each level is copied into a new ConfGemLevel through its copyFrom, so the two
                // gems do not share level objects.
                var tempBuffer = new ConfGemLevel();
                tempBuffer.copyFrom(other.levels[i]);
                this.levels.Add(tempBuffer);
            }
            for (int i = 0; other.suits_for != null && i < other.suits_for.Count; i++)
            {
                // Enum values are copied directly; the list is this object's own and only its
                // contents match.
                this.suits_for.Add(other.suits_for[i]);
            }
            for (int i = 0; other.requires_eqipped != null && i < other.requires_eqipped.Count; i++)
            {
                this.requires_eqipped.Add(other.requires_eqipped[i]);
            }
            this.evolve_class = other.evolve_class;
            for (int i = 0; other.evolution != null && i < other.evolution.Count; i++)
            {
                var tempBuffer = new ConfEvolutionSpec();
                tempBuffer.copyFrom(other.evolution[i]);
                this.evolution.Add(tempBuffer);
            }
            
        }

        public override IMetaStruct clone()
        {
            var result = new ProtoGem();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The outer array length comes from getFieldsCount, so it must equal ProtoItem's
            // values plus the seven written below, where each list counts as one nested array.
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
            

            // write socket_type
            rc = writer.WriteI32((int)socket_type); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write gen
            rc = writer.WriteU32(gen); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write levels
            rc = writer.BeginArray((levels != null ? levels.Count : 0)); 
            if (rc != MetaIoError.eOk)
                return rc;
            for (int l0 = 0; (levels != null) && l0 < levels.Count; l0++)
            {
                // Each level writes itself as one nested value through its own write; the first
                // failure stops the whole write and is returned unchanged.
                rc = levels[l0].write(writer);
                if (rc != MetaIoError.eOk)
                    return rc;
            }
            rc = writer.EndArray(); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write suits_for
            rc = writer.BeginArray((suits_for != null ? suits_for.Count : 0)); 
            if (rc != MetaIoError.eOk)
                return rc;
            for (int l1 = 0; (suits_for != null) && l1 < suits_for.Count; l1++)
            {
                // Categories go out as 32-bit integers, matching the ReadI32 and cast in
                // readFields.
                rc = writer.WriteI32((int)suits_for[l1]); 
                if (rc != MetaIoError.eOk)
                    return rc;
            }
            rc = writer.EndArray(); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write requires_eqipped
            rc = writer.BeginArray((requires_eqipped != null ? requires_eqipped.Count : 0)); 
            if (rc != MetaIoError.eOk)
                return rc;
            for (int l2 = 0; (requires_eqipped != null) && l2 < requires_eqipped.Count; l2++)
            {
                rc = writer.WriteI32((int)requires_eqipped[l2]); 
                if (rc != MetaIoError.eOk)
                    return rc;
            }
            rc = writer.EndArray(); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write evolve_class
            rc = writer.WriteU32(evolve_class); 
            if (rc != MetaIoError.eOk)
                return rc;
            

            // write evolution
            rc = writer.BeginArray((evolution != null ? evolution.Count : 0)); 
            if (rc != MetaIoError.eOk)
                return rc;
            for (int l3 = 0; (evolution != null) && l3 < evolution.Count; l3++)
            {
                rc = evolution[l3].write(writer);
                if (rc != MetaIoError.eOk)
                    return rc;
            }
            rc = writer.EndArray(); 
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

            // Clearing first means the lists start empty and are filled only from the stream; on a
            // failed read the gem holds what was read up to that point and defaults after it.
            reset();

            // call super
            rc = base.readFields(reader);
            if (rc != MetaIoError.eOk) {
                return rc;
            }
            
            // Enums go through an int temporary because ReadI32 takes a ref int, and a ref
            // argument must match its parameter type exactly.
            int temp_socket_type = 0; 
            if ((rc = reader.ReadI32(ref temp_socket_type)) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.socket_type', " + rc);
                return rc;
            }
            this.socket_type = (EnumSocketType)(temp_socket_type);

            // gen is a plain uint field, so it can be passed by ref and read straight into place.
            if ((rc = reader.ReadU32(ref this.gen)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoGem.gen', " + rc);
                return rc; 
            }

            
            
            rc = reader.BeginArray();
            if (rc != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.levels.BeginArray', " + rc);
                return rc;
            }
            // GetArraySize gives the element count of the array just opened; a failure here
            // returns without a log line, unlike the other steps.
            int levelsSize = 0;
            rc = reader.GetArraySize(ref levelsSize); 
            if (rc != MetaIoError.eOk) { return rc; }
            // Capacity is raised to the announced size only if smaller, so the Adds below don't
            // regrow the list, e.g. size 3 sets capacity 3 and three levels are read; a zero or
            // negative size leaves it untouched and the loop does nothing.
            if (this.levels.Capacity < levelsSize)
            {
                this.levels.Capacity = levelsSize;
            }

            
            // The loop counts levelsSize down to zero instead of using an index; each pass builds
            // a new ConfGemLevel, reads it and adds it only once the read succeeds, so a failed
            // element is never added.
            for (; levelsSize > 0; levelsSize--) {
                var tempBuffer = new ConfGemLevel();
                if ((rc = tempBuffer.read(reader)) != MetaIoError.eOk)
                {
                    MetaHelper.LogError("Failed read 'ProtoGem.levels.[]', " + rc);
                    return rc; // end_of_buffer or something else
                }
                this.levels.Add(tempBuffer);
            }
            if ((rc = reader.EndArray()) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.levels.EndArray', " + rc);
                return rc;
            }

            
            rc = reader.BeginArray();
            if (rc != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.suits_for.BeginArray', " + rc);
                return rc;
            }
            int suits_forSize = 0;
            rc = reader.GetArraySize(ref suits_forSize); 
            if (rc != MetaIoError.eOk) { return rc; }
            if (this.suits_for.Capacity < suits_forSize)
            {
                this.suits_for.Capacity = suits_forSize;
            }

            EnumEquipmentCategory suits_for_tempBuffer ;
            int suits_for_tempBuffer_temp = 0;
            
            for (; suits_forSize > 0; suits_forSize--) {
                suits_for_tempBuffer = EnumEquipmentCategory.NONE ;
                suits_for_tempBuffer_temp = 0;
                if ((rc = reader.ReadI32(ref suits_for_tempBuffer_temp)) != MetaIoError.eOk)
                {
                    MetaHelper.LogError("Failed read 'ProtoGem.suits_for.[]', " + rc);
                    return rc;
                }
                // The cast keeps any integer, including values with no named EnumEquipmentCategory
                // member.
                suits_for_tempBuffer = (EnumEquipmentCategory)(suits_for_tempBuffer_temp);
                this.suits_for.Add(suits_for_tempBuffer);
            }
            if ((rc = reader.EndArray()) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.suits_for.EndArray', " + rc);
                return rc;
            }

            
            rc = reader.BeginArray();
            if (rc != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.requires_eqipped.BeginArray', " + rc);
                return rc;
            }
            int requires_eqippedSize = 0;
            rc = reader.GetArraySize(ref requires_eqippedSize); 
            if (rc != MetaIoError.eOk) { return rc; }
            // Same pre-sizing rule as for suits_for: capacity only grows, never shrinks.
            if (this.requires_eqipped.Capacity < requires_eqippedSize)
            {
                this.requires_eqipped.Capacity = requires_eqippedSize;
            }

            EnumEquipmentCategory requires_eqipped_tempBuffer ;
            int requires_eqipped_tempBuffer_temp = 0;
            
            for (; requires_eqippedSize > 0; requires_eqippedSize--) {
                requires_eqipped_tempBuffer = EnumEquipmentCategory.NONE ;
                requires_eqipped_tempBuffer_temp = 0;
                if ((rc = reader.ReadI32(ref requires_eqipped_tempBuffer_temp)) != MetaIoError.eOk)
                {
                    MetaHelper.LogError("Failed read 'ProtoGem.requires_eqipped.[]', " + rc);
                    return rc;
                }
                requires_eqipped_tempBuffer = (EnumEquipmentCategory)(requires_eqipped_tempBuffer_temp);
                this.requires_eqipped.Add(requires_eqipped_tempBuffer);
            }
            if ((rc = reader.EndArray()) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.requires_eqipped.EndArray', " + rc);
                return rc;
            }

            // evolve_class is read straight into the field like gen; on failure the error is
            // logged and the evolution list stays empty from reset.
            if ((rc = reader.ReadU32(ref this.evolve_class)) != MetaIoError.eOk) 
            { 
                MetaHelper.LogError("Failed read 'ProtoGem.evolve_class', " + rc);
                return rc; 
            }

            
            rc = reader.BeginArray();
            if (rc != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.evolution.BeginArray', " + rc);
                return rc;
            }
            int evolutionSize = 0;
            rc = reader.GetArraySize(ref evolutionSize); 
            if (rc != MetaIoError.eOk) { return rc; }
            if (this.evolution.Capacity < evolutionSize)
            {
                this.evolution.Capacity = evolutionSize;
            }

            
            for (; evolutionSize > 0; evolutionSize--) {
                // Evolution specs are read the same way as levels, each into a fresh
                // ConfEvolutionSpec added only once its read succeeds.
                var tempBuffer = new ConfEvolutionSpec();
                if ((rc = tempBuffer.read(reader)) != MetaIoError.eOk)
                {
                    MetaHelper.LogError("Failed read 'ProtoGem.evolution.[]', " + rc);
                    return rc; // end_of_buffer or something else
                }
                this.evolution.Add(tempBuffer);
            }
            // Closing the array is checked too, and its error ends the read like any other.
            if ((rc = reader.EndArray()) != MetaIoError.eOk)
            {
                MetaHelper.LogError("Failed read 'ProtoGem.evolution.EndArray', " + rc);
                return rc;
            }
            return rc;
        }

        public override int getFieldsCount()
        {
            // 35 values in the outer array: the seven fields above plus those ProtoItem writes; a
            // field added or removed here must change this count.
            return 35;
        }
    }
}
