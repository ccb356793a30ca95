namespace game
{
    /// <summary>
    /// The call with code 154: the request RPC_REQ_PVP_ARENA_BUY_ATTEMPT and its response RPC_RSP_PVP_ARENA_BUY_ATTEMPT. It is
    /// pending until setError gives it an error, done after; isOk on that error tells success.
    /// </summary>
    public class RPC_PVP_ARENA_BUY_ATTEMPT : IRpc
    {
        public IRpcError error;
        public RPC_REQ_PVP_ARENA_BUY_ATTEMPT req = new RPC_REQ_PVP_ARENA_BUY_ATTEMPT();
        public RPC_RSP_PVP_ARENA_BUY_ATTEMPT rsp = new RPC_RSP_PVP_ARENA_BUY_ATTEMPT();

        public string CLASS_NAME() { return "RPC_PVP_ARENA_BUY_ATTEMPT"; }
        public int getCode() { return 154; }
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
