namespace game {
    /// <summary> Возможные исходы боя </summary>
    public struct DataPvpPossibleOutcomes : IMetaStruct {
        /// <summary>
        /// Id игрока
        /// </summary>
        public uint opponent_id;
        /// <summary>
        /// Ид исхода боя для победы
        /// </summary>
        public int win_outcome;
        /// <summary>
        /// Ид исхода боя для поражения
        /// </summary>
        public int lose_outcome;
        /// <summary>
        /// Порядок в топе
        /// </summary>
        public uint opponent_order;
        /// <summary>
        /// Рейтинг
        /// </summary>
        public uint opponent_rating;
        /// <summary>
        /// Лига
        /// </summary>
        public int opponent_league;
        /// <summary>
        /// Must stay equal to the value CLASS_ID returns.
        /// </summary>
        public static uint STATIC_CLASS_ID = 46215652;
        /// <summary>
        /// Хэш названия класса.
        /// </summary>
        public uint CLASS_ID() { return 46215652; }
        /// <summary>
        /// Название класса.
        /// </summary>
        public string CLASS_NAME() { return "DataPvpPossibleOutcomes"; }
        /// <summary>
        /// Сбросить данные структуры.
        /// </summary>
        public void reset() {
            // Reset values are also what a failed readFields leaves in the fields it did not
            // reach.
            opponent_id = 0U;
            win_outcome = 0;
            lose_outcome = 0;
            opponent_order = 0U;
            opponent_rating = 0U;
            opponent_league = 0;
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copy(IMetaStruct other) {
            // Throws if other is null or not a DataPvpPossibleOutcomes.
            copyFrom((DataPvpPossibleOutcomes)other);
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copyFrom(DataPvpPossibleOutcomes other) {
            reset();
            this.opponent_id = other.opponent_id;
            this.win_outcome = other.win_outcome;
            this.lose_outcome = other.lose_outcome;
            this.opponent_order = other.opponent_order;
            this.opponent_rating = other.opponent_rating;
            this.opponent_league = other.opponent_league;
        }
        /// <summary>
        /// Клонировать данные структуры.
        /// </summary>
        public IMetaStruct clone() {
            // Built as a local struct and boxed, so the clone shares nothing with this instance.
            DataPvpPossibleOutcomes other = default(DataPvpPossibleOutcomes);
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
            // The announced count of 6 must match the number of fields writeFields emits.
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
            // The order opponent_id, win_outcome, lose_outcome, opponent_order, opponent_rating,
            // opponent_league is the wire layout and must match readFields.
            if ((code = writer.WriteU32(opponent_id)) != game.MetaIoError.None) {
                return code;
            }
            // The outcome ids are signed (I32) while order and rating are unsigned (U32). Both
            // sides must keep these widths.
            if ((code = writer.WriteI32(win_outcome)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteI32(lose_outcome)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(opponent_order)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(opponent_rating)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteI32(opponent_league)) != game.MetaIoError.None) {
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
        public game.MetaIoError readFields(IDataReader reader) {
            game.MetaIoError code = game.MetaIoError.None;
            // Every field is required. Any failure returns the error code, and the fields after it
            // stay at their reset zeros.
            reset();
            if ((code = reader.ReadU32(ref opponent_id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpPossibleOutcomes.opponent_id', "+code);
                return code;
            }
            if ((code = reader.ReadI32(ref win_outcome)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpPossibleOutcomes.win_outcome', "+code);
                return code;
            }
            if ((code = reader.ReadI32(ref lose_outcome)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpPossibleOutcomes.lose_outcome', "+code);
                return code;
            }
            if ((code = reader.ReadU32(ref opponent_order)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpPossibleOutcomes.opponent_order', "+code);
                return code;
            }
            if ((code = reader.ReadU32(ref opponent_rating)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpPossibleOutcomes.opponent_rating', "+code);
                return code;
            }
            if ((code = reader.ReadI32(ref opponent_league)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpPossibleOutcomes.opponent_league', "+code);
                return code;
            }
            return code;
        }
        /// <summary>
        /// Получить кол-во полей в записи.
        /// </summary>
        public int getFieldsCount() { return 6; }
    }
}
