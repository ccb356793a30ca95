/*
 * Holds either a serialization error or an RPC error. The field not passed to the constructor
 * keeps its default value, and isOk requires both fields to report no error.
 */
namespace game
{
    public class RpcError : IRpcError
    {
        private MetaIoError merr;
        private EnumRpcError rerr;

        public RpcError(MetaIoError merr)
        {
            this.merr = merr;
        }

        public RpcError(EnumRpcError rerr)
        {
            this.rerr = rerr;
        }

        public bool isOk()
        {
            return merr == MetaIoError.NO_ERROR && rerr == EnumRpcError.SUCCESS;
        }
    }
}
