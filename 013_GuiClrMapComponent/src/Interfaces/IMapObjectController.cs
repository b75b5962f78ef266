using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GuiClr.MapComponent.Entities;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// This object controller will convert the map Json wrappers to Domain specific Entity classes.
    /// Will also hold an indication of the user using the Map.
    /// </summary>
    public interface IMapObjectController : IDisposable
    {
        /// <summary>
        /// Updates the internal map with new building info.
        /// </summary>
        Task UpdateBuildingsCacheForCluster(ClusterGid clusterGid);
        
        /// <summary>
        /// Get buildings from all clusters. If you need a cluster site view, use GetBuildingsFromCluster() instead.
        /// </summary>
        Task<List<IBuilding>> GetBuildingsAsync();
        /// <summary>
        /// Returns only the buildings that belong to the given cluster.
        /// </summary>
        Task<List<IBuilding>> GetBuildingsFromCluster(ClusterGid clusterGid);

        /// <summary>
        /// Looks up a cached building by its fmt id.
        /// </summary>
        IBuilding GetBuildingFromFmtId(string fmtId);

        /// <summary>
        /// Checks and returns the building of a site specified by a buildingGid.
        /// </summary>
        Task<IBuilding> GetBuildingByBuildingIdString(string buildingId);

        /// <summary>
        /// Gets the clusterInfo for every cluster in the connected arch.
        /// </summary>
        List<ClusterInfo> GetClusterInfos();
        
        /// <summary>
        /// Removes the matching building, calling the appropriate clusterRpcClient to delete the object in the arch itself.
        /// </summary>
        Task<EagleClr.Error> RemoveBuilding(IBuilding building);

        /// <summary>
        /// Updates the map info of the devices for their respective floors.
        /// </summary>
        Task UpdateLevelDevices(IEnumerable<IJsonLevelEntity> jsonLevelEntities);

        /// <summary>
        /// Updates the map info of the devices that are not in a specified level.
        /// For when dropping an entity into site view.
        /// </summary>
        Task UpdateDevicesWithoutLevel(IEnumerable<IJsonLevelEntity> jsonLevelEntities);

        /// <summary>
        /// Removes a device from its level
        /// Does nothing if the device is not in the list.
        /// </summary>
        Task RemoveDevicesFromLevel(List<string> devices);

        /// <summary>
        /// Remove every site specified by the clusterGid.
        /// In practice, you will likely call GetClusterGid() then remove that site via this method.
        /// Returns whether there were any objects removed
        /// </summary>
        Task<bool> RemoveAllMapObjectsFromCluster(ClusterGid clusterGid);

        /// <summary>
        /// Updates the fields of view of the cone-data objects specified by the json.
        /// </summary>
        Task UpdateEntitiesFovs(IEnumerable<IJsonEntityCone> jsonEntityCones);

        /// <summary>
        /// The mediator links object changes with the tree view.
        /// </summary>
        void AttachMapTreeMediator(IMapTreeMediator mapTreeActionsHandler);

        /// <summary>
        /// Getter for the private building dictionary. Not for use for most cases.
        /// </summary>
        Dictionary<ClusterGid, List<IBuilding>> GetClusterBuildingsMap { get; }
    }
}
