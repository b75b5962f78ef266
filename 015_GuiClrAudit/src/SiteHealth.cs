/*
 * Builds a tabbed audit panel that shows the health of the clusters the user may audit, as a tree
 * of parent and standalone cluster summaries with one live proxy for the selected cluster. Each
 * added cluster gets a read-only directory view on the site-health status paths, and its updates
 * are deserialized into a per-site cache and copied into matching summaries. Catalog events
 * rebuild the summary list, which keeps only the selected proxy. Selecting a summary finds or
 * creates a proxy, moves the directory handlers to it and reapplies the current search and status
 * filters. Toolbar commands toggle their Selected flag, and two of them call back into the panel
 * for the selected proxy.
 */
using Drawing = System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Audit
{
  /// <summary>
  /// Serves as the tab's data context, so its public properties and commands are what the view
  /// binds to.
  /// </summary>
  public class SiteHealth : TabPanel
  {
    protected SiteHealthView m_ui = new SiteHealthView();
    /// <summary>
    /// Holds one open directory view per cluster id. The key set also stops a cluster from being
    /// subscribed twice. Entries are disposed when their cluster is removed and in Dispose.
    /// </summary>
    private readonly Dictionary<ClusterGid, ReadOnlyDirectoryView> m_listeningClusters = new Dictionary<ClusterGid, ReadOnlyDirectoryView>();
    /// <summary>
    /// Holds the latest health info per site id, kept even when no summary matched. Summaries are
    /// rebuilt from scratch, so this cache is how a known status survives a rebuild. Entries are
    /// never removed here.
    /// </summary>
    private readonly Dictionary<ClusterGid, SiteHealthInfo> m_siteHealthInfoCache = new Dictionary<ClusterGid, SiteHealthInfo>();

    public SiteHealth()
    : base(null, null)
    {
      Text = Localization.GetString("ServerStatusAuditPanelTitle");
      Image = ResourceLoader.GetCustomizableImageSource("Search");
      // Must be set before any proxy is created, because UpdateSelectedClusterProxy_ passes this
      // factory to each new proxy.
      m_siteHealthServerFactory = new SiteHealthServerProxyFactory();

      m_ui.DataContext = this;

      GeneralInfoCommand = new FilterCommand(
        ResourceLoader.GetSvgSource("SvgIconsSiteHealthGeneralInfo"),
        Localization.GetString("ServerStatusAuditPanelGeneralInformationCommand"));
      CloudServiceCommand = new FilterCommand(
        ResourceLoader.GetSvgSource("SvgIconsSiteHealthCloud"),
        Localization.GetString("ServerStatusAuditPanelCloudServiceCommand"));
      NetworkAdapterCommand = new FilterCommand(
        ResourceLoader.GetSvgSource("SvgIconsSiteHealthWifiAlt16"),
        Localization.GetString("ServerStatusAuditPanelNetworkAdaptersCommand"));
      CamerasCommand = new FilterCommand(
        ResourceLoader.GetSvgSource("SvgIconsSiteHealthCamera"),
        Localization.GetString("ServerStatusAuditPanelCamerasCommand"));
      HardwareCommand = new FilterCommand(
        ResourceLoader.GetSvgSource("SvgIconsSiteHealthHardDrive"),
        Localization.GetString("ServerStatusAuditPanelHardwareCommand"));
      AccessControlRootCommand = new FilterCommand(
        ResourceLoader.GetSvgSource("SvgIconsSiteHealthAccessControlServer"),
        Localization.GetString("ServerStatusAccessControlSystemCommand"));

      // Must exist before SelectedClusterSummary is first set below, because
      // UpdateSelectedClusterProxy_ reads its Selected flag for the new proxy.
      ShowAllServersCommand = new ShowAllServersCommand(this);
      CollapseExpandAllCommand = new CollapseExpandAllCommand(this);

      // Only clusters for which the user holds the audit-panel privilege are listed.
      var clusters = GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters()
                               .Where(c => GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ServerAuditPanel, c.Id));

      // Treats every current cluster as newly added with nothing removed. This opens the directory
      // views and builds the summaries before the catalog event is subscribed.
      OnAuthenticatedClusterInfoListChanged_(clusters, Enumerable.Empty<ClusterGid>());

      // Picks the first summary in name order, or null when the list is empty. The setter then
      // creates the proxy for it.
      SelectedClusterSummary = ClusterSummaries.FirstOrDefault();
      GuiManager.Instance.SystemCatalog.AuthenticatedClustersChanged += OnAuthenticatedClusterInfoListChanged_;
    }

    public override void Close()
    {
      // Is true when no proxies exist, so an empty panel closes without asking.
      bool allDocumentGenerationComplete = m_clusterProxies.All(cluster => cluster.IsDocumentGenerationInProgress == false);
      if (!allDocumentGenerationComplete)
      {
        bool confirmationResult = DialogManager.ShowModalMessageBox(Localization.GetString("SiteHealthExportInProgress"),
            Localization.GetString("SiteHealthExportExitError"), DialogManager.Buttons.OKCancel, DialogManager.Icon.Warning);

        // Cancel keeps the panel open. OK cancels every proxy's export and then closes.
        if (!confirmationResult)
          return;

        //Cancel all document generation
        foreach (var proxy in m_clusterProxies)
        {
          proxy.CancelExport();
        }
      }

      base.Close();
    }

    public override void Dispose()
    {
      // Unsubscribes from the catalog first, so no rebuild can run while the views and proxies are
      // being torn down.
      GuiManager.Instance.SystemCatalog.AuthenticatedClustersChanged -= OnAuthenticatedClusterInfoListChanged_;
      foreach (var item in this.m_listeningClusters)
      {
        GuiManager.Instance.SystemCatalog.ClusterInfoChanged[item.Key] -= OnClusterInfoChanged_;

        var roDirectoryView = item.Value;
        roDirectoryView.ValueChanged -= OnSiteHealthValueChanged_;
        roDirectoryView.Dispose();
      }

      // Disposes every proxy, including the selected one.
      foreach (var type in this.ClusterProxies)
      {
        type.Dispose();
      }

      ClusterProxies.Clear();
      ClusterSummaries.Clear();

      base.Dispose();
    }

    /// <summary>
    /// Does nothing when no cluster is selected. The same holds for ExpandCollapseServers.
    /// </summary>
    public void ShowAllServers(bool show)
    {
      if (SelectedClusterProxy != null)
      {
        SelectedClusterProxy.ShowAllServers(show);
      }
    }

    public void ExpandCollapseServers(bool expand)
    {
      if (SelectedClusterProxy != null)
      {
        SelectedClusterProxy.ExpandCollapseServers(expand);
      }
    }

    /// <summary>
    /// Searches the root summaries first and then one level of their children. Child sites sit
    /// under a parent root, so they are found in the second pass. Anything deeper is not searched.
    /// </summary>
    private SiteHealthClusterSummary FindClusterSummary_(ClusterGid id)
    {
      SiteHealthClusterSummary foundSummary = ClusterSummaries.FirstOrDefault(s => s.ClusterGid == id);

      if (foundSummary != null)
      {
        return foundSummary;
      }

      return ClusterSummaries.SelectMany(s => s.Children.OfType<SiteHealthClusterSummary>()).FirstOrDefault(s => s.ClusterGid == id);
    }

    /// <summary>
    /// Returns null for null input. A parent gets its children sorted by name. A child is wrapped
    /// in a parent container of Unknown status, and that container is returned instead of the child
    /// itself. Anything else stands alone. Status comes from the cache, or is Unknown when nothing
    /// has arrived yet.
    /// </summary>
    private SiteHealthClusterSummary CreateClusterSummaryRoot_(ClusterInfo clusterInfo)
    {
      if (clusterInfo == null)
      {
        return null;
      }

      SiteHealthInfo info = null;
      m_siteHealthInfoCache.TryGetValue(clusterInfo.Id, out info);

      var clusterSummary = new SiteHealthClusterSummary()
      {
        ClusterGid = clusterInfo.Id,
        LastKnownName = clusterInfo.Name,
        IsAuthenticated = clusterInfo.IsAuthenticated,
        ClusterStatus = info != null ? info.SiteState : SiteHealthClusterStatus.Unknown,
      };

      if (ClusterOps.IsParent(clusterInfo))
      {
        clusterSummary.Children = clusterInfo.ChildIds.Select(childGid => CreateClusterSummaryChild_(childGid, clusterInfo))
                                                      .OrderBy(c => c.LastKnownName)
                                                      .Cast<IHierarchicalObject>()
                                                      .ToList();
      }
      else if (ClusterOps.IsChild(clusterInfo))
      {
        // May be null; the parent container is then shown as not authenticated.
        ClusterInfo parentClusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterInfo.ParentId);

        var parentContainer = new SiteHealthClusterSummary()
        {
          ClusterGid = clusterInfo.ParentId,
          LastKnownName = ClusterOps.GetLastKnownParentSiteName(clusterInfo),
          IsAuthenticated = parentClusterInfo != null ? parentClusterInfo.IsAuthenticated : false,
          ClusterStatus = SiteHealthClusterStatus.Unknown,
          Children = new List<IHierarchicalObject>() { clusterSummary }
        };

        return parentContainer;
      }

      return clusterSummary;
    }

    private SiteHealthClusterSummary CreateClusterSummaryChild_(ClusterGid childGid, ClusterInfo parentInfo)
    {
      SiteHealthInfo info = null;
      m_siteHealthInfoCache.TryGetValue(childGid, out info);

      // An authenticated child supplies its own name and state. Otherwise the name comes from the
      // parent's record and the child counts as not authenticated.
      ClusterInfo authenticatedChild = GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters()
                                                                   .FirstOrDefault(c => c.Id == childGid);

      return new SiteHealthClusterSummary()
      {
        ClusterGid = childGid,
        LastKnownName = authenticatedChild != null ? authenticatedChild.Name : ClusterOps.GetLastKnownChildSiteName(parentInfo, childGid),
        IsAuthenticated = authenticatedChild != null ? authenticatedChild.IsAuthenticated : false,
        ClusterStatus = info != null ? info.SiteState : SiteHealthClusterStatus.Unknown,
      };
    }

    /// <summary>
    /// Roots are the parents plus the clusters that are neither parents nor a child of any listed
    /// cluster. Example: with A (parent of B), B and C listed, the roots are A, holding B, and C. A
    /// child whose parent is not listed also becomes a root and is shown inside a parent container.
    /// </summary>
    private void UpdateClusterSummaryList_()
    {
      var authenticatedClusters = GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters()
                                                              .Where(c => GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ServerAuditPanel, c.Id));

      var listOfChildren = authenticatedClusters.SelectMany(c => c.ChildIds).Distinct();
      var singleClustersNotParentNorChildren = authenticatedClusters.Where(c => !ClusterOps.IsParent(c) && !listOfChildren.Contains(c.Id));
      var sortedClusters = authenticatedClusters.Where(c => ClusterOps.IsParent(c)).Concat(singleClustersNotParentNorChildren);

      ClusterSummaries.Clear();

      foreach (var cluster in sortedClusters)
      {
        ClusterSummaries.Add(CreateClusterSummaryRoot_(cluster));
      }

      // Rebuilding the summaries also starts a new proxy list that keeps only the selected proxy;
      // the others are disposed. The next selection therefore usually creates a fresh proxy.
      var oldProxies = ClusterProxies;
      // Assigning through the property raises its change notification for the new list.
      ClusterProxies = new List<SiteHealthClusterProxy>();
      foreach (var oldProxy in oldProxies)
      {
        if (oldProxy == SelectedClusterProxy)
          ClusterProxies.Add(oldProxy);
        else
          oldProxy.Dispose();
      }
    }

    /// <summary>
    /// Resolves the summary's id against the authenticated clusters. A container for a parent that
    /// is not authenticated therefore yields no proxy.
    /// </summary>
    private void UpdateSelectedClusterProxy_()
    {
      ClusterInfo selectedClusterInfo = null;

      if (m_selectedClusterSummary != null)
      {
        selectedClusterInfo = GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters()
                                                               .FirstOrDefault(c => c.Id == (Gid)m_selectedClusterSummary.ClusterGid);
      }

      // Clearing first detaches the handlers of the previous proxy before another one is attached.
      SelectedClusterProxy = null;

      if (selectedClusterInfo != null)
      {
        // Reuses a proxy whose ClusterInfo equals the current catalog entry. If there is none, a
        // new proxy is created and kept in the list.
        var proxy = ClusterProxies.FirstOrDefault(p => p.ClusterInfo == selectedClusterInfo);

        if (proxy == null)
        {
          proxy = new SiteHealthClusterProxy(selectedClusterInfo, m_siteHealthServerFactory);
          ClusterProxies.Add(proxy);
        }

        SelectedClusterProxy = proxy;
        // A new or reused proxy takes the current show-all state from the toolbar command.
        SelectedClusterProxy?.ShowAllServers(ShowAllServersCommand.Selected);
      }
    }

    /// <summary>
    /// Ignores values that are not extended iotas. Otherwise it deserializes a health record,
    /// caches it by site id, and then updates the name and status of the matching summary in place.
    /// </summary>
    private void OnSiteHealthValueChanged_(string path, Iota value, bool bIsLastChange)
    {
      if (ClusterSummaries == null)
      {
        return;
      }

      IotaExtended extendedValue = value as IotaExtended;

      if (extendedValue == null)
      {
        return;
      }

      SiteHealthInfo info = Serializer.Deserialize<SiteHealthInfo>(extendedValue.Value);

      if (info != null && info.SiteGid != null)
      {
        // Caching happens before the summary lookup, so a status that arrives before its summary
        // exists still shows after the next rebuild.
        m_siteHealthInfoCache[info.SiteGid] = info;

        var summaryToUpdate = FindClusterSummary_(info.SiteGid);

        if (summaryToUpdate == null)
        {
          return;
        }

        summaryToUpdate.ClusterGid = info.SiteGid;
        summaryToUpdate.LastKnownName = info.SiteName;
        summaryToUpdate.ClusterStatus = info.SiteState;
      }
    }

    private void OnClusterInfoChanged_(ClusterInfo info)
    {
      // Any change to a listened cluster rebuilds the whole summary list.
      UpdateClusterSummaryList_();
    }

    /// <summary>
    /// Handles removals before additions. A removed cluster loses its catalog subscription, its
    /// directory view and, if selected, the selected proxy. An added cluster is subscribed only if
    /// its id is not already listened to.
    /// </summary>
    private void OnAuthenticatedClusterInfoListChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
    {
      foreach (var removedClusterGid in removedClusters)
      {
        GuiManager.Instance.SystemCatalog.ClusterInfoChanged[removedClusterGid] -= OnClusterInfoChanged_;
        if (m_listeningClusters.TryGetValue(removedClusterGid, out ReadOnlyDirectoryView roDirectoryView))
        {
          roDirectoryView.ValueChanged -= OnSiteHealthValueChanged_;
          roDirectoryView.Dispose();
        }

        m_listeningClusters.Remove(removedClusterGid);

        if (SelectedClusterProxy != null)
        {
          if (SelectedClusterProxy.ClusterInfo.Id == removedClusterGid)
          {
            SelectedClusterProxy = null;
          }
        }
      }

      foreach (var addedCluster in addedClusters)
      {
        if (!m_listeningClusters.ContainsKey(addedCluster.Id))
        {
          var directoryView = new ReadOnlyDirectoryView(addedCluster.Id);
          m_listeningClusters.Add(addedCluster.Id, directoryView);

          directoryView.ValueChanged += OnSiteHealthValueChanged_;
          // The wildcard subscribes to every entry under the site-health status path. Its values
          // arrive in OnSiteHealthValueChanged_.
          directoryView.Open(new[] { "/Status/SiteHealth/*" }, (view, error) => { ; });

          GuiManager.Instance.SystemCatalog.ClusterInfoChanged[addedCluster.Id] += OnClusterInfoChanged_;
        }
      }

      // Rebuilds on every call, including when both lists are empty.
      UpdateClusterSummaryList_();
    }

    public override FrameworkElement TabContent
    {
      get { return m_ui; }
    }

    public SiteHealthClusterSummary SelectedClusterSummary
    {
      set
      {
        // Setting the summary that is already selected changes nothing.
        if (m_selectedClusterSummary == value)
        {
          return;
        }

        // The proxy is resolved only after the new summary is stored, because
        // UpdateSelectedClusterProxy_ reads the field.
        SetValue_(ref m_selectedClusterSummary, value, () => this.SelectedClusterSummary);
        UpdateSelectedClusterProxy_();
      }

      get { return m_selectedClusterSummary; }
    }

    public SortedObservableCollection<SiteHealthClusterSummary> ClusterSummaries
    {
      get { return m_clusterSummaries; }
    }

    public List<SiteHealthClusterProxy> ClusterProxies
    {
      get { return m_clusterProxies; }
      private set
      {
        SetValue_(ref m_clusterProxies, value, () => this.ClusterProxies);
      }
    }

    /// <summary>
    /// The setter has no equality check, so assigning the same proxy again still detaches and
    /// reattaches its handlers. A new proxy gets all three current filters, so it matches the
    /// search state already typed. Listeners of SelectedClusterSummary are notified as well.
    /// </summary>
    public SiteHealthClusterProxy SelectedClusterProxy
    {
      get { return m_selectedClusterProxy; }
      private set
      {
        if (m_selectedClusterProxy != null)
        {
          m_selectedClusterProxy.DetachDirectoryViewHandlers();
        }

        SetValue_(ref m_selectedClusterProxy, value, () => this.SelectedClusterProxy);

        if (m_selectedClusterProxy != null)
        {
          m_selectedClusterProxy.AttachDirectoryViewHandlers();
          m_selectedClusterProxy.FilterAllServers(m_searchText);
          m_selectedClusterProxy.FilterAllDeviceStatus(m_deviceStatusFilter);
          m_selectedClusterProxy.FilterAllDevices(m_deviceSearchText);
        }

        RaisePropertyChanged_(() => SelectedClusterSummary);
      }
    }

    public string SearchText
    {
      get { return m_searchText; }
      set 
      { 
        // The server filter is reapplied even when SetValue_ reports no change. The device text
        // and status setters below filter only when it reports one.
        SetValue_(ref m_searchText, value, () => this.SearchText);

        if (SelectedClusterProxy != null)
        {
          SelectedClusterProxy.FilterAllServers(m_searchText);
        }
      }
    }

    public string DeviceSearchText
    {
      get { return m_deviceSearchText; }
      set 
      { 
        if(SetValue_(ref m_deviceSearchText, value, () => this.DeviceSearchText))
        {
          if (SelectedClusterProxy != null)
          {
            SelectedClusterProxy.FilterAllDevices(m_deviceSearchText);
          }
        }
      }
    }

    public List<SiteHealthDeviceStatusFilter> DeviceStatusOptions
    {
      // Builds a new list on every read, with the enum's values ordered by their underlying
      // numbers.
      get { return Enum.GetValues(typeof(SiteHealthDeviceStatusFilter)).Cast<SiteHealthDeviceStatusFilter>().ToList(); }
    }

    public SiteHealthDeviceStatusFilter DeviceStatusFilter
    {
      get { return m_deviceStatusFilter; }
      set 
      { 
        if(SetValue_(ref m_deviceStatusFilter, value, () => this.DeviceStatusFilter))
        {
          if (SelectedClusterProxy != null)
          {
            SelectedClusterProxy.FilterAllDeviceStatus(m_deviceStatusFilter);
          }
        }
      }
    }

    public FilterCommand GeneralInfoCommand { get; private set; }
    public FilterCommand HardwareCommand { get; private set; }
    public FilterCommand CloudServiceCommand { get; private set; }
    public FilterCommand NetworkAdapterCommand { get; private set; }
    public FilterCommand CamerasCommand { get; private set; }
    public FilterCommand AccessControlRootCommand { get; private set; }

    public ShowAllServersCommand ShowAllServersCommand { get; private set; }
    public CollapseExpandAllCommand CollapseExpandAllCommand { get; private set; }

    private SiteHealthClusterSummary m_selectedClusterSummary;
    /// <summary>
    /// Keeps summaries ordered by last known name, using the culture-sensitive string.Compare.
    /// </summary>
    private readonly SortedObservableCollection<SiteHealthClusterSummary> m_clusterSummaries = new SortedObservableCollection<SiteHealthClusterSummary>((lhs, rhs) => string.Compare(lhs.LastKnownName, rhs.LastKnownName));
    private List<SiteHealthClusterProxy> m_clusterProxies = new List<SiteHealthClusterProxy>();
    private SiteHealthClusterProxy m_selectedClusterProxy;

    private string m_searchText;
    private string m_deviceSearchText;
    /// <summary>
    /// Starts as the enum's zero value until the view sets it.
    /// </summary>
    private SiteHealthDeviceStatusFilter m_deviceStatusFilter;

    private readonly SiteHealthServerProxyFactory m_siteHealthServerFactory;
  }

  /// <summary>
  /// Starts selected. Executing only flips Selected; the command does not call back into the panel.
  /// </summary>
  public class FilterCommand : Command
  {
    public FilterCommand(DrawingGroup vector, string toolTip)
    {
      VectorSource = vector;
      ToolTip = toolTip;
      Selected = true;
    }

    override protected void Execute_()
    {
      Selected = !Selected;
    }
  }

  /// <summary>
  /// Starts selected, which UpdateSelectedClusterProxy_ passes to each new proxy. Each execution
  /// flips the flag, swaps between two tooltip texts and forwards the new state to the panel.
  /// </summary>
  public class ShowAllServersCommand: Command
  {
    public ShowAllServersCommand(SiteHealth panel)
    {
      m_panel = panel;
      Selected = true;
      VectorSource = ResourceLoader.GetSvgSource("SvgIconsSiteHealthServer");
      ToolTip = Localization.GetString("ServerStatusAuditPanelIssueServers");
    }

    override protected void Execute_()
    {
      Selected = !Selected;
      if (Selected)
        ToolTip = Localization.GetString("ServerStatusAuditPanelIssueServers");
      else
        ToolTip = Localization.GetString("ServerStatusAuditPanelAllServers");
      m_panel.ShowAllServers(Selected);
    }

    private SiteHealth m_panel;
  }

  /// <summary>
  /// Each execution flips Selected, swaps the icon and tooltip, and passes the negated flag to the
  /// panel as the expand argument. Example: from unselected, the first execution sets Selected true
  /// and calls ExpandCollapseServers(false), which collapses the servers. The control then offers
  /// expand.
  /// </summary>
  public class CollapseExpandAllCommand : Command
  {
    public CollapseExpandAllCommand(SiteHealth panel)
    {
      m_panel = panel;
      VectorSource = ResourceLoader.GetSvgSource("SvgIconsSiteHealthMinimize");
      ToolTip = Localization.GetString("SystemExplorerCollapseAll");
    }

    override protected void Execute_()
    {
      Selected = !Selected;
      if(Selected)
      {
        VectorSource = ResourceLoader.GetSvgSource("SvgIconsSiteHealthMaximize");
        ToolTip = Localization.GetString("SystemExplorerExpandAll");
      }
      else
      {
        VectorSource = ResourceLoader.GetSvgSource("SvgIconsSiteHealthMinimize");
        ToolTip = Localization.GetString("SystemExplorerCollapseAll");
      }
      m_panel.ExpandCollapseServers(!Selected);
    }

    private SiteHealth m_panel;
  }
}
