using CefSharp;
using CefSharp.Wpf;
using EagleClr;
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.Controls.Web;
using GuiClr.Iotas;
using GuiClr.UserMgmt;
using GuiClr.ViewWindow.ProtoDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.ViewWindow.WebBrowser
{
    /// <summary>
    /// Pull a user's [valid] certificate(s) from their settings area. Create an environment for cefsharp and
    /// set up certificates/etc.
    /// </summary>
    public class WebBrowserMetadataHandler
    {
        /// <summary>
        /// Holds at most one credential per cluster; a later directory value replaces the earlier
        /// one.
        /// </summary>
        public Dictionary<ClusterGid, Controls.ICredential> Credentials { get; } = new Dictionary<ClusterGid, Controls.ICredential>();

        public WebBrowserMetadataHandler(IGuiManagerBase guiManager, IReadOnlyDirectoryViewFactory directoryViewFactory, IUserManager userManager = null)
        {
            m_guiManager = guiManager;
            m_userManager = userManager;
            if (m_guiManager == null)
            {
                m_guiManager = GuiManager.Instance;
            }

            // CefSharp must be initialized before any browser is created, and only once per
            // process.
            InitializeCefSharpSettings_();
            m_viewFactory = directoryViewFactory;
            // Adding and removing clusters from here on drives credential setup and cookie
            // clearing.
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged += OnAuthenticatedClusterInfoListChanged_;
        }

        /// <summary>
        /// Credentials and directory views are released before the global cookie store and request
        /// context are cleared and disposed.
        /// </summary>
        public void Dispose()
        {
            foreach (AcmCredentials credential in Credentials.Values.OfType<AcmCredentials>())
            {
                credential.Dispose();
            }
            foreach (var view in m_setupDirectoryView)
            {
                view.Value.Dispose();
            }
            Cef.GetGlobalCookieManager(null).DeleteCookies();
            Cef.GetGlobalCookieManager(null).FlushStore(null);
            Cef.GetGlobalRequestContext().ClearCertificateExceptions(null);
            Cef.GetGlobalRequestContext().CloseAllConnections(CloseCallback());
            Cef.GetGlobalRequestContext().Dispose();
            Cef.GetGlobalCookieManager(null).Dispose();
        }

        public void LoginCredentialHandler(ClusterGid clusterGid, string username, string password)
        {
            // Recording the cluster first keeps the auto-login path from attaching a second view
            // for it.
            m_clusterWatchlist.Add(clusterGid);
            AttachToDirectory_(clusterGid, username, password);
        }

        public List<string> KnownCertificates
        {
            get
            {
                return Credentials.Values.OfType<AcmCredentials>().Select(cred => cred.Certificate).ToList();
            }
        }

        /// <summary>
        /// Open a directory view specific for setting up certificates/usernames/passwords for the accesscontrol connection views.
        /// </summary>
        /// <param name="clusterGid"></param>
        private void AttachToDirectory_(ClusterGid clusterGid, string username, string password)
        {
            // attach to cluster's directory that we are specifically interested in listening to for the AccessControl Connections view.
            IReadOnlyDirectoryView previousView;
            if (m_setupDirectoryView.TryGetValue(clusterGid, out previousView))
            {
                previousView?.Dispose();
            }
            m_setupDirectoryView[clusterGid] = m_viewFactory.CreateReadOnlyView(clusterGid);
            // Only the Connections values are watched, so each ValueChanged carries one connection
            // entry.
            m_setupDirectoryView[clusterGid].Open(k_certificateDirectories, (sender, error) => OnViewOpened_(clusterGid, sender, error));
            // The username and password are captured here and reused for every later value from
            // this cluster's directory.
            m_setupDirectoryView[clusterGid].ValueChanged +=
                (path, iota, bIsLast) =>
                    OnSetupViewValueChanged_(clusterGid, username, password, path, iota, bIsLast);
        }

        /// <summary>
        /// Clear all browser cache settings so that user cannot simply go backwards
        /// in the browser to see other websites that were visited previously.
        /// </summary>
        private void ClearBrowserCache_()
        {
            // Credentials are dropped even when CefSharp is not initialized, so no domain is
            // remembered after the last cluster leaves.
            Credentials.Clear();
            if (Cef.IsInitialized)
            {
                Cef.GetGlobalCookieManager(null).DeleteCookies();
                Cef.GetGlobalCookieManager(null).FlushStore(null);
                Cef.GetGlobalCookieManager(null).Dispose();
                Cef.GetGlobalRequestContext().ClearCertificateExceptions(null);
                Cef.GetGlobalRequestContext().CloseAllConnections(CloseCallback());
                Cef.GetGlobalRequestContext().Dispose();
            }
        }

        private ICompletionCallback CloseCallback()
        {
            return new CefSharpClosedCallback();
        }

        /// <summary>
        /// Attempt to clear cookies for a single disconnected node.
        /// </summary>
        /// <param name="clusterGid"></param>
        private void ClearCookies_(ClusterGid clusterGid)
        {
            // Clusters with no stored credential have no known domain, so no cookies are removed
            // for them.
            if (Credentials.ContainsKey(clusterGid))
            {
                var visitor = new DeleteCookiesVisitor()
                {
                    Domain = Credentials[clusterGid].Domain
                };
                // If no cookie manager is available the credential is still removed and the
                // visitor task is never completed by a visit.
                Cef.GetGlobalCookieManager(null)?.VisitAllCookies(visitor);
                Credentials.Remove(clusterGid);
                var visittask = visitor.Task;
                visittask.ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Accesscontrol information may be automatically supplied if we are autonogged in.
        /// </summary>
        /// <param name="clusterGid"></param>
        private void HandleAutoLoginSites_(ClusterGid clusterGid)
        {
            var autoLoginParams = m_guiManager.ClientSettingsManager?.AutoLoginParams;
            // Only passwords in the enhanced format are used; otherwise no directory view is
            // attached for the cluster.
            if (autoLoginParams != null && Obfuscator.IsEnhancedObfuscated(autoLoginParams.m_password))
            {
                // obfuscated with new method.
                string pwd = Obfuscator.EnhancedDeObfuscate(autoLoginParams.m_password);
                AttachToDirectory_(clusterGid, autoLoginParams?.User, pwd);
            }
        }

        /// <summary>
        /// Basic intialization of cefshap. The cache is located under the user's application path.
        /// </summary>
        private void InitializeCefSharpSettings_()
        {
            // configure locale and other settings for Cef
            var localeSetting = m_guiManager.ClientSettingsManager.Locale;
            // Settings can only be applied before the first initialization, so later handlers
            // reuse the existing CefSharp setup.
            if (!Cef.IsInitialized)
            {
                var browserSettings = new CefSettings { Locale = localeSetting };
                try
                {
                    // Cache path errors are logged and CefSharp is still initialized with whatever
                    // settings were applied before the failure.
                    string cachePath = FileSystem.UserAppPath + "\\WebCache";
                    browserSettings.CachePath = cachePath;
                    browserSettings.RootCachePath = cachePath;
                    bool disableGpu = m_guiManager.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.DisableCefSharpGpuAcceleration);
                    if (disableGpu)
                    {
                        browserSettings.DisableGpuAcceleration();
                    }

                    bool debugWebBrowser = m_guiManager.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableCefSharpDebugPort);
                    if (debugWebBrowser)
                    {
                        // The remote debugging port is only opened when the debug config item is
                        // set.
                        browserSettings.RemoteDebuggingPort = 9222;
                    }

                    CefSharpSettings.ConcurrentTaskExecution = true;
                }
                catch (ArgumentException argEx)
                {
                    sr_logger.Error("Error loading cache path for CefSharp settings: " + argEx.Message);
                }
                catch (System.IO.IOException ioEx)
                {
                    sr_logger.Error("Error loading cache path for CefSharp settings: " + ioEx.Message);
                }
                catch (NotSupportedException notSupEx)
                {
                    sr_logger.Error("Error loading cache path for CefSharp settings: " + notSupEx.Message);
                }

                Cef.Initialize(browserSettings);
            }
        }

        /// <summary>
        /// Handle when a cluster is removed. Remove the saved certificates, usernames, passwords, etc.
        /// </summary>
        /// <param name="addedClusters"></param>
        /// <param name="removedClusters"></param>
        private void OnAuthenticatedClusterInfoListChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
        {
            foreach (var cluster in addedClusters)
            {
                // Clusters already attached through an explicit login are skipped so they keep the
                // user's own credentials.
                if (!m_clusterWatchlist.Contains(cluster.Id))
                {
                    HandleAutoLoginSites_(cluster.Id);
                }
            }

            foreach (var clusterGid in removedClusters)
            {
                IReadOnlyDirectoryView removedView;
                if (m_setupDirectoryView.TryGetValue(clusterGid, out removedView))
                {
                    removedView?.Dispose();
                    m_setupDirectoryView.Remove(clusterGid);
                }
                ClearCookies_(clusterGid);
                // Removing the cluster lets a later reconnect go through auto-login again.
                m_clusterWatchlist.Remove(clusterGid);
            }

            // Once no authenticated cluster remains, all cookies and cached credentials are
            // cleared, not just those for removed clusters.
            if (!m_guiManager.SystemCatalog.GetAuthenticatedClusters(true).Any())
            {
                // No Clusters. Clear cached information
                ClearBrowserCache_();
            }
        }

        /// <summary>
        /// Called by the setup view's ValueChanged event.  Create an acmcertificate based on values given in this directoryview.
        /// </summary>
        /// <param name="value"></param>
        private void OnSetupViewValueChanged_(ClusterGid clusterId, string username, string password, string path, Iota value, bool bIsLastChange)
        {
            // Values that are not IotaExtended hold no serialized AccessControlInfo and are
            // ignored.
            IotaExtended iotaExtended = value as IotaExtended;
            if (iotaExtended == null)
            {
                return;
            }

            // AccessControlInfo is the type of information handled in the Setup/AccessControl/Shared/Connections view.
            AccessControlInfo info = Serializer.Deserialize<AccessControlInfo>(iotaExtended.Value);
            // Entries without connection details cannot yield a server address or fingerprint, so
            // no credential is made.
            if (info?.ConnectionInfo == null)
            {
                return;
            }

            AcmCredentials cred = new AcmCredentials(clusterId, username, password, info.ConnectionInfo.ServerAddress, info.ConnectionInfo.Fingerprint, m_userManager);
            Credentials[clusterId] = cred;
        }

        private void OnViewOpened_(ClusterGid clusterId, object o, Error error)
        {
            // The failed view is disposed but its dictionary entry remains, and Dispose will
            // dispose it again.
            if (ErrorUtil.IsFailure(error) && m_setupDirectoryView.ContainsKey(clusterId))
            {
                // The directory view could not be opened.  Do not long term store this directory view.
                m_setupDirectoryView[clusterId]?.Dispose();

                sr_logger.Error("Failed to open AccessControl Connections view");
            }
        }

        private static readonly string[] k_certificateDirectories = { "/Setup/AccessControl/Shared/Connections/*/value" };

        // Keep a list of all clusters we have attached to.
        readonly HashSet<ClusterGid> m_clusterWatchlist = new HashSet<ClusterGid>();
        Dictionary<ClusterGid, IReadOnlyDirectoryView> m_setupDirectoryView = new Dictionary<ClusterGid, IReadOnlyDirectoryView>();

        private readonly IUserManager m_userManager;
        private IGuiManagerBase m_guiManager;
        private IReadOnlyDirectoryViewFactory m_viewFactory;

        private static readonly Logger sr_logger = new Logger("GuiClr.ViewWindow.WebBrowserMetadataHandler");
    }

    /// <summary>
    /// Completion is ignored; the callback only satisfies CloseAllConnections.
    /// </summary>
    internal class CefSharpClosedCallback : ICompletionCallback
    {
        public bool IsDisposed
        {
            get
            {
                return m_isDisposed;
            }
        }

        public void Dispose()
        {
            m_isDisposed = true;
        }

        public void OnComplete()
        {
            // No action needed;
        }

        private bool m_isDisposed;
    }
}
