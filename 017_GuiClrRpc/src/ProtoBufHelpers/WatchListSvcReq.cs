/*
 * Base for watch-list requests: it routes each subclass to the Watchlist service by a fixed name.
 */
namespace GuiClr.Rpc.ProtoBufHelpers
{
    public abstract class WatchListSvcReq : IProtoBufRpcRequest
    {
        public string ServiceName => "Watchlist";

        public abstract string MethodName { get; }

        protected WatchListSvcReq()
        {
        }
    }
}
