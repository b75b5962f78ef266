using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using NetCs;
using Pb.Net.Rpc;
using Pb.Rpc.SvcLogin;
using ProtoBuf;
using Tests.Net;
using Xunit;

namespace Tests.Wire
{
    public class SrpHttpClientTests
    {
        private const string k_pbRpc = "application/vnd.galrarel.pbrpc";

        [Fact]
        public void An_rpc_posted_through_the_client_reaches_the_server_and_its_answer_comes_back_framed()
        {
            using (var site = LocalSite.Start())
            {
                var client = new SrpHttpClient(new ClientSessionInfo("admin", "admin", "", k_pbRpc), new Uri(site.BaseAddress), "localhost");
                var body = new MemoryStream();
                Serializer.SerializeWithLengthPrefix(body, new ReqHdr { domain = "Client", service = "Login", method = "Initiate", seq = 3 }, PrefixStyle.Base128);
                Serializer.Serialize(body, new InitiateReq { username = "admin" });
                var content = new ByteArrayContent(body.ToArray());
                content.Headers.ContentType = new MediaTypeHeaderValue(k_pbRpc);

                HttpResponseMessage answer = client.RpcPostAsync(Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), "PbRpc#/1.0", "/rpc", content).Result;

                Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
                var read = new MemoryStream(answer.Content.ReadAsByteArrayAsync().Result);
                Assert.Equal(3u, Serializer.DeserializeWithLengthPrefix<RspHdr>(read, PrefixStyle.Base128).seq);
                Assert.NotEmpty(Serializer.Deserialize<InitiateRsp>(read).login_token);
            }
        }

        [Fact]
        public void A_server_that_does_not_answer_gives_a_server_error_not_an_exception()
        {
            var client = new SrpHttpClient(new ClientSessionInfo("admin", "admin", "", k_pbRpc), new Uri("http://127.0.0.1:9/"), "localhost", 5f);

            HttpResponseMessage answer = client.PostAsync("/rpc", new ByteArrayContent(new byte[] { 0 })).Result;

            Assert.Equal(HttpStatusCode.InternalServerError, answer.StatusCode);
        }
    }
}
