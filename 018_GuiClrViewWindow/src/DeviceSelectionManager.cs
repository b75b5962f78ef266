/*
 * Steps forward and backward through cameras in ascending logical ID order and finds a camera by
 * logical ID; cameras whose logical ID is uint.MaxValue are skipped. Unless the client setting
 * allows cycling across sites, only cameras of the current cluster count. Selection changes set
 * the current cluster and move the position to the selected camera. Cluster changes pick a new
 * current cluster when the current one is removed or none is set. The list is rebuilt from the
 * catalog on each call, so the stored index is a position in the latest list.
 */
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
  public class DeviceSelectionManager : IDeviceSelectionManager, System.IDisposable
  {
    #region Public methods

    public DeviceSelectionManager() 
      : this(GuiManager.Instance.SystemCatalog, GuiManager.Instance.SelectionManager, GuiManager.Instance.ClientSettingsManager)
    {
      
    }

    public DeviceSelectionManager(ISystemCatalog systemCatalog, ISelectionManager selectionManager, IClientSettingsManager clientSettingsManager)
    {
      m_clientSettingsManager = clientSettingsManager;
      m_systemCatalog = systemCatalog;
      m_systemCatalog.AuthenticatedClustersChanged += OnAuthenticatedClusterInfoListChanged_;

      m_selectionManager = selectionManager;
      m_selectionManager.SelectionChanged += OnSelectionChanged_;
    }

    public void Dispose()
    {
      m_systemCatalog.AuthenticatedClustersChanged -= OnAuthenticatedClusterInfoListChanged_;
      m_selectionManager.SelectionChanged -= OnSelectionChanged_;

      m_selectionManager = null;
      m_systemCatalog = null;
      m_clientSettingsManager = null;
    }

    /// <summary>
    /// Returns null when no listed camera has that logical ID.
    /// </summary>
    public DeviceGid FindCameraByLogicalId(uint id)
    {
      var cameras = GetCamerasOrderedByLogicalId_();
      return cameras.FirstOrDefault(a => a.LogicalId == id)?.Id;
    }

    /// <summary>
    /// The starting int.MaxValue wraps to int.MinValue on increment in an unchecked context, so the
    /// first call returns the first camera. Past the end the index wraps to 0; with 3 cameras,
    /// index 2 moves to 0.
    /// </summary>
    public DeviceGid FindNextCamera()
    {
      var cameras = GetCamerasOrderedByLogicalId_();
      if (!cameras.Any())
        return null;

      m_selectedIndex++;
      if (m_selectedIndex > cameras.Count - 1 || m_selectedIndex < 0)
        m_selectedIndex = 0;

      return cameras.ElementAt(m_selectedIndex)?.Id;
    }

    /// <summary>
    /// From the starting value the result is the last camera. From 0 it wraps to the last; with 3
    /// cameras, index 0 moves to 2.
    /// </summary>
    public DeviceGid FindPreviousCamera()
    {
      var cameras = GetCamerasOrderedByLogicalId_();
      if (!cameras.Any())
        return null;

      m_selectedIndex--;
      if (m_selectedIndex > cameras.Count - 1 || m_selectedIndex < 0)
        m_selectedIndex = cameras.Count - 1;

      return cameras.ElementAt(m_selectedIndex)?.Id;
    }

    #endregion

    #region Private methods

    private List<IEntityInfoCamera> GetCamerasOrderedByLogicalId_()
    {
      var cameras = m_systemCatalog.Entities.OfType<IEntityInfoCamera>()
        .Where(b => b.LogicalId != uint.MaxValue)
        .OrderBy(e => e.LogicalId);

      if (!m_clientSettingsManager.ShouldCycleThroughCamerasAcrossSites)
        return cameras.Where(b => b.Id.ToClusterGid == m_currentClusterGid).ToList();

      return cameras.ToList();
    }

    /// <summary>
    /// When the current cluster is removed, the index resets and the first remaining catalog
    /// cluster becomes current; with none left, the removed ID stays current. An added cluster is
    /// taken only when none is current.
    /// </summary>
    private void OnAuthenticatedClusterInfoListChanged_(IEnumerable<ClusterInfo> pAddedClusters, IEnumerable<ClusterGid> pRemovedClusters)
    {
      foreach (var tRemovedCluster in pRemovedClusters)
      {
        if (tRemovedCluster == m_currentClusterGid)
        {
          m_selectedIndex = 0;
          var tNewCluster = m_systemCatalog.Clusters.FirstOrDefault();
          if (tNewCluster != null)
            m_currentClusterGid = tNewCluster.Id;
        }
      }

      foreach (var tAddedCluster in pAddedClusters)
      {
        if (m_currentClusterGid == null)
        {
          m_currentClusterGid = tAddedCluster.Id;
          break;
        }
      }

    }
    
    private void OnSelectionChanged_()
    {
      var selectedObject = m_selectionManager.SelectedObject;
      if (selectedObject == null)
        return;

      m_currentClusterGid = selectedObject.ToClusterGid;

      if (selectedObject is DeviceGid tDeviceSelected)
      {
        if (m_systemCatalog.GetEntity(tDeviceSelected) is IEntityInfoCamera tCamera && tCamera.LogicalId != uint.MaxValue)
        {
          // IndexOf gives -1 for a camera not in the list, after which Next yields index 0 and
          // Previous yields the last camera.
          m_selectedIndex = GetCamerasOrderedByLogicalId_().IndexOf(tCamera);
        }
      }
    }

    #endregion

    #region Class fields

    private ISystemCatalog m_systemCatalog;
    private ClusterGid m_currentClusterGid;
    private ISelectionManager m_selectionManager;
    private IClientSettingsManager m_clientSettingsManager;
    private int m_selectedIndex = int.MaxValue;

    #endregion
  }
}
