/*
 * Declares the map feature's entry points. These include creating or focusing the map panel,
 * uploading an FMT file, entering editing or creation mode per cluster, and attaching the map tree
 * mediator. Others fetch buildings and outdoor devices for a cluster and show a device or a
 * building level on the map. TryCreateMapPanel follows the Try pattern: its bool says whether a
 * panel came back in the out parameter.
 */
using EagleClr;
using GuiClr.App.Maps;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GuiClr.App
{
    /// <summary>
    /// Callback delegates carrying an error with buildings or outdoor devices; the interface's own
    /// fetches return Tasks instead.
    /// </summary>
    public delegate void GetBuildingsRspFn(EagleClr.Error error, IEnumerable<IBuilding> buildings);
    public delegate void GetOutdoorDevicesRspFn(EagleClr.Error error, IEnumerable<IOutdoorDevice> devices);

    public interface IMapFacade
    {
        bool TryCreateMapPanel(out ITabPanel panel);
        void UploadFmtFile(ClusterInfo clusterInfo);
        void FocusOnPanel();
        Task<bool> DoesSiteContainMatchingBuildingFmtIds(ClusterGid clusterGid, IEnumerable<string> fmtIds);

        void EnterMapEditingForCluster(ClusterGid clusterId);
        void EnterMapCreationForCluster(ClusterInfo clusterInfo);
        bool IsEditingCluster(ClusterGid clusterId);
        bool IsCreationModeForCluster(ClusterGid clusterId);

        void AttachMapTreeMediator(IMapTreeMediator mapTreeMediator);
        Task<IEnumerable<IBuilding>> GetBuildingsFromCluster(ClusterInfo clusterInfo);
        Task<IEnumerable<IGeoLocatedEntity>> GetOutdoorDevicesFromCluster(ClusterInfo clusterInfo);
        bool IsDeviceLocated(DeviceGid deviceGid);

        IMapTreeMediator GetMapTreeMediator();

        void ShowDeviceOnMap(DeviceGid deviceGid);
        Task ShowBuildingOnMap(MapBuildingGid buildingGid, MapLevelGid levelGid);
        Dictionary<DeviceGid, IGeoLocatedEntity> GeoLocatedEntities { get; }
        Dictionary<ClusterGid, List<IBuilding>> GetClusterBuildingsMap { get; }
        IEnumerable<IGeoLocatedEntity> GetOutdoorGeoLocatedEntitiesForCluster(ClusterGid clusterGid);
    }
}
