using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Directory;
using GuiClr.Iotas;

namespace GuiClr.Audit
{
    /// <summary>
    /// The selected site of the site-health panel: one SiteHealthServerProxy per server of the
    /// site (made by the factory), kept sorted by name, and the site's directory view on
    /// /Status/SystemHealth/*, whose values go to the server named by the path's fourth component
    /// while the handlers are attached. Filters and the show-all and expand toggles are passed on
    /// to every server proxy.
    /// </summary>
    public class SiteHealthClusterProxy : ProxyBase, IDisposable
    {
        // This monitored path must match the one the server proxies read their values from.
        private const string k_systemHealthPath = "/Status/SystemHealth/*";

        private readonly ISiteHealthServerProxyFactory m_serverProxyFactory;
        private readonly ObservableMap<ServerGid, SiteHealthServerProxy> m_serverProxyMap = new ObservableMap<ServerGid, SiteHealthServerProxy>();
        private ReadOnlyDirectoryView m_directoryView;
        private bool m_handlersAttached;
        private bool m_isDocumentGenerationInProgress;
        private bool m_showAllServers = true;
        private string m_serverFilter;
        private string m_deviceFilter;
        private SiteHealthDeviceStatusFilter m_deviceStatusFilter;

        public SiteHealthClusterProxy(ClusterInfo info, ISiteHealthServerProxyFactory serverProxyFactory)
        {
            ClusterInfo = info;
            m_serverProxyFactory = serverProxyFactory;

            m_serverProxyMap.Comparison = (lhs, rhs) => string.Compare(lhs.ServerInfo.Name, rhs.ServerInfo.Name);

            foreach (IServerInfo serverInfo in GuiManager.Instance.SystemCatalog.GetServers(info.Id))
            {
                AddServer_(serverInfo);
            }
            GuiManager.Instance.SystemCatalog.ClusteredServerInfoListChanged[info.Id] += OnClusteredServerInfoListChanged_;

            m_directoryView = new ReadOnlyDirectoryView(info.Id);
            m_directoryView.Open(new[] { k_systemHealthPath }, (view, error) => { ; });

            // The site's access-control roots, each following its catalog status.
            AccessControlRootProxies = GuiManager.Instance.SystemCatalog.GetAccessControlRootStatuses(info.Id)
                .Select(status => new SiteHealthAccessControlRootProxy((AccessControlRootStatus)status)).ToList();
        }

        public List<SiteHealthAccessControlRootProxy> AccessControlRootProxies { get; private set; }

        public ClusterInfo ClusterInfo { get; private set; }

        public ObservableMap<ServerGid, SiteHealthServerProxy> ServerProxyMap
        {
            get { return m_serverProxyMap; }
        }

        public bool IsDocumentGenerationInProgress
        {
            get { return m_isDocumentGenerationInProgress; }
            private set { SetValue_(ref m_isDocumentGenerationInProgress, value, () => IsDocumentGenerationInProgress); }
        }

        public void CancelExport()
        {
            IsDocumentGenerationInProgress = false;
        }

        public void ShowAllServers(bool show)
        {
            m_showAllServers = show;
            foreach (SiteHealthServerProxy proxy in m_serverProxyMap)
                proxy.ShowAllServers = show;
        }

        public void ExpandCollapseServers(bool expand)
        {
            foreach (SiteHealthServerProxy proxy in m_serverProxyMap)
                proxy.IsServerPanelExpanded = expand;
        }

        public void FilterAllServers(string filter)
        {
            m_serverFilter = filter;
            foreach (SiteHealthServerProxy proxy in m_serverProxyMap)
                proxy.FilterServerString = filter;
        }

        public void FilterAllDevices(string filter)
        {
            m_deviceFilter = filter;
            foreach (SiteHealthServerProxy proxy in m_serverProxyMap)
                proxy.FilterDevicesByText(filter);
        }

        public void FilterAllDeviceStatus(SiteHealthDeviceStatusFilter filter)
        {
            m_deviceStatusFilter = filter;
            foreach (SiteHealthServerProxy proxy in m_serverProxyMap)
                proxy.FilterDevicesByStatus(filter);
        }

        public void AttachDirectoryViewHandlers()
        {
            if (m_handlersAttached || m_directoryView == null)
                return;
            m_directoryView.ValueChanged += ViewValueChanged_;
            m_directoryView.ValueDeleted += ViewValueDeleted_;
            m_handlersAttached = true;
        }

        public void DetachDirectoryViewHandlers()
        {
            if (!m_handlersAttached || m_directoryView == null)
                return;
            m_directoryView.ValueChanged -= ViewValueChanged_;
            m_directoryView.ValueDeleted -= ViewValueDeleted_;
            m_handlersAttached = false;
        }

        public void Dispose()
        {
            DetachDirectoryViewHandlers();
            if (m_directoryView != null)
            {
                m_directoryView.Dispose();
                m_directoryView = null;
            }

            GuiManager.Instance.SystemCatalog.ClusteredServerInfoListChanged[ClusterInfo.Id] -= OnClusteredServerInfoListChanged_;
            foreach (SiteHealthServerProxy proxy in m_serverProxyMap)
                proxy.Dispose();
            AccessControlRootProxies.ForEach(proxy => proxy.Dispose());
            m_serverProxyMap.Clear();
        }

        private void AddServer_(IServerInfo serverInfo)
        {
            SiteHealthServerProxy proxy = m_serverProxyFactory.Create(serverInfo);
            if (proxy == null)
                return;
            // A new server gets the toggles and filters already set for the others.
            proxy.ShowAllServers = m_showAllServers;
            proxy.FilterServerString = m_serverFilter;
            proxy.FilterDevicesByText(m_deviceFilter);
            proxy.FilterDevicesByStatus(m_deviceStatusFilter);
            m_serverProxyMap[serverInfo.Id] = proxy;
        }

        private SiteHealthServerProxy FindServer_(string path)
        {
            // "/Status/SystemHealth/<server uuid>/..." splits into "", "Status", "SystemHealth",
            // "<server uuid>", ...
            string[] pathComponents = path.Split('/');
            if (pathComponents.Length < 4)
                return null;
            return m_serverProxyMap.FirstOrDefault(p => p.ServerInfo.Id.UuidString() == pathComponents[3]);
        }

        private void ViewValueChanged_(string path, Iota value, bool bIsLastValue)
        {
            SiteHealthServerProxy proxy = FindServer_(path);
            if (proxy != null)
            {
                proxy.ViewValueAdjustments(path, value);
            }
        }

        private void ViewValueDeleted_(string path, bool bIsLastValue)
        {
            SiteHealthServerProxy proxy = FindServer_(path);
            if (proxy != null)
            {
                proxy.ViewValueDeleted(path);
            }
        }

        private void OnClusteredServerInfoListChanged_(IEnumerable<IServerInfo> addedServers, IEnumerable<ServerGid> removedServers)
        {
            foreach (IServerInfo serverInfo in addedServers)
            {
                SiteHealthServerProxy old;
                if (m_serverProxyMap.TryGetValue(serverInfo.Id, out old))
                    old.Dispose();
                AddServer_(serverInfo);
            }

            foreach (ServerGid gid in removedServers)
            {
                SiteHealthServerProxy proxy;
                if (m_serverProxyMap.TryGetValue(gid, out proxy))
                {
                    proxy.Dispose();
                    m_serverProxyMap.Remove(gid);
                }
            }
        }
    }
}
