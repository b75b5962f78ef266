/*
 * Cluster node of the geo-referenced tree; it loads asynchronously, offers the map menu commands
 * and follows the map modes. The constructor attaches it to the map-actions observable and the
 * cluster-changes listener. Dispose disposes the listener and detaches from the observable before
 * the base cleanup. Command availability is recomputed from the map facade and permissions each
 * time a command is read. The cluster is visible only when the view state allows it and every
 * server of the cluster reports the geo-maps capability.
 */
using System.Linq;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.Res;
using DialogManager = GuiClr.Controls.DialogManager;
using IServerInfo = GuiClr.App.IServerInfo;

namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoReferencedClusterTreeNode : LogicalClusterTreeNode, IMapRootSiteHandler
  {
    private IMapActionsObservable m_mapActionsObservable;
    private bool m_clusterIsLoggingOut;
    protected readonly ClusterUtils m_clusterUtils;
    protected readonly IGeoSiteViewFactory m_siteViewFactory;
    private readonly IClusterChangesListener m_clusterChangesListener;

    public GeoReferencedClusterTreeNode(IViewState viewState, ClusterGid clusterId, ISiteViewM siteViewM,
      IMapActionsObservable mapActionsObservable, IGeoNodeTreeFactory nodeFactory, IGeoSiteViewFactory siteViewFactory,
      IClusterChangesListener clusterChangesListener)
      : base(viewState, clusterId, siteViewM, nodeFactory)
    {
      m_mapActionsObservable = mapActionsObservable;
      m_mapActionsObservable.Attach(this);
      m_siteViewFactory = siteViewFactory;
      m_clusterChangesListener = clusterChangesListener;
      m_clusterUtils = new ClusterUtils();
      m_clusterChangesListener.AttachSiteRoot(this);
    }

    public override bool IsAsyncLoading => true;

    /// <summary>
    /// Upload is offered only while this cluster is in map editing.
    /// </summary>
    public Command UploadFmtCommand => new Command(UploadFmt_)
    {
      Text = Localization.GetString("UploadFmtFileFromTree"),
      Available = ClusterInfo != null && GuiManager.Instance.MapFacade.IsEditingCluster(ClusterInfo.Id)
    };

    /// <summary>
    /// Editing needs the manage-maps privilege on this cluster and is not offered once editing is
    /// already active.
    /// </summary>
    public Command EditMapCommand => new Command(EditMap_)
    {
      Text = Localization.GetString("EditMapFromTree"),
      Available = ClusterInfo != null
        && !GuiManager.Instance.MapFacade.IsEditingCluster(ClusterInfo.Id)
        && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageMaps, ClusterInfo.Id)
    };

    public Command CreateMapCommand => new Command(CreateMap_)
    {
      Text = Localization.GetString("EnterMapCreationFromTree"),
      Available = ClusterInfo != null
        && !GuiManager.Instance.MapFacade.IsCreationModeForCluster(ClusterInfo.Id)
        && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageMaps, ClusterInfo.Id)
    };

    public ClusterGid ClusterId => ClusterInfo.Id;

    /// <summary>
    /// Only the cluster under edit stays enabled and draggable; in creation mode it stays enabled
    /// but is not draggable.
    /// </summary>
    public void PrepareForEditMode(ClusterGid clusterId)
    {
      IsTreeNodeEnabled = ClusterId == clusterId;
      IsDraggable = ClusterId == clusterId;
    }

    public void PrepareForMonitorMode()
    {
      IsTreeNodeEnabled = true;
      IsDraggable = false;
    }

    public void PrepareForCreationMode(ClusterGid clusterGid)
    {
      IsTreeNodeEnabled = ClusterId == clusterGid;
      IsDraggable = false;
    }

    protected void EditMap_()
    {
      if (ClusterInfo != null)
      {
        GuiManager.Instance.MapFacade.EnterMapEditingForCluster(ClusterInfo.Id);
      }
    }

    protected void CreateMap_()
    {
      if (ClusterInfo != null)
      {
        GuiManager.Instance.MapFacade.EnterMapCreationForCluster(m_clusterInfo);
      }
    }

    protected void UploadFmt_()
    {
      GuiManager.Instance.MapFacade.UploadFmtFile(m_clusterInfo);
    }


    protected override void UpdateVisibilityOfCluster_()
    {
      var guiManager = GuiManager.Instance;
      // All returns true for an empty server list, so a cluster with no listed servers depends
      // only on the view state.
      var isVisibleOnClient = guiManager.SystemCatalog.GetServers(ClusterInfo.Id).
        All(server => guiManager.HasServerCap(ServerCap.GeoMaps, server));
      IsVisible = m_viewState.ShouldShowCluster(m_clusterInfo) && isVisibleOnClient;
    }

    public override void Dispose()
    {
      m_clusterChangesListener?.Dispose();
      m_mapActionsObservable?.Detach(this);
      m_mapActionsObservable = null;
      base.Dispose();
    }
    /// <summary>
    /// Completes at once with true unless a subclass overrides it.
    /// </summary>
    public virtual async Task<bool> RefreshSiteViewAsync()
    {
      return await Task.FromResult(true);
    }
  }
}
