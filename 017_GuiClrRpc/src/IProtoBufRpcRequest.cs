/*
 * Names the service and method that a request message targets.
 */
using System.Net.Http;

namespace GuiClr.Rpc
{
    public interface IProtoBufRpcRequest
    {
        string ServiceName { get; }

        string MethodName { get; }
    }
}
