/*
 * Base for appearance-search requests: every subclass is routed to the ExternalAnalytics service
 * and names its own method.
 */
namespace GuiClr.Rpc.ProtoBufHelpers
{
    public abstract class AppearanceSearchSvcReq : IProtoBufRpcRequest
    {
        public string ServiceName => "ExternalAnalytics";

        public abstract string MethodName { get; }

        protected AppearanceSearchSvcReq()
        {
        }
    }
}
