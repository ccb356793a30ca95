/*
 * Holds two lists of unsigned 32-bit values, resource and indices, and moves them through a
 * nested-array stream format and between instances. write opens an array sized by getFieldsCount
 * and hands the body to writeFields. read opens the array and hands the body to readFields, so the
 * two Fields methods must emit and consume the lists in the same order. Each list becomes its own
 * inner array of U32 values. copyFrom and readFields start from reset, and clone goes through
 * copyFrom, so lists are appended to only after being emptied.
 */
namespace game {
    /// <summary> Библиотека ссылок на ассеты </summary>
    public class ConfAssetLib : IMetaStruct {
        /// <summary>
        /// Written and read first. A null list is written as an empty array, and reset turns it
        /// back into an empty list.
        /// </summary>
        public System.Collections.Generic.List<uint> resource = new System.Collections.Generic.List<uint>();
        public System.Collections.Generic.List<uint> indices = new System.Collections.Generic.List<uint>();
        /// <summary>
        /// Holds the same literal that CLASS_ID returns; the two are separate literals, so changing
        /// one means changing the other.
        /// </summary>
        public static uint STATIC_CLASS_ID = 31330590;
        /// <summary>
        /// Хэш названия класса.
        /// </summary>
        public uint CLASS_ID() { return 31330590; }
        /// <summary>
        /// Название класса.
        /// </summary>
        public string CLASS_NAME() { return "ConfAssetLib"; }
        /// <summary>
        /// Сбросить данные структуры.
        /// </summary>
        public void reset() {
            // Recreates a list that outside code may have set to null, so the later Add calls in
            // copyFrom and readFields always have a list to add to.
            if (resource == null) {
                resource = new System.Collections.Generic.List<uint>();
            }
            resource.Clear();
            if (indices == null) {
                indices = new System.Collections.Generic.List<uint>();
            }
            indices.Clear();
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public virtual void copy(IMetaStruct other) {
            // Throws InvalidCastException when other is an IMetaStruct of a different type.
            copyFrom((ConfAssetLib)other);
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copyFrom(ConfAssetLib other) {
            // Clears this instance first, so the result is exactly other's contents rather than an
            // append. A null list in other just leaves the matching list empty.
            reset();
            for (int i1 = 0; other.resource != null && i1 < other.resource.Count; i1++) {
                this.resource.Add(other.resource[i1]);
            }
            for (int i2 = 0; other.indices != null && i2 < other.indices.Count; i2++) {
                this.indices.Add(other.indices[i2]);
            }
        }
        /// <summary>
        /// Клонировать данные структуры.
        /// </summary>
        public virtual IMetaStruct clone() {
            ConfAssetLib other = new ConfAssetLib();
            // The clone gets new lists holding the same values, so changing it leaves this
            // instance untouched.
            other.copy(this);
            return other;
        }
        /// <summary>
        /// Записать данные структуры в поток.
        /// </summary>
        /// <param name="writer">
        /// Назначение данных.
        /// </param>
        public virtual game.MetaIoError write(IDataWriter writer) {
            // Example: resource [7, 9] and an empty indices list produce an outer array of 2
            // holding the inner arrays [7, 9] and []. Any non-None code from the writer stops the
            // write and is passed back unchanged.
            game.MetaIoError code = writer.BeginArray(getFieldsCount());
            if (code != game.MetaIoError.None) {
                return code;
            }
            code = writeFields(writer);
            if (code != game.MetaIoError.None) {
                return code;
            }
            return writer.EndArray();
        }
        /// <summary>
        /// Записать данные структуры в поток.
        /// </summary>
        /// <param name="writer">
        /// Назначение данных.
        /// </param>
        public virtual game.MetaIoError writeFields(IDataWriter writer) {
            game.MetaIoError code = game.MetaIoError.None;
            // The count comes from the same null check as the loop bound, so the announced size
            // equals the number of U32 values written.
            if ((code = writer.BeginArray(resource != null ? resource.Count : 0)) != game.MetaIoError.None) {
                return code;
            }
            for (int i1 = 0; resource != null && i1 < resource.Count; i1++) {
                if ((code = writer.WriteU32(resource[i1])) != game.MetaIoError.None) {
                    return code;
                }
            }
            if ((code = writer.EndArray()) != game.MetaIoError.None) {
                return code;
            }
            // Second inner array, shaped like the first; the order here fixes the order readFields
            // expects.
            if ((code = writer.BeginArray(indices != null ? indices.Count : 0)) != game.MetaIoError.None) {
                return code;
            }
            for (int i2 = 0; indices != null && i2 < indices.Count; i2++) {
                if ((code = writer.WriteU32(indices[i2])) != game.MetaIoError.None) {
                    return code;
                }
            }
            if ((code = writer.EndArray()) != game.MetaIoError.None) {
                return code;
            }
            return code;
        }
        /// <summary>
        /// Прочитать данные структуры из потока.
        /// </summary>
        /// <param name="reader">
        /// Источник данных.
        /// </param>
        public virtual game.MetaIoError read(IDataReader reader) {
            game.MetaIoError code = game.MetaIoError.None;
            code = reader.BeginArray();
            if (code != MetaIoError.None) {
                // A missing outer array is reported as InvalidField rather than NotFound; other
                // codes pass through unchanged.
                return code == game.MetaIoError.NotFound ? game.MetaIoError.InvalidField : code;
            }
            code = readFields(reader);
            if (code != game.MetaIoError.None) {
                return code;
            }
            code = reader.EndArray();
            if (code != game.MetaIoError.None) {
                return code;
            }
            return code;
        }
        /// <summary>
        /// Прочитать данные структуры из потока.
        /// </summary>
        /// <param name="reader">
        /// Источник данных.
        /// </param>
        public virtual game.MetaIoError readFields(IDataReader reader) {
            game.MetaIoError code = game.MetaIoError.None;
            // Clears both lists before reading, so on any failure the lists keep only the values
            // read before the failing step.
            reset();
            if ((code = reader.BeginArray()) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfAssetLib.resource.BeginArray', "+code);
                return code;
            }
            {
                int size = 0;
                // A failed size query returns its code without a log entry, unlike the other
                // failures in this method.
                if ((code = reader.GetArraySize(ref size)) != game.MetaIoError.None) {
                    return code;
                }
                // Reserves room for the announced count up front. Capacity only grows, so an
                // existing larger capacity is kept.
                if (resource.Capacity < size) {
                    resource.Capacity = size;
                }
                // Counts size down to zero, reading one U32 per step; a size of 0 or below reads
                // nothing.
                for (; 0 < size; size--) {
                    uint value = 0U;
                    if ((code = reader.ReadU32(ref value)) != MetaIoError.None) {
                        MetaHelper.LogError("Failed read 'ConfAssetLib.resource.[]', "+code);
                        return code;
                    }
                    resource.Add(value);
                }
                if ((code = reader.EndArray()) != MetaIoError.None) {
                    MetaHelper.LogError("Failed read 'ConfAssetLib.resource.EndArray', "+code);
                    return code;
                }
            }
            // Same steps as for resource, reading the second inner array into indices.
            if ((code = reader.BeginArray()) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfAssetLib.indices.BeginArray', "+code);
                return code;
            }
            {
                int size = 0;
                if ((code = reader.GetArraySize(ref size)) != game.MetaIoError.None) {
                    return code;
                }
                if (indices.Capacity < size) {
                    indices.Capacity = size;
                }
                for (; 0 < size; size--) {
                    uint value = 0U;
                    if ((code = reader.ReadU32(ref value)) != MetaIoError.None) {
                        MetaHelper.LogError("Failed read 'ConfAssetLib.indices.[]', "+code);
                        return code;
                    }
                    indices.Add(value);
                }
                if ((code = reader.EndArray()) != MetaIoError.None) {
                    MetaHelper.LogError("Failed read 'ConfAssetLib.indices.EndArray', "+code);
                    return code;
                }
            }
            // Reached only when every step returned None, so this returns None.
            return code;
        }
        /// <summary>
        /// Получить кол-во полей в записи.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
