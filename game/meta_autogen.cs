
/*
 * Declares contracts for structures that serialize through the typed reader and writer streams,
 * and for remote calls that pair a request structure with a response structure and track an error
 * and completion state.
 */
namespace game
{
	public interface IMetaStruct {
        string CLASS_NAME();
        uint CLASS_ID();

        MetaIoError write(IDataWriter writer);
        MetaIoError read(IDataReader reader);

        MetaIoError writeFields(IDataWriter writer);
        MetaIoError readFields(IDataReader reader);

        int getFieldsCount();
        void reset();
        void copy(IMetaStruct other);
        IMetaStruct clone();
	}
	
    public interface IRpc {
        string CLASS_NAME();
        int getCode();

        IMetaStruct getRequest();
        IMetaStruct getResponse();

        IRpcError getError();
        void setError(IRpcError err);
        
        bool isDone();
        bool isSuccess();
        bool isFailed();

        void reset();
    }
}
