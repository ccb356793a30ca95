/*
 * Embeds a ConfHealParams as its health settings and serializes it after the ScriptBase fields, in
 * one array whose own count is 1. health is written and read through ConfHealParams.write and
 * read, so it appears as a nested three-value array inside this one.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_UnitHeal : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Public and assignable, so reset recreates it when it has been set to null.
        /// </summary>
        public ConfHealParams health = new ConfHealParams();

        #region class_factory

        public static uint STATIC_CLASS_ID = 101424565u;

        public uint CLASS_ID() { return 101424565u; }
        public string CLASS_NAME() { return "Script_UnitHeal"; }

        #endregion

        public Script_UnitHeal()
        {
        }

        #region functions

        public void reset()
        {
            base.reset();

            // Because copyFrom and readFields both call reset first, health is non-null when they
            // reach health.copyFrom or health.read.
            if (health == null)
                health = new ConfHealParams();
            health.reset();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_UnitHeal) other);
        }

        public void copyFrom(Script_UnitHeal other)
        {
            reset();
            base.copyFrom(other);

            // Copies the three heal values into this object's own ConfHealParams, so the two
            // scripts do not share one health instance.
            health.copyFrom(other.health);
        }

        public override IMetaStruct clone()
        {
            var result = new Script_UnitHeal();
            result.copy(this);
            return result;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None)
                return error;
            error = writeFields(writer);
            if (error != MetaIoError.None)
                return error;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;

            {
                if ((error = base.writeFields(writer)) != MetaIoError.None)
                    return error;
            }

            {
                // ConfHealParams.write opens its own three-value array, so the health settings
                // take one slot here, matching the 1 from getFieldsCount.
                if ((error = health.write(writer)) != MetaIoError.None)
                    return error;
            }

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;
            error = reader.BeginArray();
            if (error != MetaIoError.None)
                return error == MetaIoError.LastEntry ? MetaIoError.IllegalFormat : error;
            error = readFields(reader);
            if (error != MetaIoError.None)
                return error;
            error = reader.EndArray();
            if (error != MetaIoError.None)
                return error;
            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.None)
                return error;

            // ConfHealParams.readFields logs which of its fields failed, and this message adds
            // that the failure was inside health.
            if ((error = health.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_UnitHeal.health', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount()
        {
            return 1;
        }

        #endregion
    }
}
