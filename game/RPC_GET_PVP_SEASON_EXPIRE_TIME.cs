namespace game
{
    /// <summary>
    /// The call with code 153: the request RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME and its response RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME. It is
    /// pending until setError gives it an error, done after; isOk on that error tells success.
    /// </summary>
    public class RPC_GET_PVP_SEASON_EXPIRE_TIME : IRpc
    {
        public IRpcError error;
        public RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME req = new RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME();
        public RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME rsp = new RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME();

        public string CLASS_NAME() { return "RPC_GET_PVP_SEASON_EXPIRE_TIME"; }
        public int getCode() { return 153; }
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
