using System.Collections.Generic;
using System.Threading.Tasks;

using GuiClr.App;
using GuiClr.App.Maps;

namespace GuiClr.App
{
  /// <summary>
  /// The delegate for the map command response method.
  /// </summary>
  /// <param name="gidErrorMap">The map of <see cref="Gid"/> and <see cref="EagleClr.Error"/>.</param>
  public delegate void MapsCommandRspFn(Dictionary<Gid, EagleClr.Error> gidErrorMap);

  

  /// <summary>
  /// Client for the map commands and queries. Each method returns a Task for the RPC call, and its
  /// outcome is reported through the result handler delegate. Command results arrive as a map from
  /// each Gid to its Error, so a single call can succeed for some gids and fail for others.
  /// </summary>
  public interface IMapsRpcClient
  {
    #region commands

    /// <summary>
    /// Sends an async request to add one or more buildings to a cluster by calling the AddBuildings VAS command.
    /// </summary>
    /// <param name="resultHandler">A MapsCommandRspFn delegate to be called when this command completes.</param>
    /// <param name="targetCluster">The <see cref="ClusterInfo"/> representing the cluster to add buildings to.</param>
    /// <param name="buildings">The list of <see cref="IBuilding"/> to add.</param>
    /// <returns>Returns an <see cref="Task"/> which represents the asynchronous RPC call.</returns>
    Task AddBuildings(MapsCommandRspFn resultHandler, ClusterInfo targetCluster, IEnumerable<IBuilding> buildings);

    /// <summary>
    /// Sends an async request to delete a <see cref="IBuilding"/> by calling the DeleteBuilding VAS command.
    /// </summary>
    /// <param name="resultHandler">A MapsCommandRspFn delegate to be called when this command completes.</param>
    /// <param name="targetClusterId">The <see cref="ClusterGid"/> representing the cluster to delete buildings from.</param>
    /// <param name="buildingGid">The <see cref="MapBuildingGid"/> to delete.</param>
    /// <returns>Returns an <see cref="Task"/> which represents the asynchronous RPC call.</returns>
    Task DeleteBuilding(MapsCommandRspFn resultHandler, ClusterGid targetClusterId, MapBuildingGid buildingGid);

    /// <summary>
    /// Sends an async request to set the current locations of a set of cameras by calling the SetCamerasLocation VAS command.
    /// </summary>
    /// <param name="resultHandler">A MapsCommandRspFn delegate to be called when this command completes.</param>
    /// <param name="levelGid">The <see cref="MapLevelGid"/> of the building to locate the camera in.</param>
    /// <param name="geoLocatedEntities">The list of <see cref="IGeoLocatedEntity"/> representing the cameras to update (assumed to be on the same level).</param>
    /// <returns>Returns an <see cref="Task"/> which represents the asynchronous RPC call.</returns>
    Task SetCameraLocations(MapsCommandRspFn resultHandler, MapLevelGid levelGid, IEnumerable<IGeoLocatedEntity> geoLocatedEntities);

    /// <summary>
    /// Sends an async request to set the current locations of a set of cameras by calling the SetCamerasLocation VAS command.
    /// with no level specified for outdoor devices and floorplans.
    /// </summary>
    /// <param name="resultHandler">A MapsCommandRspFn delegate to be called when this command completes.</param>
    /// <param name="targetClusterId">The <see cref="ClusterGid"/> representing the cluster to add outside devices to.</param>
    /// <param name="geoLocatedEntities">The list of <see cref="IGeoLocatedEntity"/> representing the cameras to update (assumed to be on the same level).</param>
    /// <returns>Returns an <see cref="Task"/> which represents the asynchronous RPC call.</returns>
    Task SetCameraLocationsNoLevel(MapsCommandRspFn resultHandler, ClusterGid targetClusterId, IEnumerable<IGeoLocatedEntity> geoLocatedEntities);

    /// <summary>
    /// Sends an async request to reset the locations of a set of cameras by calling the ResetCamerasLocation VAS command.
    /// </summary>
    /// <param name="resultHandler">A MapsCommandRspFn delegate to be called when this command completes.</param>
    /// <param name="targetClusterId">The <see cref="ClusterGid"/> representing the cluster of the cameras.</param>
    /// <param name="resetDeviceIds">The list of <see cref="DeviceGid"/> representing the cameras to reset.</param>
    /// <param name="levelGid">The <see cref="MapLevelGid"/> of the building level to locate the camera in.</param>
    /// <returns>Returns an <see cref="Task"/> which represents the asynchronous RPC call.</returns>
    Task ResetCameraLocations(MapsCommandRspFn resultHandler, ClusterGid targetClusterId, IEnumerable<DeviceGid> resetDeviceIds, MapLevelGid levelGid);

    /// <summary>
    /// Sends an async request to reset the locations of a set of cameras by calling the ResetCamerasLocation VAS command.
    /// with no level specified for outdoor devices or floorplans.
    /// </summary>
    /// <param name="resultHandler">A MapsCommandRspFn delegate to be called when this command completes.</param>
    /// <param name="targetClusterId">The <see cref="ClusterGid"/> representing the cluster to remove outside device locations from.</param>
    /// <param name="resetDeviceIds">The list of <see cref="DeviceGid"/> representing the cameras to reset.</param>
    /// <returns>Returns an <see cref="Task"/> which represents the asynchronous RPC call.</returns>
    Task ResetCameraLocationsNoLevel(MapsCommandRspFn resultHandler, ClusterGid targetClusterId, IEnumerable<DeviceGid> resetDeviceIds);

    /// <summary>
    /// Sends an async request to set the current field of views of a set of cameras by calling the SetEntityFeildsOfViews VAS command.
    /// </summary>
    /// <param name="resultHandler">A MapsCommandRspFn delegate to be called when this command completes.</param>
    /// <param name="targetClusterId">The <see cref="ClusterGid"/> representing the cluster of the cameras.</param>
    /// <param name="entityFovs">The list of <see cref="IEntityFov"/> representing the fields of view to set.</param>
    /// <returns>Returns an <see cref="Task"/> which represents the asynchronous RPC call.</returns>
    Task SetCamerasFov(MapsCommandRspFn resultHandler, ClusterGid targetClusterId, IEnumerable<IEntityFov> entityFovs);
    #endregion
    #region queries
    /// <summary>
    /// Sends an async request to get the buildings of a cluster by calling the GetBuildings VAS query.
    /// </summary>
    /// <param name="resultHandler">The result handler callback delegate.</param>
    /// <param name="targetCluster">The <see cref="ClusterInfo"/> representing the cluster to get the Buildings for.</param>
    /// <returns>Returns an async <see cref="Task"/> representing the RPC call.</returns>
    Task GetBuildings(GetBuildingsRspFn resultHandler, ClusterInfo targetCluster);

    /// <summary>
    /// Sends an async request to get the outdoor devices of a cluster by calling the GetOutdoorDevices VAS query.
    /// </summary>
    /// <param name="resultHandler">The result handler callback delegate.</param>
    /// <param name="targetCluster">The <see cref="ClusterInfo"/> representing the cluster to get the OutdoorDevices for.</param>
    /// <returns>Returns an async <see cref="Task"/> representing the RPC call.</returns>
    Task GetOutdoorDevices(GetOutdoorDevicesRspFn resultHandler, ClusterInfo targetCluster);
    #endregion
  }
}
