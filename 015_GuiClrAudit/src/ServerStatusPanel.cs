using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using GuiClr.Containers;
using GuiClr.App;
using GuiClr.Res;
using EagleClr;
using EagleCs;

using DialogResult = System.Windows.Forms.DialogResult;
using MessageBox = System.Windows.MessageBox;
using Localization = EagleClr.Localization;

namespace GuiClr.Audit
{
	/// <summary>
	/// Callback signature for handlers notified when a device proxy is added.
	/// </summary>
	public delegate void DeviceProxyAddedHandler(ServerStatusPanelDeviceProxy deviceProxy);


	/// <summary>
	/// A tab panel showing the status of the servers in each cluster.
	/// </summary>
	public class ServerStatusPanel : TabPanel
	{
		/// <summary>
		/// UI for this.
		/// </summary>
		protected ServerStatusPanelUI m_ui;

		/// <summary>
		/// Map of cluster ids to cluster proxies.
		/// </summary>
		private ObservableMap<ClusterGid, ServerStatusPanelClusterProxy> m_clusterProxyMap =
			new ObservableMap<ClusterGid, ServerStatusPanelClusterProxy>();

		////
		// Statics
		////

		/// <summary>
		/// Tab image.
		/// </summary>
		private static readonly ImageSource m_eventAuditTabImage =
			ResourceLoader.GetCustomizableImageSource("Search");

		/// <summary>
		/// Constructor.
		/// </summary>
		public ServerStatusPanel()
		{
			Text = Localization.GetString("ServerStatusAuditPanelTitle");
			Image = m_eventAuditTabImage;

			// Create UI object.
			m_ui = new ServerStatusPanelUI();
			// Bindings in the UI resolve ClusterProxyMap and the command properties against this
			// panel.
			m_ui.DataContext = this;

			// Order cluster proxies by cluster name.
			m_clusterProxyMap.Comparison =
				delegate(ServerStatusPanelClusterProxy lhs, ServerStatusPanelClusterProxy rhs) {
					// Orders by ordinal-insensitive culture comparison of names; a null name sorts
					// before any non-null name.
					return string.Compare(lhs.ClusterName, rhs.ClusterName);
				};

			// Configure the current set of cluster proxies to reflect our filter.
			m_clusterProxyMap.Filter = delegate(ServerStatusPanelClusterProxy cluster) {
				// Clusters that are not authenticated or lack the video privilege stay in the map
				// but are hidden from bindings.
				return cluster.IsAuthenticated && (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.Video,cluster.ClusterGid));
			};

			// Apply an initial set of cluster proxies from already loaded clusters.
			foreach (var clusterInfo in m_catalog.Clusters)
				m_clusterProxyMap[clusterInfo.Id] = new ServerStatusPanelClusterProxy(clusterInfo);

			// Track changes in cluster list while this is alive.
			m_catalog.ClusterInfoListChanged += OnClusterInfoListChanged;
		}

		/// <summary>
		/// For implementing IDisposable.
		/// </summary>
		public override void Dispose()
		{
			// Unsubscribe first so no proxy is added to the map while it is being disposed and
			// cleared.
			m_catalog.ClusterInfoListChanged -= OnClusterInfoListChanged;

			// Clear out all filtering to ensure that we will dispose of every proxy in map.
			m_clusterProxyMap.Filter = (cluster) => true;

			// Iterates the proxies after the filter was widened to accept all, so hidden clusters
			// are disposed too.
			foreach (var deviceProxy in m_clusterProxyMap)
				deviceProxy.Dispose();
			m_clusterProxyMap.Clear();

			// Base disposal runs last, after every proxy is released.
			base.Dispose();
		}

		/// <summary>
		/// Implementation of TabContent.
		/// </summary>
		public override FrameworkElement TabContent
		{
			// The same UI instance is returned on every call, so the tab never rebuilds its
			// content.
			get { return m_ui; }
		}

		/// <summary>
		/// Expose map for binding to cluster list.
		/// </summary>
		public ObservableMap<ClusterGid, ServerStatusPanelClusterProxy> ClusterProxyMap
		{
			get { return m_clusterProxyMap; }
		}

		/// <summary>
		/// Catalog.
		/// </summary>
		SystemCatalog m_catalog = GuiManager.Instance.SystemCatalog;

		/// <summary>
		/// Respond to change in cluster list by adding proxies for new clusters and
		/// removing and disposing of the proxies of removed clusters.
		/// </summary>
		void OnClusterInfoListChanged(
			System.Collections.Generic.IEnumerable<ClusterInfo> addedClusters,
			System.Collections.Generic.IEnumerable<ClusterGid> removedClusters)
		{
			// Create proxies for added clusters.
			foreach (var newCluster in addedClusters)
				m_clusterProxyMap[newCluster.Id] = new ServerStatusPanelClusterProxy(newCluster);

			// Remove proxies with matching GID from dictionary.
			ServerStatusPanelClusterProxy proxy;
			// A removed id with no proxy in the map is skipped without error.
			foreach (var removedClusterGid in removedClusters)
				if (m_clusterProxyMap.TryGetValue(removedClusterGid,out proxy))
				{
					// Dispose before removal so the proxy is released even if removal notifies
					// bindings that touch it.
					proxy.Dispose();
					m_clusterProxyMap.Remove(removedClusterGid);
				}
		}

		/// <summary>
		/// The general information command.
		/// </summary>
		FilterCommand m_generalInformationCommand = new
			FilterCommand(Localization.GetString("ServerStatusAuditPanelGeneralInformationCommand"));

		/// <summary>
		/// The network adapters command.
		/// </summary>
		FilterCommand m_networkAdapterCommand = new
			FilterCommand(Localization.GetString("ServerStatusAuditPanelNetworkAdaptersCommand"));

		/// <summary>
		/// The cameras command, exposed to the toolbar through CamerasCommand.
		/// </summary>
		FilterCommand m_cameraCommand = new
			FilterCommand(Localization.GetString("ServerStatusAuditPanelCamerasCommand"));

		/// <summary>
		/// General information command.
		/// </summary>
		public FilterCommand GeneralInfoCommand
		{
			get { return m_generalInformationCommand; }
		}

		public FilterCommand NetworkAdapterCommand
		{
			get { return m_networkAdapterCommand; }
		}

		public FilterCommand CamerasCommand
		{
			get { return m_cameraCommand; }
		}






	}
}
