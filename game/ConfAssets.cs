/*
 * Extends the common config record (id and strid) with a string pool, a default ConfAssetLib and a
 * list of further ConfAssetLib entries, and serializes all of them as one outer array of five
 * entries. The base record's two fields come first, written and read through ConfBase.writeFields
 * and readFields. The pool, by_default and by_resource follow in that order. Nested ConfAssetLib
 * values go through their own write and read, so each sits in its own inner array. Copying is deep
 * for the ConfAssetLib parts: new instances are built rather than references shared.
 */
namespace game {
    /// <summary> Конфиг ассетов </summary>
    public class ConfAssets : ConfBase, IMetaStruct {
        /// <summary>
        /// Strings are written with WriteString inside one inner array and read back into a list
        /// whose elements start as string.Empty.
        /// </summary>
        public System.Collections.Generic.List<string> pool = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Present after every reset: recreated if null, otherwise emptied in place, so code
        /// holding a reference to it keeps the same object.
        /// </summary>
        public ConfAssetLib by_default = new ConfAssetLib();
        public System.Collections.Generic.List<ConfAssetLib> by_resource = new System.Collections.Generic.List<ConfAssetLib>();
        /// <summary>
        /// The new keyword hides ConfBase.STATIC_CLASS_ID, which keeps its own separate value.
        /// </summary>
        public static new uint STATIC_CLASS_ID = 124094701;
        /// <summary>
        /// Хэш названия класса.
        /// </summary>
        public new uint CLASS_ID() { return 124094701; }
        /// <summary>
        /// Название класса.
        /// </summary>
        public new string CLASS_NAME() { return "ConfAssets"; }
        /// <summary>
        /// Сбросить данные структуры.
        /// </summary>
        public new void reset() {
            // ConfBase.reset is not virtual, so the base fields are cleared only by this explicit
            // call.
            base.reset();
            if (pool == null) {
                pool = new System.Collections.Generic.List<string>();
            }
            pool.Clear();
            if (by_default == null) {
                by_default = new ConfAssetLib();
            }
            by_default.reset();
            if (by_resource == null) {
                by_resource = new System.Collections.Generic.List<ConfAssetLib>();
            }
            // Drops the element references without resetting them, so instances taken from this
            // list earlier keep their data.
            by_resource.Clear();
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public override void copy(IMetaStruct other) {
            // Throws InvalidCastException when other is not a ConfAssets.
            copyFrom((ConfAssets)other);
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copyFrom(ConfAssets other) {
            // Clears this instance's own lists first. base.copyFrom then runs ConfBase's own reset
            // and copies id and strid.
            reset();
            base.copyFrom(other);
            for (int i1 = 0; other.pool != null && i1 < other.pool.Count; i1++) {
                this.pool.Add(other.pool[i1]);
            }
            // Copies into the existing by_default object instead of replacing it, and throws
            // NullReferenceException if other.by_default is null.
            this.by_default.copyFrom(other.by_default);
            for (int i2 = 0; other.by_resource != null && i2 < other.by_resource.Count; i2++) {
                // A fresh ConfAssetLib per element, so editing a copied entry leaves the source
                // list unchanged.
                ConfAssetLib obj = new ConfAssetLib();
                obj.copyFrom(other.by_resource[i2]);
                this.by_resource.Add(obj);
            }
        }
        /// <summary>
        /// Клонировать данные структуры.
        /// </summary>
        public override IMetaStruct clone() {
            ConfAssets other = new ConfAssets();
            // Calls ConfAssets.copy on a new instance, giving a deep copy of all five entries.
            other.copy(this);
            return other;
        }
        /// <summary>
        /// Записать данные структуры в поток.
        /// </summary>
        /// <param name="writer">
        /// Назначение данных.
        /// </param>
        public override game.MetaIoError write(IDataWriter writer) {
            // getFieldsCount returns 5 here: the two base fields plus pool, by_default and
            // by_resource, matching what writeFields emits.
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
        public override game.MetaIoError writeFields(IDataWriter writer) {
            game.MetaIoError code = game.MetaIoError.None;
            // Base fields must come first, because readFields reads them back in the same
            // position.
            if ((code = base.writeFields(writer)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.BeginArray(pool != null ? pool.Count : 0)) != game.MetaIoError.None) {
                return code;
            }
            for (int i1 = 0; pool != null && i1 < pool.Count; i1++) {
                if ((code = writer.WriteString(pool[i1])) != game.MetaIoError.None) {
                    return code;
                }
            }
            if ((code = writer.EndArray()) != game.MetaIoError.None) {
                return code;
            }
            // Uses write rather than writeFields, so by_default becomes one nested inner array of
            // 2 and counts as a single entry of the outer array.
            if ((code = by_default.write(writer)) != game.MetaIoError.None) {
                return code;
            }
            // Example: two entries give an inner array of 2 whose elements are each a ConfAssetLib
            // array of 2.
            if ((code = writer.BeginArray(by_resource != null ? by_resource.Count : 0)) != game.MetaIoError.None) {
                return code;
            }
            for (int i2 = 0; by_resource != null && i2 < by_resource.Count; i2++) {
                if ((code = by_resource[i2].write(writer)) != game.MetaIoError.None) {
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
        public override game.MetaIoError read(IDataReader reader) {
            game.MetaIoError code = game.MetaIoError.None;
            code = reader.BeginArray();
            if (code != MetaIoError.None) {
                // The outer array must hold the five entries in write order. readFields consumes
                // them and EndArray closes the array.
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
        public override game.MetaIoError readFields(IDataReader reader) {
            game.MetaIoError code = game.MetaIoError.None;
            // Clears this instance's own fields first; base.readFields then resets and reads id
            // and strid. A failure at any later step leaves earlier parts filled and later ones
            // empty.
            reset();
            if ((code = base.readFields(reader)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = reader.BeginArray()) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfAssets.pool.BeginArray', "+code);
                return code;
            }
            {
                int size = 0;
                if ((code = reader.GetArraySize(ref size)) != game.MetaIoError.None) {
                    return code;
                }
                // Pre-sizes the list for the announced count. A smaller or negative size leaves
                // the capacity unchanged.
                if (pool.Capacity < size) {
                    pool.Capacity = size;
                }
                for (; 0 < size; size--) {
                    string value = string.Empty;
                    if ((code = reader.ReadString(ref value)) != MetaIoError.None) {
                        MetaHelper.LogError("Failed read 'ConfAssets.pool.[]', "+code);
                        return code;
                    }
                    pool.Add(value);
                }
                if ((code = reader.EndArray()) != MetaIoError.None) {
                    MetaHelper.LogError("Failed read 'ConfAssets.pool.EndArray', "+code);
                    return code;
                }
            }
            // by_default.read expects its own inner array. If that array is missing, NotFound is
            // turned into InvalidField before it is logged and returned.
            if ((code = by_default.read(reader)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfAssets.by_default', "+code);
                return code;
            }
            if ((code = reader.BeginArray()) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfAssets.by_resource.BeginArray', "+code);
                return code;
            }
            {
                int size = 0;
                if ((code = reader.GetArraySize(ref size)) != game.MetaIoError.None) {
                    return code;
                }
                if (by_resource.Capacity < size) {
                    by_resource.Capacity = size;
                }
                for (; 0 < size; size--) {
                    // Each element is read into a new instance through read, so it must be a
                    // complete inner array. The first failing element ends the read and is not
                    // added.
                    ConfAssetLib value = new ConfAssetLib();
                    if ((code = value.read(reader)) != MetaIoError.None) {
                        MetaHelper.LogError("Failed read 'ConfAssets.by_resource.[]', "+code);
                        return code;
                    }
                    by_resource.Add(value);
                }
                if ((code = reader.EndArray()) != MetaIoError.None) {
                    MetaHelper.LogError("Failed read 'ConfAssets.by_resource.EndArray', "+code);
                    return code;
                }
            }
            // None when every part was read.
            return code;
        }
        /// <summary>
        /// Получить кол-во полей в записи.
        /// </summary>
        public override int getFieldsCount() { return 5; }
    }
}
