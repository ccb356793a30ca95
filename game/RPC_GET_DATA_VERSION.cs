namespace game
{
    /// <summary>
    /// The call with code 120: the request RPC_REQ_GET_DATA_VERSION and its response RPC_RSP_GET_DATA_VERSION. It is
    /// pending until setError gives it an error, done after; isOk on that error tells success.
    /// </summary>
    public class RPC_GET_DATA_VERSION : IRpc
    {
        public IRpcError error;
        public RPC_REQ_GET_DATA_VERSION req = new RPC_REQ_GET_DATA_VERSION();
        public RPC_RSP_GET_DATA_VERSION rsp = new RPC_RSP_GET_DATA_VERSION();

        public string CLASS_NAME() { return "RPC_GET_DATA_VERSION"; }
        public int getCode() { return 120; }
        public void setError(IRpcError error) { this.error = error; }
        public IRpcError getError() { return this.error; }
        public IMetaStruct getRequest() { return this.req; }
        public IMetaStruct getResponse() { return this.rsp; }
        public bool isDone() { return this.error != null; }
        public bool isSuccess() { return this.error == null || this.error.isOk(); }
        public bool isFailed() { return this.isDone() && !this.isSuccess(); }

        public void reset()
        {
            this.error = null;
            this.req.reset();
            this.rsp.reset();
        }
    }
}
