namespace game {
    /// <summary> Структура данных игрока в PVP-Арене(оффлайн список топа и состояние игрока) </summary>
    public struct DataPvpArenaState : IMetaStruct {
        /// <summary>
        /// id игрока
        /// </summary>
        public uint player_id;
        /// <summary>
        /// Текущий рейтинг игрока в лиге.
        /// </summary>
        public uint pvp_rating;
        /// <summary>
        /// Кол-во оставшихся попыток атаки.
        /// </summary>
        public uint attack_attempts_left;
        /// <summary>
        /// Позиция игрока в топ-листе.
        /// </summary>
        public uint position_in_top;
        /// <summary>
        /// Текущая лига.
        /// </summary>
        public int league;
        /// <summary>
        /// Время (в секундах) начала доступности одной атаки (когда делает атаку, через заданное время вернется одна попытка атаки).
        /// </summary>
        public uint attack_attempt_stamp;
        /// <summary>
        /// Лучший рейтинг текуший.
        /// </summary>
        public uint best_pvp_rating;
        /// <summary>
        /// Лучшая лига.
        /// </summary>
        public int best_league;
        /// <summary>
        /// Must stay equal to the value CLASS_ID returns, since both identify the same record type.
        /// </summary>
        public static uint STATIC_CLASS_ID = 181597985;
        /// <summary>
        /// Хэш названия класса.
        /// </summary>
        public uint CLASS_ID() { return 181597985; }
        /// <summary>
        /// Название класса.
        /// </summary>
        public string CLASS_NAME() { return "DataPvpArenaState"; }
        /// <summary>
        /// Сбросить данные структуры.
        /// </summary>
        public void reset() {
            // Every field goes back to its zero value, which is also the value a field keeps when
            // readFields stops early.
            player_id = 0U;
            pvp_rating = 0U;
            attack_attempts_left = 0U;
            position_in_top = 0U;
            league = 0;
            attack_attempt_stamp = 0U;
            best_pvp_rating = 0U;
            best_league = 0;
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copy(IMetaStruct other) {
            // The cast throws if other is a different record type or null; there is no conversion
            // between record types.
            copyFrom((DataPvpArenaState)other);
        }
        /// <summary>
        /// Скопировать данные структуры из другой структуры.
        /// </summary>
        /// <param name="other">
        /// Источник данных.
        /// </param>
        public void copyFrom(DataPvpArenaState other) {
            // All fields are overwritten next, so nothing from before the copy survives.
            reset();
            this.player_id = other.player_id;
            this.pvp_rating = other.pvp_rating;
            this.attack_attempts_left = other.attack_attempts_left;
            this.position_in_top = other.position_in_top;
            this.league = other.league;
            this.attack_attempt_stamp = other.attack_attempt_stamp;
            this.best_pvp_rating = other.best_pvp_rating;
            this.best_league = other.best_league;
        }
        /// <summary>
        /// Клонировать данные структуры.
        /// </summary>
        public IMetaStruct clone() {
            // This is a struct, so the copy is built in a local value and boxed on return.
            // Changing the clone never changes this instance.
            DataPvpArenaState other = default(DataPvpArenaState);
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
            // The array header announces getFieldsCount() entries, so the header and writeFields
            // must list the same number of fields.
            game.MetaIoError code = writer.BeginArray(getFieldsCount());
            if (code != game.MetaIoError.None) {
                return code;
            }
            // A failure after BeginArray returns right away with no EndArray, so the writer is
            // left holding an open array.
            code = writeFields(writer);
            if (code != game.MetaIoError.None) {
                return code;
            }
            // The result is None only if header, fields and closing marker were all written.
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
            // The field order here is the wire layout and must match readFields exactly.
            // Reordering or retyping one side breaks every stream written by the other.
            if ((code = writer.WriteU32(player_id)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(pvp_rating)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(attack_attempts_left)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(position_in_top)) != game.MetaIoError.None) {
                return code;
            }
            // league and best_league are signed (I32) while the other fields are unsigned (U32).
            // The reader must use the same widths.
            if ((code = writer.WriteI32(league)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(attack_attempt_stamp)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteU32(best_pvp_rating)) != game.MetaIoError.None) {
                return code;
            }
            if ((code = writer.WriteI32(best_league)) != game.MetaIoError.None) {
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
                // A missing record is reported as InvalidField rather than NotFound. This keeps
                // callers from treating a whole absent record like one optional field.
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
            // Resetting first means a read that stops early leaves zeros in the fields it did not
            // reach, not stale values.
            reset();
            if ((code = reader.ReadU32(ref player_id)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpArenaState.player_id', "+code);
                return code;
            }
            if ((code = reader.ReadU32(ref pvp_rating)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpArenaState.pvp_rating', "+code);
                return code;
            }
            if ((code = reader.ReadU32(ref attack_attempts_left)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpArenaState.attack_attempts_left', "+code);
                return code;
            }
            if ((code = reader.ReadU32(ref position_in_top)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpArenaState.position_in_top', "+code);
                return code;
            }
            if ((code = reader.ReadI32(ref league)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpArenaState.league', "+code);
                return code;
            }
            if ((code = reader.ReadU32(ref attack_attempt_stamp)) != MetaIoError.None) {
                MetaHelper.LogError("Failed read 'DataPvpArenaState.attack_attempt_stamp', "+code);
                return code;
            }
            // The last two fields are optional. If best_pvp_rating is missing, the read succeeds
            // and best_pvp_rating and best_league both stay 0.
            if ((code = reader.ReadU32(ref best_pvp_rating)) != MetaIoError.None) {
                if (code == game.MetaIoError.NotFound) {
                    MetaHelper.LogWarn("Missing optional field'DataPvpArenaState.best_pvp_rating'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPvpArenaState.best_pvp_rating', "+code);
                return code;
            }
            // Only this field can be missing on its own. It then stays 0 and the read still
            // returns None.
            if ((code = reader.ReadI32(ref best_league)) != MetaIoError.None) {
                if (code == game.MetaIoError.NotFound) {
                    MetaHelper.LogWarn("Missing optional field'DataPvpArenaState.best_league'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPvpArenaState.best_league', "+code);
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
