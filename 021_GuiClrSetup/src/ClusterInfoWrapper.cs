using GuiClr.App;
using GuiClr.Containers; // For ObservableMap

namespace GuiClr.Setup
{
  using System;
  using System.ComponentModel;

  /// <summary>
  /// Description of ClusterInfoWrapper wraps a cluster info by subscribing to events
  /// </summary>
  public class ClusterInfoWrapper : ProxyBase, IDisposable
  {
    private ClusterInfo m_clusterInfo;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="clusterInfo">The cluster information</param>
    public ClusterInfoWrapper( ClusterInfo clusterInfo )
    {
      m_clusterInfo = clusterInfo;

      // The handler is registered for this cluster id, so Dispose must be called to release it
      // from the catalog.
      GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_clusterInfo.Id] += OnClusterInfoChanged_;
    }

    /// <summary>
    /// Destructor
    /// </summary>
    public virtual void Dispose()
    {
      GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_clusterInfo.Id] -= OnClusterInfoChanged_;
    }

    private void OnClusterInfoChanged_( ClusterInfo clusterInfo )
    {
      // All properties read from this snapshot, so replacing it and raising the notifications is
      // enough to refresh bindings.
      m_clusterInfo = clusterInfo;

      RaisePropertyChanged_( "Name", "Id", "IsAuthenticated" );
    }

    /// <summary>
    /// The pertinent information
    /// </summary>
    public ClusterInfo Info { get { return m_clusterInfo; } }

    /// <summary>
    /// The cluster's name
    /// </summary>
    public string Name { get { return m_clusterInfo.Name; } }
 
    /// <summary>
    /// The cluster's id
    /// </summary>
    public ClusterGid Id { get { return m_clusterInfo.Id; } }

    /// <summary>
    /// Whether the cluster is authenticated
    /// </summary>
    public bool IsAuthenticated { get { return m_clusterInfo.IsAuthenticated; } }
  }
}
