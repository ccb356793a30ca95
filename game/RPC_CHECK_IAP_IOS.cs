namespace game
{
    /// <summary>
    /// The call with code 103: the request RPC_REQ_CHECK_IAP_IOS and its response RPC_RSP_CHECK_IAP_IOS. It is
    /// pending until setError gives it an error, done after; isOk on that error tells success.
    /// </summary>
    public class RPC_CHECK_IAP_IOS : IRpc
    {
        /// <summary>
        /// The response's error codes: OK when the store's receipt checked out.
        /// </summary>
        public static class Error { public const int OK = 0; }
        public IRpcError error;
        public RPC_REQ_CHECK_IAP_IOS req = new RPC_REQ_CHECK_IAP_IOS();
        public RPC_RSP_CHECK_IAP_IOS rsp = new RPC_RSP_CHECK_IAP_IOS();

        public string CLASS_NAME() { return "RPC_CHECK_IAP_IOS"; }
        public int getCode() { return 103; }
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
