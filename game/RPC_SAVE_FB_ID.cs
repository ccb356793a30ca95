/*
 * Tracks one remote call with code 53. It holds a request record, a response record and a status
 * kept in error, where NONE means no result yet, SUCCESS means a good result and any other value
 * means a failure.
 */
namespace game
{
    public class RPC_SAVE_FB_ID : IRpc
    {
        /// <summary>
        /// Starts at NONE; isDone, isSuccess and isFailed are all derived from this one value.
        /// </summary>
        public EnumDataIoError error = EnumDataIoError.NONE;
        public RPC_REQ_SAVE_FB_ID req = new RPC_REQ_SAVE_FB_ID();
        public RPC_RSP_SAVE_FB_ID rsp = new RPC_RSP_SAVE_FB_ID();
        public string CLASS_NAME()
        {
            return "RPC_SAVE_FB_ID";
        }
        public int getCode()
        {
            return 53;
        }
        public void setError(EnumDataIoError error)
        {
            this.error = error;
        }
        public EnumDataIoError getError()
        {
            return this.error;
        }
        public IMetaStruct getRequest()
        {
            return this.req;
        }
        public IMetaStruct getResponse()
        {
            return this.rsp;
        }
        public bool isDone()
        {
            return !(this.error == EnumDataIoError.NONE);
        }
        public bool isSuccess()
        {
            return this.error == EnumDataIoError.SUCCESS;
        }
        public bool isFailed()
        {
            return this.isDone() && !this.isSuccess();
        }
        /// <summary>
        /// Returns the call to the pending NONE state and resets both records in place, keeping the
        /// same req and rsp objects.
        /// </summary>
        public void reset()
        {
            this.error = EnumDataIoError.NONE;
            this.req.reset();
            this.rsp.reset();
        }
    }
}
