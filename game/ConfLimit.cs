namespace game {
    /// <summary> Лимиты объектов </summary>
    public class ConfLimit : IMetaStruct {
        /// <summary>
        /// Идентификатор настройки
        /// </summary>
        public uint id;
        /// <summary>
        /// Максимально допустимое количество объектов в мире
        /// </summary>
        public uint max = 999999U;
        /// <summary>
        /// Предельное допустимое количество объектов в мире
        /// </summary>
        public int ttl;
        /// <summary>
        /// Must stay equal to the value CLASS_ID returns.
        /// </summary>
        public static uint STATIC_CLASS_ID = 93090557;
        /// <summary>
        /// Хэш названия класса.
        /// </summary>
        public uint CLASS_ID() { return 93090557; }
        /// <summary>
        /// Название класса.
        /// </summary>
        public string CLASS_NAME() { return "ConfLimit"; }
        /// <summary>
        /// Сбросить данные структуры.
        /// </summary>
        public void reset() {
            id = 0U;
            // max resets to 999999 rather than 0, the same as a new instance, so a reset object
            // and a fresh one write identical data.
            max = 999999U;
            ttl = 0;
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public virtual void copy(IMetaStruct other) {
            // Throws if other is null or not a ConfLimit.
            copyFrom((ConfLimit)other);
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copyFrom(ConfLimit other) {
            reset();
            this.id = other.id;
            this.max = other.max;
            this.ttl = other.ttl;
        }
        /// <summary>
        /// Клонировать данные структуры.
        /// </summary>
        public virtual IMetaStruct clone() {
            // Always a plain ConfLimit, since no subclass is shown.
            ConfLimit other = new ConfLimit();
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
            // The announced count of 3 must match the three fields in writeFields.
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
            // The wire order id, max, ttl is fixed. ttl is signed (I32); id and max are unsigned
            // (U32).
            if ((code = writer.WriteU32(id)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(max)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteI32(ttl)) != game.MetaIoError.None) {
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
            // After reset, a read that stops early leaves max at 999999, not 0, for the fields it
            // did not reach.
            reset();
            if ((code = reader.ReadU32(ref id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfLimit.id', "+code);
                return code;
            }
            // All three fields are required. A missing field is returned as an error, not treated
            // as optional.
            if ((code = reader.ReadU32(ref max)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfLimit.max', "+code);
                return code;
            }
            if ((code = reader.ReadI32(ref ttl)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'ConfLimit.ttl', "+code);
                return code;
            }
            return code;
        }
        /// <summary>
        /// Получить кол-во полей в записи.
        /// </summary>
        public virtual int getFieldsCount() { return 3; }
    }
}
