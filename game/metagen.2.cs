using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_SetOfferActive : ScriptBase, IMetaStruct {
        public uint offer_id;
        /// <summary>
        /// Stored and written as one byte, so only values 0 to 255 are carried.
        /// </summary>
        public byte active;
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_SetOfferActive() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 78950240u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID; the two are maintained separately.
            return 78950240u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_SetOfferActive";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
            offer_id = (uint)0;
            active = (byte)0;
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            // The cast throws InvalidCastException if other is a different command type. A null
            // other passes the cast but fails once copyFrom reads its fields.
            this.copyFrom((Script_SetOfferActive)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_SetOfferActive other) {
            // reset() first, then the base copy, then this class's fields. Any field added later
            // without a copy line here ends up at its reset default rather than keeping a stale
            // value.
            reset();
            base.copyFrom(other);
            offer_id = other.offer_id;
            active = other.active;
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            // clone goes through copy on a new instance, so it yields the same values as copyFrom,
            // including resetting first.
            Script_SetOfferActive inst = new Script_SetOfferActive();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // getFieldsCount() is written as the array length before the fields. Here it is 2, for
            // offer_id and active only.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            // EndArray is reached only if every field was written. On any earlier error the array
            // is left open and that error is returned.
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            // Field order in the stream is base fields, then offer_id as a 32-bit unsigned value,
            // then active as a single byte. readFields must read them in exactly this order.
            if ((status = writer.WriteU32(offer_id)) != MetaIoError.OK) { return status; }
            if ((status = writer.WriteU8(active)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // The array header read by BeginArray is what decides whether the stream holds an
                // object of this shape. A VALUE_MISMATCH there is reported as OBJECT_MISMATCH, and
                // every other error passes through unchanged.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            // reset() runs before any field is read, so every field starts from its default. After
            // a failure part-way through, the fields read before it hold stream values and the
            // rest hold defaults.
            reset();
            // read Script_SetOfferActive
            if ((status = base.readFields(reader)) != MetaIoError.OK) { return status; }
            // Each failed field read is logged with its qualified name before the status is
            // returned. The caller only receives the status code, not which field failed.
            if ((status = reader.ReadU32(ref offer_id)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_SetOfferActive.offer_id', " + status);
                return status;
            }
            if ((status = reader.ReadU8(ref active)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_SetOfferActive.active', " + status);
                return status;
            }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // The count covers only offer_id and active; base fields are written but not counted
            // here.
            return 2;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_SetOfferFresh : ScriptBase, IMetaStruct {
        public uint offer_id;
        /// <summary>
        /// One byte on the wire, values 0 to 255.
        /// </summary>
        public byte fresh;
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_SetOfferFresh() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 221131343u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 221131343u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_SetOfferFresh";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
            offer_id = (uint)0;
            fresh = (byte)0;
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            // The cast throws if other is not a Script_SetOfferFresh.
            this.copyFrom((Script_SetOfferFresh)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_SetOfferFresh other) {
            // Because reset runs first, a field missing from the copy list would come out as zero.
            reset();
            base.copyFrom(other);
            offer_id = other.offer_id;
            fresh = other.fresh;
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_SetOfferFresh inst = new Script_SetOfferFresh();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // The array length written here is 2, for offer_id and fresh.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            // offer_id is written as 32-bit unsigned, then fresh as one byte. readFields reads
            // them back in this same order.
            if ((status = writer.WriteU32(offer_id)) != MetaIoError.OK) { return status; }
            if ((status = writer.WriteU8(fresh)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from the array header becomes OBJECT_MISMATCH; other errors are
                // returned as they are.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            // Fields not reached after a read failure stay at their reset values of zero.
            reset();
            // read Script_SetOfferFresh
            if ((status = base.readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.ReadU32(ref offer_id)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_SetOfferFresh.offer_id', " + status);
                return status;
            }
            if ((status = reader.ReadU8(ref fresh)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_SetOfferFresh.fresh', " + status);
                return status;
            }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // The count covers offer_id and fresh only.
            return 2;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_IsOfferActive : ScriptBase, IMetaStruct {
        public uint offer_id;
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_IsOfferActive() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 14549113u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 14549113u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_IsOfferActive";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
            offer_id = (uint)0;
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            // The cast throws if other is not a Script_IsOfferActive.
            this.copyFrom((Script_IsOfferActive)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_IsOfferActive other) {
            reset();
            base.copyFrom(other);
            offer_id = other.offer_id;
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_IsOfferActive inst = new Script_IsOfferActive();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // The array length written here is 1, for offer_id.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            if ((status = writer.WriteU32(offer_id)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            // If the offer_id read fails, offer_id is left at 0 from reset().
            reset();
            // read Script_IsOfferActive
            if ((status = base.readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.ReadU32(ref offer_id)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_IsOfferActive.offer_id', " + status);
                return status;
            }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // Only offer_id is counted.
            return 1;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_ActiveOfferExists : ScriptBase, IMetaStruct {
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_ActiveOfferExists() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 218056960u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 218056960u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_ActiveOfferExists";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            // The cast throws if other is not a Script_ActiveOfferExists.
            this.copyFrom((Script_ActiveOfferExists)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_ActiveOfferExists other) {
            reset();
            base.copyFrom(other);
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_ActiveOfferExists inst = new Script_ActiveOfferExists();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // A header with zero elements is still written and read, so even this field-less
            // command occupies an array in the stream.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            // Only base fields are written; this class adds none.
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            reset();
            // read Script_ActiveOfferExists
            status = base.readFields(reader);
            if (status != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // Zero: this command carries no parameters of its own.
            return 0;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_SaveStampToVar : ScriptBase, IMetaStruct {
        /// <summary>
        /// The nested ConfVarName is written as its own object through write(), not as a plain
        /// value.
        /// </summary>
        public ConfVarName out_var  = new ConfVarName();
        public int offset;
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_SaveStampToVar() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 124620432u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 124620432u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_SaveStampToVar";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
            // The null check rebuilds out_var if it was set to null, so the reset, copy and read
            // calls below never dereference null.
            if (out_var==null) {out_var = new ConfVarName();}
            out_var.reset();
            offset = (int)0;
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            // The cast throws if other is not a Script_SaveStampToVar.
            this.copyFrom((Script_SaveStampToVar)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_SaveStampToVar other) {
            reset();
            base.copyFrom(other);
            // This copies into the existing out_var object instead of sharing other.out_var, so
            // the two instances stay independent, provided ConfVarName.copyFrom copies values.
            out_var.copyFrom(other.out_var);
            offset = other.offset;
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_SaveStampToVar inst = new Script_SaveStampToVar();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // The array length written here is 2, for out_var and offset.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            // out_var is written as a whole nested object, then offset as a signed 32-bit value.
            // This order must match readFields.
            if ((status = out_var.write(writer)) != MetaIoError.OK) { return status; }
            // offset is signed, so negative values survive the round trip.
            if ((status = writer.WriteI32(offset)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            reset();
            // read Script_SaveStampToVar
            if ((status = base.readFields(reader)) != MetaIoError.OK) { return status; }
            // A failed out_var read leaves offset at 0 from reset(), because offset is read
            // afterwards.
            if ((status = out_var.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_SaveStampToVar.out_var', " + status);
                return status;
            }
            if ((status = reader.ReadI32(ref offset)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_SaveStampToVar.offset', " + status);
                return status;
            }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // out_var counts as one field even though it is a nested object.
            return 2;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_UpgradeInventory : ScriptBase, IMetaStruct {
        /// <summary>
        /// The slot count is unsigned, so it is never negative; 0 is the reset value.
        /// </summary>
        public uint slots;
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_UpgradeInventory() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 8069150u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 8069150u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_UpgradeInventory";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
            slots = (uint)0;
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            // The cast throws if other is not a Script_UpgradeInventory.
            this.copyFrom((Script_UpgradeInventory)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_UpgradeInventory other) {
            reset();
            base.copyFrom(other);
            slots = other.slots;
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_UpgradeInventory inst = new Script_UpgradeInventory();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            // slots is written as 32-bit unsigned after the base fields.
            if ((status = writer.WriteU32(slots)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            // On a failed read, slots stays at 0 from reset().
            reset();
            // read Script_UpgradeInventory
            if ((status = base.readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.ReadU32(ref slots)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_UpgradeInventory.slots', " + status);
                return status;
            }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // Only slots is counted.
            return 1;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_StartIdleMode : ScriptBase, IMetaStruct {
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_StartIdleMode() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 225984593u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 225984593u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_StartIdleMode";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            this.copyFrom((Script_StartIdleMode)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_StartIdleMode other) {
            reset();
            base.copyFrom(other);
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_StartIdleMode inst = new Script_StartIdleMode();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // A header with zero elements is still written for this parameterless command.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            reset();
            // read Script_StartIdleMode
            status = base.readFields(reader);
            if (status != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // Zero: no parameters of its own.
            return 0;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_IsSpawnedOnActiveArena : ScriptBase, IMetaStruct {
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_IsSpawnedOnActiveArena() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 6714410u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 6714410u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_IsSpawnedOnActiveArena";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            this.copyFrom((Script_IsSpawnedOnActiveArena)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_IsSpawnedOnActiveArena other) {
            reset();
            base.copyFrom(other);
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_IsSpawnedOnActiveArena inst = new Script_IsSpawnedOnActiveArena();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // A header with zero elements is still written for this parameterless command.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            reset();
            // read Script_IsSpawnedOnActiveArena
            status = base.readFields(reader);
            if (status != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // Zero: no parameters of its own.
            return 0;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_PlayIdleMusic : ScriptBase, IMetaStruct {
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_PlayIdleMusic() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 108279328u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 108279328u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_PlayIdleMusic";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            this.copyFrom((Script_PlayIdleMusic)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_PlayIdleMusic other) {
            reset();
            base.copyFrom(other);
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_PlayIdleMusic inst = new Script_PlayIdleMusic();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // A header with zero elements is still written for this parameterless command.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            reset();
            // read Script_PlayIdleMusic
            status = base.readFields(reader);
            if (status != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // Zero: no parameters of its own.
            return 0;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_WaitEquipmentChanged : ScriptBase, IMetaStruct {
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_WaitEquipmentChanged() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 267175360u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 267175360u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_WaitEquipmentChanged";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            this.copyFrom((Script_WaitEquipmentChanged)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_WaitEquipmentChanged other) {
            reset();
            base.copyFrom(other);
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_WaitEquipmentChanged inst = new Script_WaitEquipmentChanged();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            // A header with zero elements is still written for this parameterless command.
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            reset();
            // read Script_WaitEquipmentChanged
            status = base.readFields(reader);
            if (status != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // Zero: no parameters of its own.
            return 0;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_GetLocationLevel : ScriptBase, IMetaStruct {
        public ConfVarName var  = new ConfVarName();
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_GetLocationLevel() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 226703286u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 226703286u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_GetLocationLevel";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
            // The null check rebuilds var if it was set to null, so the later copy and read calls
            // never dereference null.
            if (var==null) {var = new ConfVarName();}
            var.reset();
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            this.copyFrom((Script_GetLocationLevel)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_GetLocationLevel other) {
            reset();
            base.copyFrom(other);
            // This copies into this instance's own var rather than taking other's reference.
            var.copyFrom(other.var);
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_GetLocationLevel inst = new Script_GetLocationLevel();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            // var is written as a nested object after the base fields.
            if ((status = var.write(writer)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            reset();
            // read Script_GetLocationLevel
            status = base.readFields(reader);
            if (status != MetaIoError.OK) { return status; }
            // A failed var read is logged with its field name before the status is returned.
            status = var.read(reader);
            if (status != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_GetLocationLevel.var', " + status);
                return status;
            }
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // Only var is counted.
            return 1;
        }
    }
    /// <summary>
    /// Сериализуемый класс команды игрового сценария
    /// </summary>
    public class Script_GetProjectilesAvoidPos : ScriptBase, IMetaStruct {
        public ConfVarName var  = new ConfVarName();
        /// <summary>
        /// Both steps default to non-zero values, unlike the zeroed fields of the other commands,
        /// so a default instance is not all zeros.
        /// </summary>
        public ObscuredFloat min_step = 0.5f;
        public ObscuredFloat max_step = 3.0f;
        /// <summary>
        /// Конструктор класса без параметров
        /// </summary>
        public Script_GetProjectilesAvoidPos() {
        }
        /// <summary>
        ///  Идентификатор класса
        /// </summary>
        public static uint STATIC_CLASS_ID = 138353662u;
        /// <summary>
        /// Метод получения идентификатора класса
        /// </summary>
        public uint CLASS_ID() {
            // This literal must stay equal to STATIC_CLASS_ID.
            return 138353662u;
        }
        /// <summary>
        /// Имя класса
        /// </summary>
        public string CLASS_NAME() {
            return "Script_GetProjectilesAvoidPos";
        }
        /// <summary>
        /// Обнуление экземляра класса
        /// </summary>
        public void reset() {
            base.reset();
            // The null check lets reset() recover if var was assigned null from outside. Without
            // it, var.reset() here and var.read() in readFields would throw.
            if (var==null) {var = new ConfVarName();}
            var.reset();
            // reset() restores the same 0.5 and 3.0 as the field initialisers. A reset or freshly
            // read instance therefore matches a newly constructed one, and those two places must
            // be kept in step.
            min_step = 0.5f;
            max_step = 3.0f;
        }
        /// <summary>
        /// Копирование другого экземпляра класса
        /// </summary>
        public override void copy(IMetaStruct other) {
            // The cast throws if other is not a Script_GetProjectilesAvoidPos.
            this.copyFrom((Script_GetProjectilesAvoidPos)other);
        }
        /// <summary>
        /// Копирование параметров класса
        /// </summary>
        public void copyFrom(Script_GetProjectilesAvoidPos other) {
            reset();
            base.copyFrom(other);
            // This copies into the existing var, so the copy shares no ConfVarName object with
            // other.
            var.copyFrom(other.var);
            min_step = other.min_step;
            max_step = other.max_step;
        }
        /// <summary>
        /// Клонирование экземпляра класса
        /// </summary>
        public override IMetaStruct clone() {
            Script_GetProjectilesAvoidPos inst = new Script_GetProjectilesAvoidPos();
            inst.copy(this);
            return inst;
        }
        /// <summary>
        /// Вывод класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError write(IDataWriter writer) {
            MetaIoError status = writer.BeginArray(getFieldsCount());
            if (status != MetaIoError.OK) { return status; }
            status = writeFields(writer);
            if (status != MetaIoError.OK) { return status; }
            return writer.EndArray();
        }
        /// <summary>
        /// Метод вывода параметров класса в формат бинарного потока
        /// </summary>
        /// <param name="writer">Интерфейс записи в бинарный поток</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError writeFields(IDataWriter writer) {
            MetaIoError status = MetaIoError.OK;
            if ((status = base.writeFields(writer)) != MetaIoError.OK) { return status; }
            if ((status = var.write(writer)) != MetaIoError.OK) { return status; }
            // The obscured values are cast to plain float for the stream. The written bytes hold
            // the real numbers, e.g. 0.5 and 3.0 for an instance fresh from reset().
            if ((status = writer.WriteFloat((float)min_step)) != MetaIoError.OK) { return status; }
            if ((status = writer.WriteFloat((float)max_step)) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError read(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            status = reader.BeginArray();
            if (status != MetaIoError.OK) {
                // VALUE_MISMATCH from BeginArray is reported as OBJECT_MISMATCH.
                return (status == MetaIoError.VALUE_MISMATCH) ? MetaIoError.OBJECT_MISMATCH : status;
            }
            if ((status = readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = reader.EndArray()) != MetaIoError.OK) { return status; }
            return status;
        }
        /// <summary>
        /// Метод чтения параметров класса из бинарного потока
        /// </summary>
        /// <param name="reader">Интерфейс чтения из бинарного потока</param>
        /// <returns>Код ошибки</returns>
        public override MetaIoError readFields(IDataReader reader) {
            MetaIoError status = MetaIoError.OK;
            reset();
            // read Script_GetProjectilesAvoidPos
            if ((status = base.readFields(reader)) != MetaIoError.OK) { return status; }
            if ((status = var.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_GetProjectilesAvoidPos.var', " + status);
                return status;
            }
            // The stream carries a plain float, so the value is read into a local first and
            // converted to ObscuredFloat afterwards. The obscured field itself cannot be passed by
            // ref to ReadFloat.
            var values_min_step = 0.0f;
            // If this read fails, min_step keeps the 0.5 that reset() gave it, and max_step stays
            // at 3.0, because the method returns before either assignment.
            if ((status = reader.ReadFloat(ref values_min_step)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_GetProjectilesAvoidPos.min_step', " + status);
                return status;
            }
            min_step = (ObscuredFloat)values_min_step;
            var values_max_step = 0.0f;
            if ((status = reader.ReadFloat(ref values_max_step)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_GetProjectilesAvoidPos.max_step', " + status);
                return status;
            }
            max_step = (ObscuredFloat)values_max_step;
            return status;
        }
        /// <summary>
        /// Получение количества параметров класса
        /// </summary>
        /// <returns>Количество параметров класса</returns>
        public override int getFieldsCount() {
            // The three fields are var, min_step and max_step. Fields written by base.writeFields
            // are not included in this count.
            return 3;
        }
    }
}
