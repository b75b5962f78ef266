/*
 * Contract for sending any named request to either a cluster or a device, with a settable request
 * timeout, returning the raw HTTP response.
 */
using System.Threading.Tasks;
using System.Net.Http;
using GuiClr.App;

namespace GuiClr.Rpc
{
    public interface IRpcClient
    {
        float RequestTimeout_s { get; set; }

        Task<HttpResponseMessage> SendMessage<TReq>(ClusterGid clusterGid, TReq request)
            where TReq : IProtoBufRpcRequest;

        Task<HttpResponseMessage> SendMessage<TReq>(DeviceGid deviceGid, TReq request)
            where TReq : IProtoBufRpcRequest;
    }
}
