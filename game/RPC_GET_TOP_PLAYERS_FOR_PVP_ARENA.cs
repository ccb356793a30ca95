namespace game
{
    /// <summary>
    /// The call with code 140: the request RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA and its response RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA. It is
    /// pending until setError gives it an error, done after; isOk on that error tells success.
    /// </summary>
    public class RPC_GET_TOP_PLAYERS_FOR_PVP_ARENA : IRpc
    {
        public IRpcError error;
        public RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA req = new RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA();
        public RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA rsp = new RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA();

        public string CLASS_NAME() { return "RPC_GET_TOP_PLAYERS_FOR_PVP_ARENA"; }
        public int getCode() { return 140; }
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
