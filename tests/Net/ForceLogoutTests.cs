using System;
using System.Threading.Tasks;
using CmnClient.Login;
using EagleCs;
using Pb.Net.Rpc;
using Pb.Rpc.SvcLogin;
using Server;
using Xunit;
using Session = CmnClient.Login.Session;

namespace Tests.Net
{
    /// <summary>
    /// The session panel's forced logout (015 Cluster.ForceLogout_ → LoginManager.ForceLogout) as it
    /// reaches the server: the Login service's ForceLogout through 037's client, with the caller's
    /// session, naming the other session by its id.
    /// </summary>
    public class ForceLogoutTests
    {
        static RpcClientProxy Proxy_(SiteServer server, string user, byte[] sessionToken = null) =>
            new RpcClientProxy(new Uuid(server.Site.Servers[0].Id), new Uuid(server.Site.Cluster.Id),
                new global::Net.Endpoint("127.0.0.1", new Uri(server.BaseAddress).Port, false), Uuid.GenerateRandomUuid(), user, user, sessionToken);

        static Session Login_(SiteServer server, string user)
        {
            var proxy = Proxy_(server, user);
            var initiate = proxy.Initiate(user, new CmnSys.ClientInfo { clientId = Uuid.GenerateRandomUuid(), clientVersion = new EagleCs.Version(1, 0, 0, 0, 0), clientMachineName = "test" });
            proxy.Authenticate(initiate.LoginToken, initiate.Params[0].PasswordHash(user));
            return proxy.Finalize(initiate.LoginToken).Session;
        }

        static Task<RspHdr> ForceLogout_(SiteServer server, Session caller, Uuid sessionToLogout)
        {
            var done = new TaskCompletionSource<RspHdr>();
            Proxy_(server, "admin", caller.sessionToken).RpcClient.ForceLogout(new ForceLogoutReq { session_to_logout = sessionToLogout.ToByteArray() },
                (global::Net.RpcResult result, RspHdr hdr, ForceLogoutRsp rsp) => done.SetResult(result.IsOk ? hdr : null));
            return done.Task;
        }

        [Fact]
        public async Task An_administrator_forces_out_another_session_and_an_unknown_one_is_not_found()
        {
            using (var server = LocalSite.Start())
            {
                var admin = Login_(server, "admin");
                var other = Login_(server, "operator");
                Assert.True(server.Sessions.ContainsKey(SiteServer.Hex(other.sessionToken)));

                Assert.Null((await ForceLogout_(server, admin, other.sessionId)).application_error);
                Assert.False(server.Sessions.ContainsKey(SiteServer.Hex(other.sessionToken)));
                Assert.True(server.Sessions.ContainsKey(SiteServer.Hex(admin.sessionToken)));

                // A session of another client the site file lists goes the same way.
                var listed = new Uuid(server.Site.LoginSessions[0].Id);
                Assert.Null((await ForceLogout_(server, admin, listed)).application_error);
                Assert.Empty(server.Site.LoginSessions);

                Assert.Equal(RpcError.NotFound, (await ForceLogout_(server, admin, other.sessionId)).application_error.error_code);
            }
        }
    }
}
