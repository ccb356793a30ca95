namespace game
{
    /// <summary>
    /// The call with code 110: the request RPC_REQ_REGISTER_PUSH_TOKEN and its response RPC_RSP_REGISTER_PUSH_TOKEN. It is
    /// pending until setError gives it an error, done after; isOk on that error tells success.
    /// </summary>
    public class RPC_REGISTER_PUSH_TOKEN : IRpc
    {
        public IRpcError error;
        public RPC_REQ_REGISTER_PUSH_TOKEN req = new RPC_REQ_REGISTER_PUSH_TOKEN();
        public RPC_RSP_REGISTER_PUSH_TOKEN rsp = new RPC_RSP_REGISTER_PUSH_TOKEN();

        public string CLASS_NAME() { return "RPC_REGISTER_PUSH_TOKEN"; }
        public int getCode() { return 110; }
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
