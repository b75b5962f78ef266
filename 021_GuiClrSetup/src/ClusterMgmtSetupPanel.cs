using GuiClr.App;
using GuiClr.Containers; // For ObservableMap
using GuiClr.Client.SetupWindows;
using static GuiClr.Behaviours.ListViewSortingBehaviours;
using GuiClr.Res;

namespace GuiClr.Setup
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Security.Authentication;
  using System.Windows;
  using Localization = EagleClr.Localization;

  /// <summary>
  /// A panel to allow a user to manage the clusters of the current system
  /// </summary>
  public class ClusterMgmtSetupPanel : TabPanel
  {
    private IClusterMgmtProxy m_selectedObject;
    private bool m_bShowOverlay;
    private ClusterMgmtSetupPanelUI m_ui;

    /// <summary>
    /// A descriptor for my only tab of setup
    /// </summary>
    /// <returns>The descriptor</returns>
    public static ISetupPageInfo Info
    {
      get
      {
        return new TabPanelSetupPage<ClusterMgmtSetupPanel>(Localization.GetString( "ClusterMgmtSetupTitle" ),
                                                            ResourceLoader.GetSvgSource( "SvgIconsSetupClusterManagement" ),
                                                            Localization.GetString( "SetupCategoryOther" ),
                                                            OnSetupAvailabilityChanged_,
                                                             ( setupInfo ) => (TabPanel)GuiManager.Instance.CreateClusterMgmtPanel() );
      }
    }

    /// <summary>
    /// A filter for availability of tab
    /// </summary>
    /// <param name="info">What the availability should be</param>
    /// <returns>true if valid, false otherwise</returns>
    protected static bool OnSetupAvailabilityChanged_( ref SetupAvailabilityInfo info )
    {
      // Only cluster gids can open this tab; a null gid or any other gid type hides it.
      if ( info.gid == null || info.gid.Type != GidType.Cluster )
        return false;

      var clusterId = info.gid as ClusterGid;
      // The tab is also hidden when the gid names a cluster that is not in the catalog.
      var cluster = GuiManager.Instance.SystemCatalog.Clusters.FirstOrDefault( c => c.Id == clusterId );

      if ( cluster == null )
        return false;

      // Either setting the cluster parent is allowed, or editing a cluster that already has a parent
      if ( !GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.SetClusterParent, cluster.Id ) )
      {
        // Without SetClusterParent, the tab is still shown if the user may edit the cluster and it
        // already has a parent.
        if ( !GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.EditCluster, cluster.Id ) ||
             cluster.ParentId == null )
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// The overlay text
    /// </summary>
    public string OverlayText { get { return m_overlayString; } set { m_overlayString = value; OnPropertyChanged_("OverlayText"); } }

    private string m_overlayString = "";


    private ObservableMap<ClusterGid, ClusterMgmtCluster> m_clusters = new ObservableMap<ClusterGid, ClusterMgmtCluster>();
    private ISystemCatalog m_catalog = GuiManager.Instance.SystemCatalog;

    /// <summary>
    /// Cluster management setup panel constructor
    /// </summary>
    public ClusterMgmtSetupPanel()
      : base( null, null )
    {
      Text = Localization.GetString( "ClusterMgmtSetupPageTitle" );
      Image = ResourceLoader.GetImageSource( "Cluster" );

      // Set before any cluster is inserted, so top-level clusters are ordered by name and then by
      // gid from the start.
      m_clusters.Comparison = CompareClusters_;
      m_ui = new ClusterMgmtSetupPanelUI();
      m_ui.DataContext = this;

      // Enable broadcasting to all services (primarily so other clusters can be pinged
      // over Broadcast and this in turn can merge)
      GuiManager.Instance.ClusterManager.SetNodeServiceBroadcastMode( true );
      // Removed again in Dispose, together with switching broadcast mode back off.
      GuiManager.Instance.ClusterManager.HandlingClusterRequest += OnClusterRequestStateChanged_;

      // Create tree
      IList<ClusterMgmtCluster> clustersToMove = new List<ClusterMgmtCluster>();
      // First pass: every cluster is added at top level, so each parent can be found whatever
      // order the catalog uses.
      foreach ( var cluster in m_catalog.Clusters )
      {
        var newCluster = new ClusterMgmtCluster( cluster );
        newCluster.ParentAdded += OnParentClusterAdded_;
        newCluster.ParentRemoved += OnParentClusterRemoved_;
        newCluster.ParentVisibilityChanged += OnParentVisibilityChanged_;

        // The indexer replaces an earlier entry with the same id instead of throwing.
        m_clusters[cluster.Id] = newCluster;

        // For hierarchies the tree needs to be built with children knowing what their parents are
        // so we need to move the childrens into their proper places after they get added otherwise
        // children will get lost in the tree
        if ( newCluster.ParentClusterId != null )
        {
          clustersToMove.Add( newCluster );
        }
      }

      // Second pass: a child moves only if its parent is still top-level, lists it as a child and
      // is visible. Otherwise the child stays top-level.
      foreach ( var cluster in clustersToMove.OrderByDescending( c => GetDepth_( c, clustersToMove.Count ) ) )
      {
        var tempCluster = cluster;
        ClusterMgmtCluster parent;
        if ( m_clusters.TryGetValue( cluster.ParentClusterId, out parent ) &&
             parent.ChildClusterIds.Any( c => c.Equals( tempCluster.Gid ) ) &&
             parent.IsVisible )
        {
          // Taken out of the top-level map before being attached, so it never appears twice in the
          // tree.
          m_clusters.Remove( cluster.Gid.ToClusterGid );
          parent.AddChild( cluster );
        }
      }

      Sort_( "Name", ListSortDirection.Ascending );
      // Subscribed last, so catalog changes cannot arrive while the tree is only half built.
      m_catalog.ClusterInfoListChanged += OnClusterInfoListChanged_;
    }

    /// <summary>
    /// Number of ancestors reachable through the top-level map, at most maxDepth
    /// </summary>
    private int GetDepth_( ClusterMgmtCluster cluster, int maxDepth )
    {
      int depth = 0;
      ClusterMgmtCluster parent;
      var parentId = cluster.ParentClusterId;
      while ( parentId != null && depth < maxDepth && m_clusters.TryGetValue( parentId, out parent ) && parent != null )
      {
        ++depth;
        parentId = parent.ParentClusterId;
      }
      return depth;
    }

    /// <summary>
    /// Cluster management setup panel destructor
    /// </summary>
    public override void Dispose()
    {
      base.Dispose();

      // Clearing the selection also removes the per-item catalog handler it registered.
      SelectedObject = null;

      // Revert back to default state
      GuiManager.Instance.ClusterManager.SetNodeServiceBroadcastMode( false );
      GuiManager.Instance.ClusterManager.HandlingClusterRequest -= OnClusterRequestStateChanged_;

      m_catalog.ClusterInfoListChanged -= OnClusterInfoListChanged_;
      // Only top-level clusters are visited here; children are reached through their parents.
      foreach ( var cluster in m_clusters )
      {
        cluster.ParentAdded -= OnParentClusterAdded_;
        cluster.ParentRemoved -= OnParentClusterRemoved_;
        cluster.ParentVisibilityChanged -= OnParentVisibilityChanged_;
        cluster.Dispose();
      }
      m_clusters.Clear();
    }

    /// <summary>
    /// Compares two clusters by alphabetically and then by their ids
    /// </summary>
    /// <param name="lhs">The left handed cluster</param>
    /// <param name="rhs">The right handed cluster</param>
    /// <returns></returns>
    private static int CompareClusters_( ClusterMgmtCluster lhs, ClusterMgmtCluster rhs )
    {
      // Equal names fall back to the gid, so two clusters both named "A" still sort in a fixed
      // order.
      int sCompare = string.Compare( lhs.Name, rhs.Name );
      if ( sCompare != 0 )
        return sCompare;

      return lhs.Gid.CompareTo( rhs.Gid );
    }

    /// <summary>
    /// Has the panel's visual tree
    /// </summary>
    public override FrameworkElement TabContent { get { return m_ui; } }

    /// <summary>
    /// The currently selected object
    /// </summary>
    public IClusterMgmtProxy SelectedObject
    {
      get { return m_selectedObject; }
      set
      {
        // Unregister from the previously selected object
        var selectedObject = m_selectedObject;
        // Unregisters by the runtime type of the previous selection, using the same gid the
        // handler was added with.
        if ( selectedObject is ClusterMgmtCluster )
          m_catalog.ClusterInfoChanged[selectedObject.Gid as ClusterGid] -= OnClusterInfoChanged_;
        else if ( selectedObject is ClusterMgmtServer )
          m_catalog.ServerInfoChanged[selectedObject.Gid as ServerGid] -= OnServerInfoChanged_;

        if ( selectedObject != null )
          selectedObject.IsSelected = false;
        
        m_selectedObject = value;

        // Register for any changes to the selected item which require a refresh of available actions
        if ( value != null )
        {
          // Exact type checks: a subclass of either proxy type gets no change handler.
          if (value.GetType() == typeof(ClusterMgmtCluster))
            m_catalog.ClusterInfoChanged[m_selectedObject.Gid as ClusterGid] += OnClusterInfoChanged_;
          else if (value.GetType() == typeof(ClusterMgmtServer))
            m_catalog.ServerInfoChanged[m_selectedObject.Gid as ServerGid] += OnServerInfoChanged_;
        }
        OnPropertyChanged_( "SelectedObject" );
      }
    }

    private void OnClusterInfoChanged_( ClusterInfo clusterInfo )
    {
      // When a selected item loses authentication, the selection is cleared so its actions are no
      // longer offered.
      if ( SelectedObject != null &&
           clusterInfo.IsAuthenticated == false )
      {
        SelectedObject = null;
      }
    }

    /// <summary>
    /// Updates the whole tree and its related available items
    /// </summary>
    /// <param name="gid">The gid of the cluster whose visibility changed</param>
    /// <param name="visible">True if set visible, false otherwise</param>
    private void OnParentVisibilityChanged_( ClusterGid gid, bool visible )
    {
      ClusterMgmtCluster cluster;
      // Only top-level clusters are handled; an unknown gid is ignored.
      if ( !m_clusters.TryGetValue( gid, out cluster ) || cluster == null )
        return;

      // The following logic will build/destroy parents in a bottom-up approach to ensure proper
      // aggregate grids are in place. Temporarily moving clusters into a dummy cluster and then building up
      // the tree is very expensive as we will invoke adding the children cluster for each one
      // which will move them one by one to their new parents.
      if ( visible && cluster.ChildClusterIds != null )
      {
        // Each call moves one child out of the top-level map and into this cluster, going from the
        // last child id to the first.
        for ( var cIndex = cluster.ChildClusterIds.Count() - 1; cIndex >= 0; --cIndex )
        {
          OnParentClusterAdded_( cluster.ChildClusterIds.ElementAt( cIndex ), cluster.Gid.ToClusterGid );
        }
      }
      else
      {
        // We need to turn it into a list in order to manipulating/deletions mid-flight
        var childrenList = cluster.Children.OfType<ClusterMgmtCluster>().ToList();

        for ( var cIndex = childrenList.Count() - 1; cIndex >= 0; --cIndex )
        {
          OnParentClusterRemoved_( childrenList[cIndex].Gid.ToClusterGid, cluster.Gid.ToClusterGid );
        }
      }

      // If this cluster is visible and has a parentId let's add ourself to said parent
      // so it also gets updated.
      if ( visible &&
           cluster.ParentClusterId != null )
      {
        // Attached to its own parent only after its children are in place, so the tree is built
        // bottom-up.
        OnParentClusterAdded_( cluster.Gid.ToClusterGid, cluster.ParentClusterId );
      }
    }

    /// <summary>
    /// Adds a child cluster to a parent already in the tree - does only work for top-level 
    /// parent clusters
    /// </summary>
    /// <param name="childId">The gid of the child cluster</param>
    /// <param name="parentId">The gid of the parent cluster</param>
    private void OnParentClusterAdded_( ClusterGid childId, ClusterGid parentId )
    {
      ClusterMgmtCluster mgmtParentCluster;
      // Both parent and child must be top-level; otherwise nothing moves.
      if ( !m_clusters.TryGetValue( parentId, out mgmtParentCluster ) || mgmtParentCluster == null )
        return;

      ClusterMgmtCluster mgmtChildCluster;
      if ( !m_clusters.TryGetValue( childId, out mgmtChildCluster ) || mgmtChildCluster == null )
        return;
      
      // Move cluster
      m_clusters.Remove( childId );
      // Removed from the top-level map first, so the child is never listed in two places.
      mgmtParentCluster.AddChild( mgmtChildCluster );
    }

    /// <summary>
    /// Removes a child cluster from a parent already in the tree - does only work for top-level 
    /// parent clusters
    /// </summary>
    /// <param name="childId">The gid of the child cluster</param>
    /// <param name="parentId">The gid of the parent cluster</param>
    private void OnParentClusterRemoved_( ClusterGid childId, ClusterGid parentId )
    {
      ClusterMgmtCluster parentCluster;
      if ( !m_clusters.TryGetValue( parentId, out parentCluster ) || parentCluster == null )
        return;

      // Null when the id is not a child of this parent or is not a cluster; then nothing changes.
      ClusterMgmtCluster child = parentCluster.RemoveChild( childId ) as ClusterMgmtCluster;
      if ( child == null )
        return;

      // The detached child goes back to top level.
      m_clusters.Add( child.Gid.ToClusterGid, child );
    }

    /// <summary>
    /// Handle updates of server info to refresh the actions available
    /// </summary>
    /// <param name="newServer">The updated server</param>
    private void OnServerInfoChanged_( IServerInfo newServer )
    {
      // Same rule as for clusters: losing authentication clears the selection.
      if ( SelectedObject != null &&
           newServer.IsAuthenticated == false )
      {
        SelectedObject = null;
      }
    }

    /// <summary>
    /// The list of clusters
    /// </summary>
    public System.Collections.IEnumerable Clusters { get { return m_clusters; } }

    /// <summary>
    /// The command to sort the clusters
    /// </summary>
    public Command SortCommand { get { return new Command( null, Sort_ ); } }

    /// <summary>
    /// Gets or sets whether an overlay should be shown or not
    /// </summary>
    public bool ShowOverlay
    {
      get { return m_bShowOverlay; }
      set
      {
        m_bShowOverlay = value;
        OnPropertyChanged_( "ShowOverlay" );
      }
    }

    /// <summary>
    /// Handler for feedback when an action has been handled
    /// </summary>
    private void OnClusterRequestStateChanged_( ClusterRequestAction action, bool bIsProcessing )
    {
      // For any other action the previous overlay text is kept.
      switch ( action )
      {
        case ClusterRequestAction.Join:
          OverlayText = ms_overlayJoinText;
          break;

        case ClusterRequestAction.Detach:
          OverlayText = ms_overlayDetachText;
          break;

        case ClusterRequestAction.SetParent:
          OverlayText = ms_overlaySetParentText;
          break;

        case ClusterRequestAction.RemoveParent:
          OverlayText = ms_overlayRemoveParentText;
          break;
      }

      // Fire off an event that overlay should show/fade
      if ( bIsProcessing )
      {
        // Any callback that is no longer processing hides the overlay, whatever the action.
        ShowOverlay = true;
        return;
      }

      ShowOverlay = false;
    }

    /// <summary>
    /// Sorts the list viewer asc or desc
    /// </summary>
    /// <param name="param">The parameter how to sort, which list view and which direction</param>
    private void Sort_( object param )
    {
      // Parameters that are not a ListViewSortTuple are ignored.
      var t = param as ListViewSortTuple;
      if ( t == null )
        return;

      var sortType = "";

      // The column is matched by its localized header text; an unmatched header passes an empty
      // sort type on.
      string ec = (string)t.ColumnObject;
      if ( ec == (string)Localization.GetString( "ClusterMgmtSetupPageNameHeader" ) )
        sortType = "Name";
      else if ( ec == (string)Localization.GetString( "ClusterMgmtSetupPageNameIpAddress" ) )
        sortType = "Address";
      else if ( ec == (string)Localization.GetString( "ClusterMgmtSetupPageNameVersion" ) )
        sortType = "Version";
      else if ( ec == (string)Localization.GetString( "ClusterMgmtSetupPageNameStatus" ) )
        sortType = "Status";

      // Only children are re-sorted; top-level order comes from the map's Comparison.
      foreach ( var cluster in m_clusters )
      {
        cluster.SortChildren( sortType, t.SortDirection );
      }
    }

    /// <summary>
    /// Sorts the list viewer asc or desc
    /// </summary>
    /// <param name="sortProperty">The column type to sort by</param>
    /// <param name="direction">The direction</param>
    private void Sort_( string sortProperty, ListSortDirection direction )
    {
      foreach ( var cluster in m_clusters )
      {
        cluster.SortChildren( sortProperty, direction );
      }
    }

    /// <summary>
    /// Handler for feedback when the catalog has changed - either added or removed clusters
    /// which requires us to update our internal tree of clusters
    /// </summary>
    /// <param name="addedClusters">The new clusters</param>
    /// <param name="removedClusters">The clusters that should be removed</param>
    private void OnClusterInfoListChanged_( IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters )
    {
      if ( removedClusters != null )
      {
        // Read before any removal. A selected server maps to its cluster gid, so removing that
        // cluster also clears the server selection.
        var selectedClusterGid = GetClusterGidFromSelectedObject_();

        // Iterate removing any removed clusters
        foreach ( ClusterGid id in removedClusters )
        {
          ClusterMgmtCluster cluster;
          // Only top-level ids are found here; ids not in the map are skipped.
          if ( m_clusters.TryGetValue( id, out cluster ) )
          {
            // Unregister the removed cluster so we don't get any new callbacks
            m_clusters[id].ParentAdded -= OnParentClusterAdded_;
            m_clusters[id].ParentRemoved -= OnParentClusterRemoved_;
            m_clusters.Remove( id );

            // Close the open menu if whatever the user is looking at is gone
            if ( selectedClusterGid == id )
            {
              SelectedObject = null;
            }
          }
        }
      }

      if ( addedClusters != null )
      {
        // Iterate new clusters, add them to the list of available clusters
        foreach ( ClusterInfo cluster in addedClusters )
        {
          // New clusters start at top level, and an existing entry with the same id is replaced.
          m_clusters[cluster.Id] = new ClusterMgmtCluster( cluster );
          m_clusters[cluster.Id].ParentAdded += OnParentClusterAdded_;
          m_clusters[cluster.Id].ParentRemoved += OnParentClusterRemoved_;
          m_clusters[cluster.Id].ParentVisibilityChanged += OnParentVisibilityChanged_;
        }
      }
    }

    /// <summary>
    /// Null when nothing is selected or the selection is neither a cluster nor a server.
    /// </summary>
    private ClusterGid GetClusterGidFromSelectedObject_()
    {
      if ( SelectedObject != null )
      {
        if ( SelectedObject is ClusterMgmtCluster )
        {
          return SelectedObject.Gid as ClusterGid;
        }
        else if ( SelectedObject is ClusterMgmtServer )
        {
          return ( SelectedObject.Gid as ServerGid ).ToClusterGid;
        }
      }

      return null;
    }

    // Constants for converting cluster request state changes to ui elements
    private static readonly string ms_overlayJoinText = Localization.GetString( "ClusterMgmtSetupMergingOverlayText" );
    /// <summary>
    /// These texts are read once when the type initializes.
    /// </summary>
    private static readonly string ms_overlayDetachText = Localization.GetString( "ClusterMgmtSetupDetachOverlayText" );
    private static readonly string ms_overlaySetParentText = Localization.GetString( "ClusterMgmtSetupMergingSiteOverlayText" );
    private static readonly string ms_overlayRemoveParentText = Localization.GetString( "ClusterMgmtSetupDetachingSiteOverlayText" );
  }
}
