/*
 * Caches one TqSystem per cluster Gid and tracks the current authentication info. The constructor
 * subscribes to the login manager. A cluster that reports being logged out is removed from the
 * cache. A successful session-token exchange triggers a TqLogin token exchange, whose result
 * replaces AuthenticationInfo and is announced through OnAuthenticationInfoChanged. The
 * Tranquility login flag is read once, so the exchange happens only if it was on at construction.
 */
using EagleClr;
using GuiClr.App.LoginMgmt;
using GuiClr.App.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tranquility.Net;
using GuiClr.Configs;

namespace GuiClr.App.Tranquility
{
    public class TqSystemCache : ITqSystemCache
    {
        public TqSystemCache(IGuiManager guiManager, ILoginManager loginManager)
        {
            loginManager.ClusterLoginStateChanged += ClusterLoginStateChanged;
            loginManager.LoginSuccessSessionTokenExchange += LoginSuccessSessionTokenExchangeAsync_;

            m_guiManager = guiManager;
            m_enableTranquilityLogin = m_guiManager.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableTranquilityLogin);
        }

        public ITqAuthenticationInfo AuthenticationInfo { get; private set; }

        public event EventHandler<(TqLoginResult, ITqAuthenticationInfo)> OnAuthenticationInfoChanged;

        public void AddOrUpdate(Gid clusterGid, TqSystem system)
        {
            // The update delegate ignores the stored value, so the last caller wins.
            m_systems.AddOrUpdate(clusterGid, system, (gidKey, sys) => { return system; });
        }

        public void Remove(Gid clusterGid)
        {
            m_systems.TryRemove(clusterGid, out _);
        }

        public TqSystem Get(Gid clusterGid)
        {
            // A missing gid yields the type's default value rather than an exception.
            m_systems.TryGetValue(clusterGid, out TqSystem system);
            return system;
        }

        public IEnumerable<TqSystem> List()
        {
            // ConcurrentDictionary.Values copies the values when enumeration starts, so changes
            // made during iteration do not affect it.
            foreach(var system in m_systems.Values)
            {
                yield return system;
            }
        }

        private void ClusterLoginStateChanged(ClusterGid id, bool bIsLoggedIn, ClusterLoginState state, bool bIsLoggedInToAnySite)
        {
            // Only logout is acted on; a login adds nothing, since systems enter the cache through
            // AddOrUpdate.
            if(bIsLoggedIn == false)
            {
                Remove(id);
            }
        }

        private async Task LoginSuccessSessionTokenExchangeAsync_(ClusterGid clusterGid, byte[] resultSessionToken)
        {
            if(m_enableTranquilityLogin == false)
            {
                m_logger.Debug("Tranquility login not enabled! Did you forget the config flag?");
                return;
            }

            // The client that accepts any server certificate only where the config item allows it.
            var client = m_guiManager.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.HttpDisableServerCertificateValidation)
                ? GuiManager.Instance.HttpClientFactory.GetHttpClient(NetCs.Http.HttpClientType.NoCertificateValidation)
                : null;
            TqLogin tqLogin = new TqLogin(this, m_guiManager, client);
            TqAuthResult tqAuthResult = await tqLogin.TokenExchangeLoginAsync(clusterGid, resultSessionToken);

            // The property is set before the event, so handlers see the new value; it is replaced
            // whatever the login result.
            AuthenticationInfo = tqAuthResult.AuthenticationInfo;
            OnAuthenticationInfoChanged?.Invoke(this, (tqAuthResult.LoginResult, AuthenticationInfo));
        }

        private readonly ConcurrentDictionary<Gid, TqSystem> m_systems = new ConcurrentDictionary<Gid, TqSystem>();

        private readonly IGuiManager m_guiManager;

        private readonly bool m_enableTranquilityLogin;

        private Logger m_logger = new Logger(typeof(TqSystemCache).FullName);
    }
}
