// Stand-in for the site's server: the Tranquility REST API that 032 reads. OpenID discovery, a token
// endpoint (password, session-token exchange, refresh) and revocation; /system with its _links, and the
// bookmarks, devices, servers and users collections, paged by _qc with a "next" link, and each user.
// Bookmarks are kept in memory. The system and its bookmarks carry the site's cluster id as their
// _system_id; a bookmark links its user (rel/user).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public class TqApi
    {
        private const int k_defaultPageSize = 100;
        private readonly SiteServer m_server;
        private readonly byte[] m_signingKey = SiteServer.RandomBytes(32);
        private readonly ConcurrentDictionary<string, Site.User> m_accessTokens = new ConcurrentDictionary<string, Site.User>();
        private readonly ConcurrentDictionary<string, Site.User> m_refreshTokens = new ConcurrentDictionary<string, Site.User>();
        private readonly List<JObject> m_bookmarks = new List<JObject>();

        public TqApi(SiteServer server) { m_server = server; }

        /// <summary>
        /// A request that came in over TLS (TlsFront) names the Tranquility port in its Host header:
        /// the issuer is then https on that port, else the plain HTTP address.
        /// </summary>
        private string Issuer_(HttpListenerRequest req) =>
            m_server.Site.TranquilityPort > 0 && new Uri("http://" + req.UserHostName).Port == m_server.Site.TranquilityPort
                ? "https://" + req.UserHostName : m_server.BaseAddress.TrimEnd('/');

        public void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var path = req.Url.AbsolutePath.TrimEnd('/');
            var issuer = Issuer_(req);
            switch (path)
            {
                case "/.well-known/openid-configuration":
                    Reply_(ctx, 200, new JObject
                    {
                        ["issuer"] = issuer,
                        ["jwks_uri"] = issuer + "/.well-known/openid-configuration/jwks",
                        ["token_endpoint"] = issuer + "/connect/token",
                        ["revocation_endpoint"] = issuer + "/connect/revocation",
                        ["grant_types_supported"] = new JArray("password", "refresh_token", "urn:ietf:params:oauth:grant-type:token-exchange")
                    });
                    return;
                case "/.well-known/openid-configuration/jwks":
                    Reply_(ctx, 200, new JObject { ["keys"] = new JArray() });
                    return;
                case "/connect/token":
                    Token_(ctx, HttpUtility.ParseQueryString(ReadBody_(req)));
                    return;
                case "/connect/revocation":
                    m_refreshTokens.TryRemove(HttpUtility.ParseQueryString(ReadBody_(req))["token"] ?? "", out _);
                    ctx.Response.StatusCode = 200;
                    return;
            }

            var auth = req.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Bearer ") || !m_accessTokens.ContainsKey(auth.Substring(7)))
            {
                Reply_(ctx, 401, Error_("unauthorized"));
                return;
            }

            var site = m_server.Site;
            var query = HttpUtility.ParseQueryString(req.Url.Query);
            if (path == "/system" && req.HttpMethod == "GET")
            {
                var system = Resource_("System", site.Cluster.Id, site.Cluster.Name, "/system");
                system["_system_id"] = site.Cluster.Id.ToString();
                system["_links"] = new JObject { ["rel/self"] = "/system", ["rel/bookmarks"] = "/bookmarks", ["rel/devices"] = "/devices", ["rel/servers"] = "/servers", ["rel/users"] = "/users" };
                // _qe names the rels to embed, as a JSON object: {"rel/bookmarks":{}}.
                var embed = query["_qe"] == null ? new JObject() : JObject.Parse(query["_qe"]);
                var embedded = new JObject();
                foreach (var rel in embed.Properties().Select(p => p.Name).Where(r => r == "rel/bookmarks"))
                    embedded[rel] = Collection_("Bookmarks", "bookmarks", "/bookmarks", Bookmarks_(), null);
                if (embedded.Count > 0) system["_embedded"] = embedded;
                Reply_(ctx, 200, system);
            }
            else if (path == "/devices")
                Reply_(ctx, 200, Collection_("Devices", "devices", path, site.Cameras.Select(c => { var d = Resource_("Device", c.Id, c.Name, "/devices/" + c.Id); d["type"] = "camera"; return d; }).ToList(), query));
            else if (path == "/servers")
                Reply_(ctx, 200, Collection_("Servers", "servers", path, site.Servers.Select(s => Resource_("Server", s.Id, s.Name, "/servers/" + s.Id)).ToList(), query));
            else if (path == "/users")
                Reply_(ctx, 200, Collection_("Users", "users", path, site.Users.Select(u => Resource_("User", u.Id, u.Name, "/users/" + u.Id)).ToList(), query));
            else if (path.StartsWith("/users/") && site.Users.FirstOrDefault(u => "/users/" + u.Id == path) is Site.User found)
                Reply_(ctx, 200, Resource_("User", found.Id, found.Name, path));
            else if (path == "/bookmarks" && req.HttpMethod == "GET")
                Reply_(ctx, 200, Collection_("Bookmarks", "bookmarks", path, Bookmarks_(), query));
            else if (path == "/bookmarks" && req.HttpMethod == "POST")
                Reply_(ctx, 201, AddBookmark_(JObject.Parse(ReadBody_(req)), m_accessTokens[auth.Substring(7)]));
            else if (path.StartsWith("/bookmarks/"))
                Bookmark_(ctx, path.Substring("/bookmarks/".Length));
            else
                Reply_(ctx, 404, Error_("not found"));
        }

        private List<JObject> Bookmarks_()
        {
            lock (m_bookmarks) return m_bookmarks.Select(b => (JObject)b.DeepClone()).ToList();
        }

        private JObject AddBookmark_(JObject newBookmark, Site.User user)
        {
            var id = Guid.NewGuid();
            var bookmark = Resource_("Bookmark", id, (string)newBookmark["name"], "/bookmarks/" + id);
            bookmark["_links"]["rel/edit"] = bookmark["_links"]["rel/delete"] = "/bookmarks/" + id;
            bookmark["_links"]["rel/user"] = "/users/" + user.Id;
            bookmark["_system_id"] = m_server.Site.Cluster.Id.ToString();
            bookmark["creation_time"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'");
            bookmark["user_id"] = user.Id.ToString();
            bookmark["data_source_ids"] = newBookmark["data_source_ids"] ?? new JArray();
            foreach (var field in new[] { "description", "start_time", "end_time", "private", "protected" })
                if (newBookmark[field] != null) bookmark[field] = newBookmark[field];
            lock (m_bookmarks) m_bookmarks.Add(bookmark);
            return bookmark;
        }

        private void Bookmark_(HttpListenerContext ctx, string id)
        {
            JObject bookmark;
            lock (m_bookmarks) bookmark = m_bookmarks.FirstOrDefault(b => (string)b["id"] == id);
            if (bookmark == null)
                Reply_(ctx, 404, Error_("no such bookmark"));
            else if (ctx.Request.HttpMethod == "DELETE")
            {
                lock (m_bookmarks) m_bookmarks.Remove(bookmark);
                ctx.Response.StatusCode = 204;
            }
            else if (ctx.Request.HttpMethod == "PATCH")
            {
                var patch = JObject.Parse(ReadBody_(ctx.Request));
                lock (m_bookmarks)
                    foreach (var field in new[] { "name", "description", "start_time", "end_time", "private", "protected", "data_source_ids" })
                        if (patch[field] != null) bookmark[field] = patch[field];
                Reply_(ctx, 200, bookmark);
            }
            else
                Reply_(ctx, 200, bookmark);
        }

        /// <summary>One page of a collection: _qc items from _qstart, with a "next" link while items remain.</summary>
        private static JObject Collection_(string type, string field, string path, List<JObject> items, System.Collections.Specialized.NameValueCollection query)
        {
            int count = int.TryParse(query?["_qc"], out var c) && c > 0 ? c : k_defaultPageSize;
            int start = int.TryParse(query?["_qstart"], out var s) ? s : 0;
            var header = new JObject { ["_type"] = "CollectionHeader", ["start_index"] = start, ["total_items"] = items.Count, ["_links"] = new JObject() };
            if (start + count < items.Count)
                header["_links"]["next"] = $"{path}?_qc={count}&_qstart={start + count}";
            return new JObject
            {
                ["_type"] = type,
                ["_links"] = new JObject { ["rel/self"] = path, ["rel/add"] = path },
                ["collection_header"] = header,
                [field] = new JArray(items.Skip(start).Take(count))
            };
        }

        private static JObject Resource_(string type, Guid id, string name, string self) =>
            new JObject { ["_type"] = type, ["id"] = id.ToString(), ["name"] = name, ["_links"] = new JObject { ["rel/self"] = self } };

        private static JObject Error_(string message) => new JObject { ["_type"] = "Error", ["message"] = message };

        private void Token_(HttpListenerContext ctx, System.Collections.Specialized.NameValueCollection form)
        {
            Site.User user = null;
            switch (form["grant_type"])
            {
                case "password":
                    user = m_server.Site.FindUser(form["username"]);
                    if (user != null && !user.CheckPassword(form["password"])) user = null;
                    break;
                case "urn:ietf:params:oauth:grant-type:token-exchange":
                    // The subject is a PbRpc login session token, in hex.
                    if (m_server.Sessions.TryGetValue(form["subject_token"] ?? "", out var session)) user = session.User;
                    break;
                case "refresh_token":
                    m_refreshTokens.TryGetValue(form["refresh_token"] ?? "", out user);
                    break;
            }
            if (user == null)
            {
                Reply_(ctx, 400, new JObject { ["error"] = "invalid_grant" });
                return;
            }
            var access = Jwt_(user, ctx.Request);
            var refresh = SiteServer.Hex(SiteServer.RandomBytes(16));
            m_accessTokens[access] = user;
            m_refreshTokens[refresh] = user;
            Reply_(ctx, 200, new JObject { ["access_token"] = access, ["token_type"] = "Bearer", ["expires_in"] = 3600, ["refresh_token"] = refresh, ["scope"] = form["scope"] });
        }

        private string Jwt_(Site.User user, HttpListenerRequest req)
        {
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            string Part(JObject o) => Base64Url_(Encoding.UTF8.GetBytes(o.ToString(Formatting.None)));
            var unsigned = Part(new JObject { ["alg"] = "HS256", ["typ"] = "JWT" }) + "." +
                Part(new JObject { ["iss"] = Issuer_(req), ["sub"] = user.Id.ToString(), ["name"] = user.Name, ["iat"] = now, ["exp"] = now + 3600, ["jti"] = Guid.NewGuid().ToString() });
            using (var hmac = new HMACSHA256(m_signingKey))
                return unsigned + "." + Base64Url_(hmac.ComputeHash(Encoding.ASCII.GetBytes(unsigned)));
        }

        private static string Base64Url_(byte[] bytes) => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static string ReadBody_(HttpListenerRequest req)
        {
            using (var reader = new StreamReader(req.InputStream, Encoding.UTF8)) return reader.ReadToEnd();
        }

        private static void Reply_(HttpListenerContext ctx, int status, JObject body)
        {
            var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
