// Stand-in for the site's server: the PbRpc "Login" service (Initiate, Authenticate, Finalize, Logout,
// ForceLogout) over the users of site.json; ForceLogout also ends the site file's other clients' sessions.
using System;
using System.Collections.Concurrent;
using System.Linq;
using Pb.CmnSys.Login;
using Pb.Rpc.SvcLogin;

namespace Server
{
    public class LoginService
    {
        private readonly SiteServer m_server;
        private readonly ConcurrentDictionary<string, Pending> m_pending = new ConcurrentDictionary<string, Pending>();

        private class Pending
        {
            public Site.User User;
            public byte[] Nonce;
            public ClientInfo ClientInfo;
            public bool Authenticated;
        }

        public LoginService(SiteServer server) { m_server = server; }

        /// <summary>Hands out a login token and the user's scheme with a fresh nonce (legacy for an unknown name).</summary>
        public InitiateRsp Initiate(Call call, InitiateReq req)
        {
            var pending = new Pending { User = m_server.Site.FindUser(req.username), Nonce = SiteServer.RandomBytes(16), ClientInfo = req.client_info };
            var token = SiteServer.RandomBytes(16);
            m_pending[SiteServer.Hex(token)] = pending;
            var rsp = new InitiateRsp { login_token = token };
            if (pending.User != null && !pending.User.IsLegacy)
                rsp.@params.Add(new AuthInitParams { type = AuthType.AUTH_TYPE_SALTED, salted = new AuthInitParamsSalted { nonce = pending.Nonce, salt = pending.User.Salt, iterations = Site.User.Iterations } });
            else
                rsp.@params.Add(new AuthInitParams { type = AuthType.AUTH_TYPE_LEGACY_SHA1, legacy_sha1 = new AuthInitParamsLegacySha1 { nonce = pending.Nonce } });
            return rsp;
        }

        /// <summary>Checks the password proof (or the plain pair); a wrong one ends the login attempt.</summary>
        public AuthenticateRsp Authenticate(Call call, AuthenticateReq req)
        {
            var key = SiteServer.Hex(req.login_token);
            if (!m_pending.TryGetValue(key, out var pending))
                throw new RpcError(RpcError.NotLoggedIn, "unknown login token");
            var p = req.@params;
            var user = pending.User;
            bool ok = user != null && p != null &&
                (p.cred_pair != null ? user.CheckPassword(p.cred_pair.password)
                : p.salted != null ? user.CheckProof(pending.Nonce, p.salted.password_hash)
                : p.legacy_sha1 != null && user.CheckProof(pending.Nonce, p.legacy_sha1.password_hash));
            if (!ok)
            {
                m_pending.TryRemove(key, out _);
                throw new RpcError(RpcError.AuthenticationFailed, "bad user name or password");
            }
            pending.Authenticated = true;
            var rsp = new AuthenticateRsp { @params = new AuthRspParams { type = p.type }, user_gid = new Pb.CmnSys.Gid { id = SiteServer.UuidBytes(user.Id) } };
            foreach (var g in m_server.Site.Groups.Where(g => user.Groups.Contains(g.Name)))
                rsp.group_gids.Add(new Pb.CmnSys.Gid { id = SiteServer.UuidBytes(g.Id) });
            return rsp;
        }

        /// <summary>Turns an authenticated login token into a session.</summary>
        public FinalizeRsp Finalize(Call call, FinalizeReq req)
        {
            if (!m_pending.TryRemove(SiteServer.Hex(req.login_token), out var pending) || !pending.Authenticated)
                throw new RpcError(RpcError.NotLoggedIn, "login not authenticated");
            var session = new Session { Token = SiteServer.RandomBytes(16), Id = Guid.NewGuid(), User = pending.User, ClientInfo = pending.ClientInfo, LoginTime = DateTime.UtcNow };
            m_server.Sessions[SiteServer.Hex(session.Token)] = session;
            var server = m_server.Site.Servers.FirstOrDefault();
            return new FinalizeRsp
            {
                session = new Pb.CmnSys.Login.Session
                {
                    session_token = session.Token,
                    session_id = SiteServer.UuidBytes(session.Id),
                    login_time_ms = (ulong)(session.LoginTime - new DateTime(1970, 1, 1)).TotalMilliseconds,
                    client_info = session.ClientInfo,
                    server_info = new ServerInfo { server_uuid = server == null ? null : SiteServer.UuidBytes(server.Id), server_machine_name = server?.Name },
                    user_info = new UserInfo { user_id = SiteServer.UuidBytes(session.User.Id), username = session.User.Name }
                }
            };
        }

        /// <summary>
        /// A logged-in caller ends another session, named by its id: one made here or one of the
        /// site's other clients; an id neither has is NotFound.
        /// </summary>
        public ForceLogoutRsp ForceLogout(Call call, ForceLogoutReq req)
        {
            call.RequireSession();
            byte[] id = req.session_to_logout ?? new byte[0];
            var key = m_server.Sessions.FirstOrDefault(s => SiteServer.UuidBytes(s.Value.Id).SequenceEqual(id)).Key;
            if (key != null && m_server.Sessions.TryRemove(key, out _))
                return new ForceLogoutRsp();
            lock (m_server.Site.LoginSessions)
            {
                if (m_server.Site.LoginSessions.RemoveAll(s => SiteServer.UuidBytes(s.Id).SequenceEqual(id)) == 0)
                    throw new RpcError(RpcError.NotFound, "no such session");
            }
            return new ForceLogoutRsp();
        }

        /// <summary>Ends the session that the request header names.</summary>
        public LogoutRsp Logout(Call call, LogoutReq req)
        {
            m_server.Sessions.TryRemove(SiteServer.Hex(call.RequireSession().Token), out _);
            return new LogoutRsp();
        }
    }
}
