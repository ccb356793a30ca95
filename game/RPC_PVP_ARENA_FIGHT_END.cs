namespace game
{
    /// <summary>
    /// The call with code 152: the request RPC_REQ_PVP_ARENA_FIGHT_END and its response RPC_RSP_PVP_ARENA_FIGHT_END. It is
    /// pending until setError gives it an error, done after; isOk on that error tells success.
    /// </summary>
    public class RPC_PVP_ARENA_FIGHT_END : IRpc
    {
        public IRpcError error;
        public RPC_REQ_PVP_ARENA_FIGHT_END req = new RPC_REQ_PVP_ARENA_FIGHT_END();
        public RPC_RSP_PVP_ARENA_FIGHT_END rsp = new RPC_RSP_PVP_ARENA_FIGHT_END();

        public string CLASS_NAME() { return "RPC_PVP_ARENA_FIGHT_END"; }
        public int getCode() { return 152; }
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
