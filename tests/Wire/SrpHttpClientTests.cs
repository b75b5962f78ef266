using System;
using System.Net;
using System.Net.Http;
using NetCs;
using Xunit;

namespace Tests.Wire
{
    public class SrpHttpClientTests
    {
        private const string k_pbRpc = "application/vnd.galrarel.pbrpc";

        [Fact]
        public void A_server_that_does_not_answer_gives_a_server_error_not_an_exception()
        {
            var client = new SrpHttpClient(new ClientSessionInfo("admin", "admin", "", k_pbRpc), new Uri("http://127.0.0.1:9/"), "localhost", 5f);

            HttpResponseMessage answer = client.PostAsync("/rpc", new ByteArrayContent(new byte[] { 0 })).Result;

            Assert.Equal(HttpStatusCode.InternalServerError, answer.StatusCode);
        }
    }
}
