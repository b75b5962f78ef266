using System.Net;
using NetClr;
using NetCs;
using Xunit;

namespace Tests.Wire
{
    public class HttpRequestTaskTests
    {
        private sealed class Answering : IHttpClient
        {
            private readonly Error m_error;
            private readonly HttpResponse m_response;
            public Answering(Error error, HttpResponse response) { m_error = error; m_response = response; }
            public void SendRequest(HttpRequest request, HttpResponseHandler handler) => handler(m_error, m_response);
        }

        private static System.Net.Http.HttpResponseMessage Send(Error error, int status, byte[] body = null)
        {
            var task = new HttpRequestTask();
            task.MakeRequest(new Answering(error, new HttpResponse(status, body)), new HttpRequest { HttpUri = "/rpc" });
            return task.Task.Result;
        }

        [Fact]
        public void An_answer_keeps_its_status_and_body_and_a_failed_exchange_becomes_a_timeout_or_server_error()
        {
            var answered = Send(Error.EV_SUCCESS, 404, new byte[] { 1, 2 });
            Assert.Equal(HttpStatusCode.NotFound, answered.StatusCode);
            Assert.Equal(new byte[] { 1, 2 }, answered.Content.ReadAsByteArrayAsync().Result);

            Assert.Equal(HttpStatusCode.RequestTimeout, Send(Error.EV_RPC_TIMEOUT, 0).StatusCode);
            Assert.Equal(HttpStatusCode.RequestTimeout, Send(Error.EV_TIMEOUT, 0).StatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError, Send(Error.EV_CONNECTION_FAILED, 0).StatusCode);
        }
    }
}
