using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Eagle;

// ReSharper disable InconsistentNaming

namespace GuiClr.App
{
  /// <summary>
  /// Disposable, so owners should dispose it to release site view subscriptions.
  /// </summary>
  public interface ISiteViewM : IDisposable
  {
    IEnumerable<SiteView> SiteViews { get; }
    SiteView GetSiteView( SiteViewGid siteViewGid );
    void SetSiteView( SiteView siteView );

    /// <summary>
    /// Observer Notification: Called when a SiteView is updated.
    /// </summary>
    WeakDelegateMap<SiteViewGid, SiteViewHandler, SiteView> SiteViewChanged { get; }

    /// <summary>
    /// Unlike GetFullSiteView, this returns the cluster's site view before processing.
    /// </summary>
    SiteView GetUnprocessedSiteView( ClusterGid clusterGid );

    /// <summary>
    /// Gets the processed SiteView for a cluster.
    /// </summary>
    SiteView GetFullSiteView( ClusterGid clusterGid );

    /// <summary>
    /// U1 marshals the bool result as a single byte for unmanaged callers.
    /// </summary>
    [return: MarshalAs( UnmanagedType.U1 )]
    bool ClusterContainsGid( ClusterGid clusterGid, Gid objGid );

    /// <summary>
    /// Invoked when a SiteView has been removed.
    /// </summary>
    event SiteViewIdHandler SiteViewRemoved;
  }
}
