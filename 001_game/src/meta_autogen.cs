using msgpack.code;

namespace game
{
	/// <summary>
	/// Contract for a message encodable whole or field by field.
	/// </summary>
	public interface IMetaStruct {
        string CLASS_NAME();
        uint CLASS_ID();

        EnumDataIoError write(IDataWriter writer);
        EnumDataIoError read(IDataReader reader);

        /// <summary>
        /// Field-level calls let a caller handle framing separately from the fields.
        /// </summary>
        EnumDataIoError writeFields(IDataWriter writer);
        EnumDataIoError readFields(IDataReader reader);

        int getFieldsCount();
        void reset();
	}
	
    /// <summary>
    /// Pairs a request message with its response plus completion and error state.
    /// </summary>
    public interface IRpc {
        string CLASS_NAME();
        int getCode();

        IMetaStruct getRequest();
        IMetaStruct getResponse();

        game.EnumDataIoError getError();
        void setError(game.EnumDataIoError err);
        
        bool isDone();
        bool isFailed();

        void reset();
    }
}
