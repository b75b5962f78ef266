namespace GuiClr.Audit
{
    using GuiClr.App;


    /// <summary>
    /// This class is responsible for creating Server Proxies.
    /// </summary>
    public class SiteHealthServerProxyFactory : ISiteHealthServerProxyFactory
    {
        /// <summary>
        /// Creates the server proxy for <param name="serverInfo"></param>.
        /// Creates SiteHealthUnifiedAnalyticsServerProxy when the server supports unified analytics, else SiteHealthServerProxy
        /// </summary>
        public SiteHealthServerProxy Create(IServerInfo serverInfo)
        {
            // A null server info gives no proxy, so callers must handle a null result.
            if (serverInfo == null)
            {
                return null;
            }

            // The server capability decides whether analytics stream settings are also watched.
            if (GuiManager.Instance.HasServerCap(ServerCap.Exchange132_UnifiedAnalyticsEnabled, serverInfo))
            {
                return new SiteHealthUnifiedAnalyticsServerProxy(serverInfo.Id, new ReadOnlyDirectoryViewFactory());
            }

            return new SiteHealthServerProxy(serverInfo.Id, new ReadOnlyDirectoryViewFactory());
        }
    }
}
