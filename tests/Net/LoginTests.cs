using System;
using System.Linq;
using System.Threading.Tasks;
using CmnClient.Login;
using EagleCs;
using Pb.Net.Rpc;
using Server;
using Tranquility.Net;
using Xunit;

namespace Tests.Net
{
    /// <summary>The login job through 037 and the client's transport, against the server stand-in.</summary>
    public class LoginTests
    {
        static global::Net.Endpoint Endpoint_(SiteServer server) => new global::Net.Endpoint("127.0.0.1", new Uri(server.BaseAddress).Port, false);

        static RpcClientProxy Proxy_(SiteServer server, byte[] sessionToken = null) =>
            new RpcClientProxy(new Uuid(server.Site.Servers[0].Id), new Uuid(server.Site.Cluster.Id), Endpoint_(server), Uuid.GenerateRandomUuid(), "admin", "admin", sessionToken);

        static CmnSys.ClientInfo Client_() =>
            new CmnSys.ClientInfo { clientId = Uuid.GenerateRandomUuid(), clientVersion = new EagleCs.Version(1, 0, 0, 0, 0), clientMachineName = "test" };

        static FinalizeResult Login_(SiteServer server, string user, string password, out AuthenticateResult authenticate)
        {
            var proxy = Proxy_(server);
            var initiate = proxy.Initiate(user, Client_());
            Assert.True(initiate.RpcResult.IsOk);
            authenticate = proxy.Authenticate(initiate.LoginToken, initiate.Params[0].PasswordHash(password));
            return proxy.Finalize(initiate.LoginToken);
        }

        [Fact]
        public async Task The_right_password_opens_a_session_that_Tranquility_accepts_and_logout_ends()
        {
            using (var server = LocalSite.Start())
            {
                var finalize = Login_(server, "admin", "admin", out var authenticate);
                Assert.Null(authenticate.RspHdr.application_error);
                Assert.IsType<AuthRspParamsSha1>(authenticate.Params);
                Assert.Equal(0, finalize.Error);
                var token = finalize.Session.sessionToken;
                Assert.True(server.Sessions.ContainsKey(SiteServer.Hex(token)));

                // 019 TqLogin trades the session token, in hex, for a Tranquility sign-in.
                var system = await TqClient.ConnectAsync(new ConnectionInfo(server.BaseAddress, new TqSessionTokenAuthenticator(SiteServer.Hex(token))));
                Assert.Equal("Demo Site", system.Name);

                var logout = Proxy_(server, token).Logout();
                Assert.True(logout.RpcResult.IsOk);
                Assert.Null(logout.RspHdr.application_error);
                Assert.Empty(server.Sessions);
            }
        }

        [Fact]
        public void A_user_on_the_legacy_scheme_proves_the_password_with_sha1()
        {
            using (var server = LocalSite.Start())
            {
                var initiate = Proxy_(server).Initiate("operator", Client_());
                Assert.IsType<AuthInitParamsSha1>(initiate.Params.Single());
                var finalize = Login_(server, "operator", "operator", out _);
                Assert.Equal(0, finalize.Error);
                // The session names the user who signed in (the permissions manager reads it).
                Assert.Equal(server.Site.FindUser("operator").Id, finalize.Session.userId.ToGuid());
            }
        }

        [Fact]
        public void A_wrong_password_is_refused_and_the_login_token_is_spent()
        {
            using (var server = LocalSite.Start())
            {
                var finalize = Login_(server, "operator", "admin", out var authenticate);
                Assert.Equal(RpcError.AuthenticationFailed, authenticate.RspHdr.application_error.error_code);
                Assert.NotEqual(0, finalize.Error);
                Assert.Null(finalize.Session.sessionToken);
                Assert.Empty(server.Sessions);
            }
        }

        [Fact]
        public void A_server_that_does_not_answer_gives_a_failed_result()
        {
            var server = LocalSite.Start();
            var proxy = Proxy_(server);
            server.Dispose();
            var initiate = proxy.Initiate("admin", Client_());
            Assert.False(initiate.RpcResult.IsOk);
            Assert.Empty(initiate.LoginToken);
        }
    }
}
