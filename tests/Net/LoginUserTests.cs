using System;
using CmnClient.Login;
using EagleCs;
using Server;
using Xunit;

namespace Tests.Net
{
    /// <summary>
    /// The session a login ends with names the signed-in user (037 Finalize), which the login
    /// manager's session carries (ClusterSession.UserId) for the permissions manager.
    /// </summary>
    public class LoginUserTests
    {
        [Fact]
        public void The_session_names_the_user_who_signed_in()
        {
            using (var server = LocalSite.Start())
            {
                var endpoint = new global::Net.Endpoint("127.0.0.1", new Uri(server.BaseAddress).Port, false);
                var proxy = new RpcClientProxy(new Uuid(server.Site.Servers[0].Id), new Uuid(server.Site.Cluster.Id), endpoint, Uuid.GenerateRandomUuid(), "operator", "operator", null);
                var initiate = proxy.Initiate("operator", new CmnSys.ClientInfo { clientId = Uuid.GenerateRandomUuid(), clientVersion = new EagleCs.Version(1, 0, 0, 0, 0), clientMachineName = "test" });
                proxy.Authenticate(initiate.LoginToken, initiate.Params[0].PasswordHash("operator"));
                var finalize = proxy.Finalize(initiate.LoginToken);

                Assert.Equal(0, finalize.Error);
                Assert.Equal(server.Site.FindUser("operator").Id, finalize.Session.userId.ToGuid());
            }
        }
    }
}
