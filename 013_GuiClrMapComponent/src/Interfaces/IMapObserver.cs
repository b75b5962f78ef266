using System.Threading.Tasks;
using System.Collections.Generic;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Will be notified when a Map ViewModel has a request.
    /// </summary>
    public interface IMapObserver
    {
        /// <summary>
        /// Flags the view model sets while a save or a load is in progress.
        /// </summary>
        bool IsSavingChanges { get; set; }
        bool IsLoading { get; set; }

        /// <summary>
        /// Query methods return JSON text for the page.
        /// </summary>
        Task<string> QueryInitData();

        Task<string> QueryLevelFloorplan(string buildingId, string levelId);

        Task<string> QuerySource(string buildingId, string levelId);

        Task<string> QueryObjectsForBuildingAndLevel(string buildingId, string levelId);

        /// <summary>
        /// Returns objects that are not placed on any level.
        /// </summary>
        Task<string> QueryObjectsNoLevel();

        /// <summary>
        /// Will return a json of all clusterInfos, which let you connect to the respective site manager from the client.
        /// </summary>
        string QueryClusterInfos();

        /// <summary>
        /// Returns whether the save succeeded.
        /// </summary>
        Task<bool> SaveObjects(List<object> objects);

        Task SaveFov(List<object> objects);

        Task RemoveObjects(List<object> objects);

        Task HandleObjectClick(string deviceId);

        Task HandleObjectDoubleClick(string deviceId);

        /// <summary>
        /// Returns whether the building was removed.
        /// </summary>
        Task<bool> RemoveBuilding(string buildingId);
    }
}
