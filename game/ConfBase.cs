namespace game {
    /// <summary> Общий конфиг </summary>
    public class ConfBase : IMetaStruct {
        /// <summary>
        /// Идентификатор
        /// </summary>
        public uint id;
        /// <summary>
        /// Строковой идентификатор
        /// </summary>
        public string strid = string.Empty;
        /// <summary>
        /// Must match CLASS_ID. Subclasses hide it with their own value.
        /// </summary>
        public static uint STATIC_CLASS_ID = 176178415;
        /// <summary>
        /// Хэш названия класса.
        /// </summary>
        public uint CLASS_ID() { return 176178415; }
        /// <summary>
        /// Название класса.
        /// </summary>
        public string CLASS_NAME() { return "ConfBase"; }
        /// <summary>
        /// Сбросить данные структуры.
        /// </summary>
        public void reset() {
            // strid goes back to an empty string rather than null, so writeFields never has to
            // write a null string.
            id = 0U;
            strid = string.Empty;
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public virtual void copy(IMetaStruct other) {
            // Virtual so that a subclass can cast to its own type. Called on a ConfBase, it throws
            // if other is null or not a ConfBase.
            copyFrom((ConfBase)other);
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copyFrom(ConfBase other) {
            // Not virtual: the caller's static type decides which copyFrom runs. Subclasses call
            // this explicitly to copy the base part.
            reset();
            this.id = other.id;
            // Strings are immutable, so sharing the reference is equivalent to copying the text.
            this.strid = other.strid;
        }
        /// <summary>
        /// Клонировать данные структуры.
        /// </summary>
        public virtual IMetaStruct clone() {
            // Always builds a plain ConfBase. Subclasses override clone to keep their own type.
            ConfBase other = new ConfBase();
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
            // getFieldsCount() is virtual, so a subclass header counts its own fields together
            // with these two.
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
            // Subclasses write these two fields first through base.writeFields, so id and strid
            // always lead the array.
            if ((code = writer.WriteU32(id)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteString(strid)) != game.MetaIoError.None) {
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
                // An absent record is reported as InvalidField.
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
            // This reset is the ConfBase one, so when a subclass calls it, only id and strid are
            // cleared.
            reset();
            if ((code = reader.ReadU32(ref id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfBase.id', "+code);
                return code;
            }
            if ((code = reader.ReadString(ref strid)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfBase.strid', "+code);
                return code;
            }
            return code;
        }
        /// <summary>
        /// Получить кол-во полей в записи.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
