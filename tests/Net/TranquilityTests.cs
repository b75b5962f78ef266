using System.Linq;
using System.Threading.Tasks;
using NodaTime;
using Tranquility.Net;
using Xunit;

namespace Tests.Net
{
    public class TranquilityTests
    {
        [Fact]
        public async Task Connecting_signs_in_after_the_first_401_and_lists_bookmarks_across_pages_with_their_system_and_user()
        {
            using (var server = LocalSite.Start())
            {
                var system = await TqClient.ConnectAsync(new ConnectionInfo(server.BaseAddress, new TqPasswordAuthenticator("admin", "admin")));
                Assert.Equal("Demo Site", system.Name);

                foreach (var name in new[] { "a", "b", "c" })
                {
                    var added = await system.UseRel("rel/bookmarks").PostAsync(new TqNewBookmark { Name = name, DataSourceIds = new System.Collections.Generic.List<string> { "cam" }, StartTime = Instant.FromUnixTimeSeconds(1000) });
                    Assert.True(added.IsSuccessful);
                }

                // Two a page: the client follows "next" and joins the pages.
                var bookmarks = await system.UseRel("rel/bookmarks").WithCount(2).Fresh().GetAsync<TqBookmarks>();
                Assert.Equal(new[] { "a", "b", "c" }, bookmarks.Bookmarks.Select(b => b.Name));

                // 019 matches a system and its bookmarks by _system_id and names each bookmark's user by rel/user.
                var clusterId = server.Site.Cluster.Id.ToString();
                Assert.Equal(clusterId, system._SystemId);
                Assert.All(bookmarks.Bookmarks, b => Assert.Equal(clusterId, b._SystemId));
                Assert.Equal("admin", (await bookmarks.Bookmarks[0].UseRel("rel/user").GetAsync<TqUser>()).Name);
            }
        }

        [Fact]
        public async Task A_wrong_password_authenticates_once_then_reports_the_401()
        {
            using (var server = LocalSite.Start())
            {
                var ex = await Assert.ThrowsAsync<TqHttpException>(() => TqClient.ConnectAsync(new ConnectionInfo(server.BaseAddress, new TqPasswordAuthenticator("admin", "wrong"))));
                Assert.Equal(System.Net.HttpStatusCode.Unauthorized, ex.HttpCode);
            }
        }

        [Fact]
        public async Task A_resource_with_links_and_embedded_items_reads_and_writes_back()
        {
            using (var server = LocalSite.Start())
            {
                var system = await TqClient.ConnectAsync(new ConnectionInfo(server.BaseAddress, new TqPasswordAuthenticator("admin", "admin")));
                await system.UseRel("rel/bookmarks").PostAsync(new TqNewBookmark { Name = "door", DataSourceIds = new System.Collections.Generic.List<string>() });

                var embedded = await system.UseRel("rel/self").WithEmbedded("rel/bookmarks").Fresh().GetAsync<TqSystem>();
                var copy = (TqSystem)TranquilitySerializer.DeserializeResource<TqSystem>(TranquilitySerializer.Serialize(embedded));

                Assert.Equal("/bookmarks", copy._Links["rel/bookmarks"]);
                Assert.Equal("door", copy.Embedded.Bookmarks.Bookmarks.Single().Name);
                Assert.Equal(embedded._Links, copy._Links);
            }
        }

        [Fact]
        public async Task A_request_with_a_timeout_is_sent_signed_in()
        {
            using (var server = LocalSite.Start())
            {
                var system = await TqClient.ConnectAsync(new ConnectionInfo(server.BaseAddress, new TqPasswordAuthenticator("admin", "admin")));
                var users = await system.UseRel("rel/users").WithTimeout(30).Fresh().GetAsync<TqUsers>();
                Assert.Contains(users.Users, u => u.Name == "admin");
            }
        }

        [Fact]
        public async Task Changing_a_fetched_collection_leaves_the_cached_copy_as_the_server_sent_it()
        {
            using (var server = LocalSite.Start())
            {
                var system = await TqClient.ConnectAsync(new ConnectionInfo(server.BaseAddress, new TqPasswordAuthenticator("admin", "admin")));
                (await system.UseRel("rel/servers").GetAsync<TqServers>()).Servers.Clear();
                Assert.NotEmpty((await system.UseRel("rel/servers").GetAsync<TqServers>()).Servers);
            }
        }

        [Fact]
        public async Task A_fetched_collection_equals_its_clone_and_hashes_alike()
        {
            using (var server = LocalSite.Start())
            {
                var system = await TqClient.ConnectAsync(new ConnectionInfo(server.BaseAddress, new TqPasswordAuthenticator("admin", "admin")));
                var servers = await system.UseRel("rel/servers").Fresh().GetAsync<TqServers>();
                var clone = (TqServers)servers.Clone();
                Assert.True(servers.Equals(clone));
                Assert.Equal(servers.GetHashCode(), clone.GetHashCode());
            }
        }
    }
}
