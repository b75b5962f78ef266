/*
 * Base for FocusAttention requests: it fixes the service name to FocusAttention and leaves each
 * subclass to supply its method name.
 */
namespace GuiClr.Rpc.FocusAttention
{
    public abstract class FocusAttentionSvcReq : IProtoBufRpcRequest
    {
        public string ServiceName => "FocusAttention";

        public abstract string MethodName { get; }

        protected FocusAttentionSvcReq()
        {
        }
    }
}
