/*
 * Carries a text with style, obj and root strings, an offset, and a list of localized-text
 * entries, with copy, clone and array serialization. The i18n_text property picks the displayed
 * text: a non-empty _i18n_text goes through MetaHelper.L_T, and otherwise the __i18n_text list
 * goes through MetaHelper.L_FromList. writeFields emits the six scalar fields after the base
 * fields, then the list as a nested array. readFields resets and reads everything back in that
 * order. The list stays one List instance, which reset clears and copyFrom and readFields refill.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

namespace game
{
    public class Script_ShowFText : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 15105923;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with.
        /// </summary>
        public uint CLASS_ID() { return 15105923; }
        public string CLASS_NAME() { return "Script_ShowFText"; }
        public string text = string.Empty;
        public string _i18n_text = string.Empty;
        /// <summary>
        /// The setter only stores the raw string in _i18n_text. The getter never returns that raw
        /// string directly, only what L_T or L_FromList produces, and it uses the list only when
        /// _i18n_text is empty.
        /// </summary>
        public string i18n_text { get { return _i18n_text.Length != 0 ? MetaHelper.L_T(_i18n_text) :  MetaHelper.L_FromList(__i18n_text); } set { _i18n_text = value; } }
        public EnumFTextStyle style;
        public string obj = string.Empty;
        public string root = string.Empty;
        public ObscuredFloat offset = (ObscuredFloat)0f;
        /// <summary>
        /// Serialized as a nested array after offset. It is separate from the _i18n_text string
        /// field, and i18n_text reads it only when _i18n_text is empty.
        /// </summary>
        public List<string> __i18n_text = new List<string>();

        public Script_ShowFText()
        {
        }

        public void reset()
        {
            base.reset();
            text = string.Empty;
            _i18n_text = string.Empty;
            // reset sets style to INFO. The field initializer leaves style at the enum's default
            // value, and the constructor doesn't call reset.
            style = EnumFTextStyle.INFO;
            obj = string.Empty;
            root = string.Empty;
            offset = (ObscuredFloat)0f;
            // The list is recreated only if it is null and is otherwise cleared, so the same
            // instance is reused across resets.
            if (__i18n_text == null) __i18n_text = new List<string>();
            __i18n_text.Clear();
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_ShowFText)other);
        }

        public void copyFrom(Script_ShowFText other)
        {
            reset();
            base.copyFrom(other);
            text = other.text;
            _i18n_text = other._i18n_text;
            style = other.style;
            obj = other.obj;
            root = other.root;
            offset = other.offset;
            // reset has just emptied this list, so the loop appends other's strings into it one by
            // one. If other's list is null, this list stays empty; the two instances never share a
            // list reference.
            for (var i = 0; other.__i18n_text != null && i < other.__i18n_text.Count; ++i)
                __i18n_text.Add(other.__i18n_text[i]);
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_ShowFText();
            dest.copy(this);
            return dest;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var err = MetaIoError.eOK;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.eOK) return err;
            if ((err = writeFields(writer)) != MetaIoError.eOK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var err = MetaIoError.eOK;

            if ((err = base.writeFields(writer)) != MetaIoError.eOK) return err;

            if ((err = writer.WriteString(text)) != MetaIoError.eOK) return err;
            if ((err = writer.WriteString(_i18n_text)) != MetaIoError.eOK) return err;
            // style is written as its underlying int value.
            if ((err = writer.WriteI32((int)style)) != MetaIoError.eOK) return err;
            if ((err = writer.WriteString(obj)) != MetaIoError.eOK) return err;
            if ((err = writer.WriteString(root)) != MetaIoError.eOK) return err;
            if ((err = writer.WriteFloat((float)offset)) != MetaIoError.eOK) return err;
            // A null list is written as a nested array of size 0, so the reader always finds an
            // array at this position.
            if ((err = writer.BeginArray(__i18n_text != null ? __i18n_text.Count : 0)) != MetaIoError.eOK) return err;
            for(var i = 0; __i18n_text != null && i < __i18n_text.Count; ++i)
               if ((err = writer.WriteString(__i18n_text[i])) != MetaIoError.eOK) return err;
            if ((err = writer.EndArray()) != MetaIoError.eOK) return err;

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        { 
            var err = MetaIoError.eOK;
            err = reader.BeginArray();
            if(err != MetaIoError.eOK) return err == MetaIoError.eNoMore ? MetaIoError.eFieldMissed : err;
            if ((err = readFields(reader)) != MetaIoError.eOK) return err;
            if((err = reader.EndArray()) != MetaIoError.eOK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var err = MetaIoError.eOK;
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.eOK) return err;

            if ((err = reader.ReadString(ref text)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ShowFText.text', " + err); return err;
            }
            if ((err = reader.ReadString(ref _i18n_text)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ShowFText._i18n_text', " + err); return err;
            }
            // style is read as an int and cast. The cast does not check that the number names a
            // defined EnumFTextStyle member.
            var styleReadTemp = 0;
            if ((err = reader.ReadI32(ref styleReadTemp)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ShowFText.style', " + err); return err;
            }
            style = (EnumFTextStyle)styleReadTemp;
            if ((err = reader.ReadString(ref obj)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ShowFText.obj', " + err); return err;
            }
            if ((err = reader.ReadString(ref root)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ShowFText.root', " + err); return err;
            }
            var offsetReadTemp = 0f;
            if ((err = reader.ReadFloat(ref offsetReadTemp)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ShowFText.offset', " + err); return err;
            }
            offset = (ObscuredFloat)offsetReadTemp;
            // Each failing step logs the qualified field name and returns immediately. Fields that
            // were not yet read keep their reset values.
            if ((err = reader.BeginArray()) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ShowFText.__i18n_text.BeginArray', " + err); return err;
            }
            // For a size of 3, Capacity is raised to at least 3, then three strings are read and
            // appended to the list that reset emptied, leaving exactly those three. A size of 0 or
            // below changes nothing and skips the loop.
            var __i18n_text_Size = 0;
            if((err = reader.GetArraySize(ref __i18n_text_Size)) != MetaIoError.eOK) return err;
            if(__i18n_text.Capacity < __i18n_text_Size) __i18n_text.Capacity = __i18n_text_Size;
            while(__i18n_text_Size > 0)
            {
                var rdTemp0 = string.Empty;
                // If an element read fails, the method returns with the elements read so far still
                // in the list.
                if ((err = reader.ReadString(ref rdTemp0)) != MetaIoError.eOK)
                {
                    MetaHelper.LogError("Failed read 'Script_ShowFText.__i18n_text.[]', " + err); return err;
                }
                __i18n_text.Add(rdTemp0);
                --__i18n_text_Size;
            }
            if((err = reader.EndArray()) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_ShowFText.__i18n_text.EndArray', " + err); return err;
            }

            return err;
        }

        /// <summary>
        /// Seven own fields: text, _i18n_text, style, obj, root, offset and the __i18n_text list.
        /// </summary>
        public override int getFieldsCount() { return 7; }
    }
}
