using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CefSharp.Wpf;
using GuiClr.App;
using GuiClr.App.Helpers;
using GuiClr.SystemTree.GeoReferencedTree;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Will serve as the contract for a valid MapViewModel.
    /// </summary>
    public interface IMapViewModel : IMapObserver, IMapDataObserver, IMapModeObservable, IDisposable
    {
        /// <summary>
        /// The url of the map page.
        /// </summary>
        string MapUrl { get; }
        //The main checkbox to enable map site view.
        bool IsSiteViewEnabled { get; }
        
        /// <summary>
        /// In release mode do not show the dev tools; 
        /// </summary>
        bool ShouldShowDevToolsButton { get; }
        
        /// <summary>
        /// Checks whether any of the given fmt ids matches a building already in the cluster.
        /// </summary>
        Task<bool> HasMatchingBuildingFmtIdsForCluster(ClusterGid clusterId, IEnumerable<string> fmtIds);
        bool IsEditingCluster(ClusterGid clusterId);

        bool IsCreationModeForCluster(ClusterGid clusterId);

        /// <summary>
        /// Returns whether edit mode was entered.
        /// </summary>
        bool EnterMapEditingForCluster(ClusterGid clusterId);

        /// <summary>
        /// Creates a new tab for the map under the cluster node
        /// </summary>
        /// <param name="clusterId">Gid of the cluster owning the tab</param>
        void EnterMapCreationForCluster(ClusterGid clusterId);

        /// <summary>
        /// The browser must be attached before calls to the page can reach it.
        /// </summary>
        void AttachBrowserToProxy(IWpfWebBrowser browser);

        void AttachMapTreeMediator(IMapTreeMediator mapTreeActionsHandler);

        /// <summary>
        /// Executes the javascript function to show a type of device as selected (marker size increases for a few seconds).
        /// </summary>
        Task ShowDeviceOnMap(DeviceGid deviceGid);
        
        /// <summary>
        /// Executes the javascript function to show a level of a building and its building border highlighted,
        /// alongside camera fovs and map landmarks of the level.
        /// </summary>
        Task ShowBuildingOnMap(MapBuildingGid buildingGid, MapLevelGid levelGid);

        /// <summary> The mode of the Map Viewer determines the behavior of the module. 
        /// Most of the module behavior is dependent on whether the site is being edited or not. 
        /// </summary>
        MapMode MapMode { get; }

        /// <summary>
        /// Enters edit mode and resets the cluster's map; returns whether this succeeded.
        /// </summary>
        Task<bool> EnterEditAndReset(ClusterGid clusterId);
    }
}
