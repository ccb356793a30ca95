namespace game {
    /// <summary> Исход PVP боя </summary>
    public struct DataPvpOutcome : IMetaStruct {
        /// <summary>
        /// Возможные исходы боя.
        /// </summary>
        public int outcome;
        /// <summary>
        /// Внутренний набор записи (не использовать)
        /// </summary>
        public double entry_id;
        /// <summary>
        /// Противник
        /// </summary>
        public uint opponent_id;
        /// <summary>
        /// Лига до боя
        /// </summary>
        public int league_old;
        /// <summary>
        /// Лига после боя
        /// </summary>
        public int league_new;
        /// <summary>
        /// Был ли просмотрен (=0, если был просмотрен или получен в оффлайн списке)
        /// </summary>
        public byte seen;
        /// <summary>
        /// Был ли атакующим (1) или атакуемым (0)
        /// </summary>
        public byte is_attack;
        /// <summary>
        /// Дата боя
        /// </summary>
        public uint timestamp;
        /// <summary>
        /// Must stay equal to the value CLASS_ID returns.
        /// </summary>
        public static uint STATIC_CLASS_ID = 139319074;
        /// <summary>
        /// Хэш названия класса.
        /// </summary>
        public uint CLASS_ID() { return 139319074; }
        /// <summary>
        /// Название класса.
        /// </summary>
        public string CLASS_NAME() { return "DataPvpOutcome"; }
        /// <summary>
        /// Сбросить данные структуры.
        /// </summary>
        public void reset() {
            // Zero values here are also what readFields leaves in fields it never reaches.
            outcome = 0;
            entry_id = 0D;
            opponent_id = 0U;
            league_old = 0;
            league_new = 0;
            seen = 0;
            is_attack = 0;
            timestamp = 0U;
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copy(IMetaStruct other) {
            // Throws if other is null or a different record type.
            copyFrom((DataPvpOutcome)other);
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copyFrom(DataPvpOutcome other) {
            reset();
            this.outcome = other.outcome;
            this.entry_id = other.entry_id;
            this.opponent_id = other.opponent_id;
            this.league_old = other.league_old;
            this.league_new = other.league_new;
            this.seen = other.seen;
            this.is_attack = other.is_attack;
            this.timestamp = other.timestamp;
        }
        /// <summary>
        /// Клонировать данные структуры.
        /// </summary>
        public IMetaStruct clone() {
            // Struct copy: the returned boxed clone is independent of this instance.
            DataPvpOutcome other = default(DataPvpOutcome);
            other.copy(this);
            return other;
        }
        /// <summary>
        /// Записать данные структуры в поток.
        /// </summary>
        /// <param name="writer">
        /// Назначение данных.
        /// </param>
        public game.MetaIoError write(IDataWriter writer) {
            // The header count comes from getFieldsCount(), which must equal the eight fields
            // written in writeFields.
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
        public game.MetaIoError writeFields(IDataWriter writer) {
            game.MetaIoError code = game.MetaIoError.None;
            // Wire order and widths (I32, double, U32, I32, I32, U8, U8, U32) must match
            // readFields field for field.
            if ((code = writer.WriteI32(outcome)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteDouble(entry_id)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(opponent_id)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteI32(league_old)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteI32(league_new)) != game.MetaIoError.None) {
                return code;
            }
            // seen and is_attack each take one byte on the wire. Only 0 and 1 are described in the
            // field comments, but any byte value round-trips.
            if ((code = writer.WriteU8(seen)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU8(is_attack)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(timestamp)) != game.MetaIoError.None) {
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
        public game.MetaIoError read(IDataReader reader) {
            game.MetaIoError code = game.MetaIoError.None;
            code = reader.BeginArray();
            if (code != MetaIoError.None) {
                // An absent record is turned into InvalidField so it is not mistaken for a missing
                // optional field.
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
        public game.MetaIoError readFields(IDataReader reader) {
            game.MetaIoError code = game.MetaIoError.None;
            // Fields not reached by an early return keep these reset zeros.
            reset();
            if ((code = reader.ReadI32(ref outcome)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpOutcome.outcome', "+code);
                return code;
            }
            // If entry_id is missing, the read returns None at once. opponent_id, both leagues,
            // seen, is_attack and timestamp then all stay 0 even though they are not optional.
            if ((code = reader.ReadDouble(ref entry_id)) != MetaIoError.None) {
                if (code == game.MetaIoError.NotFound) {
                    MetaHelper.LogWarn("Missing optional field'DataPvpOutcome.entry_id'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPvpOutcome.entry_id', "+code);
                return code;
            }
            // A missing opponent_id also ends the read successfully, leaving the leagues, flags
            // and timestamp at 0.
            if ((code = reader.ReadU32(ref opponent_id)) != MetaIoError.None) {
                if (code == game.MetaIoError.NotFound) {
                    MetaHelper.LogWarn("Missing optional field'DataPvpOutcome.opponent_id'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPvpOutcome.opponent_id', "+code);
                return code;
            }
            // From here on a missing field is an error, not a silent stop.
            if ((code = reader.ReadI32(ref league_old)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpOutcome.league_old', "+code);
                return code;
            }
            if ((code = reader.ReadI32(ref league_new)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpOutcome.league_new', "+code);
                return code;
            }
            if ((code = reader.ReadU8(ref seen)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpOutcome.seen', "+code);
                return code;
            }
            if ((code = reader.ReadU8(ref is_attack)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpOutcome.is_attack', "+code);
                return code;
            }
            if ((code = reader.ReadU32(ref timestamp)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpOutcome.timestamp', "+code);
                return code;
            }
            return code;
        }
        /// <summary>
        /// Получить кол-во полей в записи.
        /// </summary>
        public int getFieldsCount() { return 8; }
    }
}
