/*
 * Operations a caller uses against one server: plain and conditional GETs, a POST, and an RPC POST
 * that also names the client, target server and user agent. Each operation returns the response as
 * a task.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace NetCs
{
    public interface ISrpHttpClient
    {
        Task<HttpResponseMessage> GetAsync(string requestPath);
        Task<HttpResponseMessage> GetIfMatchAsync(string requestPath,
                                                  string ifMatchPayload);
        Task<HttpResponseMessage> PostAsync(string requestPath,
                                            HttpContent content);
        Task<HttpResponseMessage> RpcPostAsync(string clientId,
                                               string targetServerId,
                                               string userAgent,
                                               string requestPath,
                                               HttpContent content);
    }
}
