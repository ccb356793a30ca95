namespace game
{
    /// <summary>
    /// The call with code 102: the request RPC_REQ_LOG_MONEY_BILLING and its response RPC_RSP_LOG_MONEY_BILLING. It is
    /// pending until setError gives it an error, done after; isOk on that error tells success.
    /// </summary>
    public class RPC_LOG_MONEY_BILLING : IRpc
    {
        public IRpcError error;
        public RPC_REQ_LOG_MONEY_BILLING req = new RPC_REQ_LOG_MONEY_BILLING();
        public RPC_RSP_LOG_MONEY_BILLING rsp = new RPC_RSP_LOG_MONEY_BILLING();

        public string CLASS_NAME() { return "RPC_LOG_MONEY_BILLING"; }
        public int getCode() { return 102; }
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
