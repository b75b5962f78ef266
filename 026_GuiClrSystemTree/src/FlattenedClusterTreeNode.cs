/*
 * Builds one cluster's tree node whose children are the cluster's text sources, maps, saved views,
 * web links and access-control roots, listed flat and chosen by the view state's entity flags. The
 * constructor checks whether the cluster's primary site view is loaded. If it is not, the node
 * waits for SiteViewChanged; otherwise it queues CreateChildren_ on the dispatcher.
 * CreateChildren_ subscribes OnInfoUpdated_ to one catalog change event per enabled flag and seeds
 * it with the current list. Dispose must unsubscribe the same events under the same flag tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using GuiClr.App;
using GuiClr.SavedViews;

namespace GuiClr.SystemTree
{
  internal class FlattenedClusterTreeNode : ClusterTreeNode
  {
    public FlattenedClusterTreeNode(IViewState viewState, ClusterGid clusterId, INodeTreeFactory nodeFactory) : base(viewState, clusterId, nodeFactory)
    {
      m_entitiesToShow = viewState.EntitiesToShow;
      var clusterGid   = this.Gid as ClusterGid;
      m_siteViewGid    = SiteViewGid.CreatePrimary(clusterGid);
      m_siteViewM      = new SiteViewM(clusterGid);

      // Without a site view there is nothing to build yet, so the node waits for the notification
      // instead of creating children.
      if (m_siteViewM != null && !HasAvailableSiteView_())
        m_siteViewM.SiteViewChanged[m_siteViewGid] += OnSiteViewChanged_;
      else
      {
        // BeginInvoke queues the work, so children are built after construction returns rather
        // than inside it.
        Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(CreateChildren_));
      }
    }

    public override void Dispose()
    {
      if (m_siteViewM != null)
        m_siteViewM.SiteViewChanged[m_siteViewGid] -= OnSiteViewChanged_;

      var clusterId = this.Gid as ClusterGid;
      // These flag tests mirror CreateChildren_ one for one, so each handler added there is
      // removed here; a new entity type needs both places changed.
      if (m_entitiesToShow.HasFlag(EntityTypes.textSource))
        GuiManager.Instance.SystemCatalog.TextSourceInfoListChanged[clusterId] -= OnInfoUpdated_;

      if (m_entitiesToShow.HasFlag(EntityTypes.map))
        GuiManager.Instance.SystemCatalog.ClusterMapListChanged[clusterId] -= OnInfoUpdated_;

      if (m_entitiesToShow.HasFlag(EntityTypes.view) || m_entitiesToShow.HasFlag(EntityTypes.monitor))
        GuiManager.Instance.SystemCatalog.ClusterSavedViewListChanged[clusterId] -= OnInfoUpdated_;

      if (m_entitiesToShow.HasFlag(EntityTypes.webLink))
        GuiManager.Instance.SystemCatalog.ClusterWebLinksListChanged[clusterId] -= OnInfoUpdated_;

      if (m_entitiesToShow.HasFlag(EntityTypes.door))
        GuiManager.Instance.SystemCatalog.ClusteredAccessControlRootStatusListChanged[clusterId] -= OnInfoUpdated_;

      base.Dispose();
    }

    private void OnSiteViewChanged_(SiteView newSiteView)
    {
      // A null notification is ignored and the subscription is kept, so a later non-null site view
      // still triggers the build.
      if (newSiteView == null)
        return;
      // Unsubscribing first means the children are built only once, even if the site view changes
      // again.
      m_siteViewM.SiteViewChanged[m_siteViewGid] -= OnSiteViewChanged_;
      // This has to be done asynchronously otherwise it will block main GUI thread for a long time instead of allowing
      // the loading indicator to show
      System.Windows.Application.Current.Dispatcher.BeginInvoke(new System.Action(CreateChildren_));
    }

    /// <summary>
    /// For each enabled type, the handler is attached before the initial fill, and the fill passes
    /// an empty removal list so it only adds.
    /// </summary>
    private void CreateChildren_()
    {
      var clusterId = this.Gid as ClusterGid;
      if (m_entitiesToShow.HasFlag(EntityTypes.textSource))
      {
        GuiManager.Instance.SystemCatalog.TextSourceInfoListChanged[clusterId] += OnInfoUpdated_;

        OnInfoUpdated_
          (
           GuiManager.Instance.SystemCatalog.GetTextSources(clusterId),
           new List<TextSourceGid>()
          );
      }

      if (m_entitiesToShow.HasFlag(EntityTypes.map))
      {
        GuiManager.Instance.SystemCatalog.ClusterMapListChanged[clusterId] += OnInfoUpdated_;

        OnInfoUpdated_
          (
           GuiManager.Instance.SystemCatalog.GetMaps(clusterId),
           new List<MapGid>()
          );

      }

      // Views and monitors share the saved-view list, so either flag subscribes to it once.
      if (m_entitiesToShow.HasFlag(EntityTypes.view) || m_entitiesToShow.HasFlag(EntityTypes.monitor))
      {
        GuiManager.Instance.SystemCatalog.ClusterSavedViewListChanged[clusterId] += OnInfoUpdated_;

        OnInfoUpdated_
          (
           GuiManager.Instance.SystemCatalog.GetSavedViews(clusterId),
           new List<SavedViewGid>()
          );

      }

      if (m_entitiesToShow.HasFlag(EntityTypes.webLink))
      {
        GuiManager.Instance.SystemCatalog.ClusterWebLinksListChanged[clusterId] += OnInfoUpdated_;

        OnInfoUpdated_
          (
           GuiManager.Instance.SystemCatalog.GetWebLinks(clusterId),
           new List<WebLinkGid>()
          );
      }

      if (m_entitiesToShow.HasFlag(EntityTypes.door))
      {
        GuiManager.Instance.SystemCatalog.ClusteredAccessControlRootStatusListChanged[clusterId] += OnInfoUpdated_;

        OnInfoUpdated_
          (
           GuiManager.Instance.SystemCatalog.GetAccessControlRootStatuses(clusterId),
           new List<AccessControlGid>()
          );
      }
    }

    /// <summary>
    /// Generic so that one handler fits every catalog event regardless of its info and id types.
    /// CreateNode_ then sorts infos by their runtime type.
    /// </summary>
    private void OnInfoUpdated_<TInfo, TGid>(IEnumerable<TInfo> addedInfos, IEnumerable<TGid> removedInfos) where TGid : Gid
    {
      // While the site view is missing, updates are dropped rather than queued.
      if (!HasAvailableSiteView_())
        return;

      // Removals run before additions, so an id that appears in both lists ends with a fresh node.
      foreach (var id in removedInfos)
        RemoveNode_(id);

      // Infos that CreateNode_ does not recognise come back null and are skipped.
      foreach (TreeNode childNode in addedInfos.Select(info => CreateNode_(info)).Where(c => c != null))
        AddNode_(childNode);
    }

    /// <summary>
    /// True only when the model currently returns a site view for this cluster's primary site view
    /// id.
    /// </summary>
    private bool HasAvailableSiteView_()
    {
      if (m_siteViewM == null)
        return false;

      var siteViewGid = SiteViewGid.CreatePrimary(this.Gid as ClusterGid);
      if (m_siteViewM.GetSiteView(siteViewGid) == null)
        return false;

      return true;
    }

    // Creates a new node for the info, or null if that info shouldn't be shown
    private TreeNode CreateNode_(object info)
    {
      TreeNode newNode = null;
      // Each recognised info type hands its Id to the factory; anything else leaves newNode null.
      if (info is RootInfo)
        newNode = NodeFactory.CreateTreeNode(m_viewState, (info as RootInfo).Id);
      else if (info is EntityInfo)
        newNode = NodeFactory.CreateTreeNode(m_viewState, (info as EntityInfo).Id);
      else if (info is TextSourceInfo)
        newNode = NodeFactory.CreateTreeNode(m_viewState, (info as TextSourceInfo).Id);
      else if (info is MapInfo)
        newNode = NodeFactory.CreateTreeNode(m_viewState, (info as MapInfo).Id);
      else if (info is SavedViewInfo)
        newNode = NodeFactory.CreateTreeNode(m_viewState, (info as SavedViewInfo).Id);
      else if (info is WebLinkInfo)
        newNode = NodeFactory.CreateTreeNode(m_viewState, (info as WebLinkInfo).Id);
      else if (info is AccessControlRootStatus)
        newNode = NodeFactory.CreateTreeNode(m_viewState, (info as AccessControlRootStatus).Id);
      return newNode;
    }

    /// <summary>
    /// Read once in the constructor, so Dispose tests the same flags that CreateChildren_ used.
    /// </summary>
    private EntityTypes m_entitiesToShow;
    private SiteViewM   m_siteViewM;
    private SiteViewGid m_siteViewGid;
  }
}
