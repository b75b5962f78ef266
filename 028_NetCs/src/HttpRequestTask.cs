/*
 * Turns one callback-based NetClr request into a Task<HttpResponseMessage>. MakeRequest sends the
 * request with SetResult as its completion callback. SetResult then builds the response message,
 * completes the task and disposes the client, so each instance serves a single request.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using NetClr;

namespace NetCs
{
    public class HttpRequestTask
    {
        public HttpRequestTask()
        {
            m_taskSource = new TaskCompletionSource<HttpResponseMessage>();
        }

        public Task<HttpResponseMessage> Task => m_taskSource.Task;

        public void SetResult(Error err, HttpResponse response)
        {
            var responseMessage = new
                HttpResponseMessage((HttpStatusCode)response.GetStatusCode())
                {
                    Content = new ByteArrayContent(response.GetBuffer())
                };

            // The error code overrides the status only when the status is not already 2xx. For
            // example, a timeout error with status 0 becomes 408 and any other error becomes 500,
            // while a 200 keeps its status whatever the error code says.
            if (!responseMessage.IsSuccessStatusCode && err != Error.EV_SUCCESS)
            {
                // Special handling for error codes
                switch (err)
                {
                    case Error.EV_RPC_TIMEOUT:
                    case Error.EV_TIMEOUT:
                        responseMessage.StatusCode = HttpStatusCode.RequestTimeout;
                        break;
                    default:
                        responseMessage.StatusCode = HttpStatusCode.InternalServerError;
                        break;
                }
            }

            // TrySetResult ignores a repeated callback instead of throwing.
            m_taskSource.TrySetResult(responseMessage);
            (m_client as IDisposable)?.Dispose();
        }

        public void MakeRequest(IHttpClient client, HttpRequest request)
        {
            m_client = client;
            m_client.SendRequest(request, SetResult);
        }

        private IHttpClient m_client;
        private readonly TaskCompletionSource<HttpResponseMessage> m_taskSource;
    }
}
