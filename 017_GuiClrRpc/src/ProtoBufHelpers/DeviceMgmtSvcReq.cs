/*
 * Base for device-management requests: it routes each subclass to the DeviceMgmt service while the
 * subclass supplies the method name.
 */
namespace GuiClr.Rpc.ProtoBufHelpers
{
    public abstract class DeviceMgmtSvcReq : IProtoBufRpcRequest
    {
        public string ServiceName => "DeviceMgmt";

        public abstract string MethodName { get; }

        protected DeviceMgmtSvcReq()
        {
        }
    }
}
