using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    /// <summary>
    /// Builds a site view for one cluster: buildings with levels and devices, optional test
    /// folders, outdoor folder, then non-located folder.
    /// </summary>
    public class GeoSiteViewFactory : IGeoSiteViewFactory
    {
        private readonly string m_outdoorFolderName;
        private readonly string m_nonLocatedFolderName;
        private readonly MapOutdoorGid m_outdoorCameraFolderId;
        private readonly MapNonLocatedGid m_nonLocatedCameraFolderId;
        private GeoReferencedTreeDummyData m_geoReferencedTreeDummyData;

        /// <summary>
        /// Folder ids are generated once per factory from the cluster, so repeated site views keep
        /// the same folder ids.
        /// </summary>
        public GeoSiteViewFactory(ClusterGid clusterGid)
        {
            m_outdoorFolderName = Localization.GetString("SystemTreeOutdoorFolder");
            m_outdoorCameraFolderId = MapOutdoorGid.Generate(clusterGid);

            m_nonLocatedFolderName = Localization.GetString("SystemTreeNonLocatedFolder");
            m_nonLocatedCameraFolderId = MapNonLocatedGid.Generate(clusterGid);
            m_geoReferencedTreeDummyData = new GeoReferencedTreeDummyData();
        }
        
        public async Task<SiteView> CreateSiteViewForCluster(SiteViewGid siteViewGid, IClusterUtils clusterUtils)
        {
            // create a site view
            var resultSiteView = new SiteView();

            // get cluster info
            var clusterGid = siteViewGid.ToClusterGid;
            var clusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterGid);

            // if the retrieved cluster information is not valid, we do not continue
            // rather, we show an empty site
            if (!clusterUtils.IsClusterInfoValid(clusterInfo))
            {
                // An invalid cluster yields an empty site view, not null, so refresh still
                // succeeds and shows nothing.
                return resultSiteView;
            }

            // get all entity infos under this cluster
            var entityInfos = clusterUtils.GetAllEntityInfosUnderCluster(clusterGid).Where(x => x.EntityType == EntityInfoType.camera).ToList();

            // Load Devices from entity infos before we start populating the site view
            // this is to ensure that we always get the latest list of devices in the cluster
            // as well as their properties
            List<MapEntityWrapper> allDevices = DeviceOps.LoadMapEntitiesFromDevices(entityInfos);

            // Add the devices located in buildings to the site view
            List<MapEntityWrapper> devicesInBuildingWithLocation = await AddDevicesInBuildingsToSiteView_(clusterInfo, allDevices, resultSiteView);

            // Test folders are added before sorting, so they are ordered among the real buildings.
            m_geoReferencedTreeDummyData?.CreateDummyFolders(clusterGid, resultSiteView);

            // sort the site members in alphanumeric before continuing with outdoor cameras
            resultSiteView.Children = resultSiteView.Children
                .OfType<SiteObject>()
                .OrderBy(siteObject => siteObject.Name, new Utils.AlphanumericComparer())
                .Select(siteObject => (IHierarchicalObject)siteObject)
                .ToList();
            
            // add the cameras with outdoors location
            await AddOutdoorCamerasToSiteView_(clusterInfo, devicesInBuildingWithLocation, resultSiteView);


            // add the cameras with no location
            await AddNonLocatedCamerasToSiteView_(clusterInfo, allDevices, resultSiteView);

            return resultSiteView;
        }

        private async Task<List<MapEntityWrapper>> AddDevicesInBuildingsToSiteView_(ClusterInfo clusterInfo, List<MapEntityWrapper> allDevices, SiteView resultSiteView)
        {
            // This is the same list as allDevices, not a copy; the removals below also empty the
            // caller's list.
            var allDevicesInBuilding = allDevices;

            // add the devices with valid building locations
            var buildings = await GuiManager.Instance.MapFacade.GetBuildingsFromCluster(clusterInfo);
            foreach (var building in buildings)
            {
                var buildingSiteObject = new SiteObjectGroup(building.BuildingGid, building.Name);

                // add the device lod
                foreach (var buildingLevel in building.LevelInfos.OrderBy(item => item.Ordinal))
                {
                    // create a site object group for this lod
                    var levelSiteObject = new SiteObjectGroup(buildingLevel.Level.LevelGid, buildingLevel.Level.GeoLabel);

                    // iterate through the geolocated entities in this level
                    foreach (var entity in buildingLevel.Level.Entities)
                    {
                        // check if we have any cameras in this lod equal to the entry in the list
                        var matchingDevice = allDevicesInBuilding
                            .FirstOrDefault(item =>
                                DeviceOps.DoesDeviceGidMatchGeoLocatedEntity(item.ReferenceEntityId, entity));

                        // if we have one, remove us from the list
                        // and add tree node to this level tree node
                        if (matchingDevice != null)
                        {
                            // Removing the match stops a device from being placed under two levels
                            // and leaves only unplaced devices in the returned list.
                            allDevicesInBuilding.Remove(matchingDevice);
                            var matchingDeviceSiteObject = new SiteObject(matchingDevice.DeviceGid, matchingDevice.Name);
                            levelSiteObject.AddObject(matchingDeviceSiteObject);
                        }
                    }

                    // show levels as collapsed
                    levelSiteObject.IsExpanded = false;

                    // and add this level site object to the building
                    buildingSiteObject.AddObject(levelSiteObject);
                }

                // add the building site object to the resulting site view
                resultSiteView.AddObject(buildingSiteObject);
                // Parent is cleared after AddObject so the building is treated as a top-level
                // node.
                buildingSiteObject.Parent = null;

                // show buildings as collapsed
                buildingSiteObject.IsExpanded = false;
            }

            // Devices matched to no geolocated building entity; the outdoor step receives these.
            return allDevicesInBuilding;
        }

        private async Task AddOutdoorCamerasToSiteView_(ClusterInfo clusterInfo, List<MapEntityWrapper> camerasLocated, SiteView resultSiteView)
        {            
            // With no leftover devices, outdoor devices are not even fetched.
            if (camerasLocated.Any())
            {
                // create outdoor folder regardless if we have a cameras with outdoor locations or not
                var outdoorFolder = new SiteObjectGroup(m_outdoorCameraFolderId, m_outdoorFolderName);

                // get all the outdoor devices
                var outdoorDevices = await GuiManager.Instance.MapFacade.GetOutdoorDevicesFromCluster(clusterInfo);

                foreach (var camera in camerasLocated)
                {
                    var isOutdoorCamera = outdoorDevices.Any(outdoorCamera =>
                            DeviceOps.DoesDeviceGidMatchGeoLocatedEntity(camera.ReferenceEntityId, outdoorCamera)
                    );

                    // check if we have any cameras in this folder equal to the entry in the list
                    if (isOutdoorCamera)
                    {
                        var cameraSiteObject = new SiteObject(camera.DeviceGid, camera.Name);
                        outdoorFolder.AddObject(cameraSiteObject);
                    }
                }

                // show the outdoor folder only if we have cameras in this folder
                if (outdoorFolder.Children.Any())
                {
                    resultSiteView.AddObject(outdoorFolder);
                    outdoorFolder.Parent = null;
                    outdoorFolder.IsExpanded = false;
                }
            }
        }

        private async Task AddNonLocatedCamerasToSiteView_(ClusterInfo clusterInfo, List<MapEntityWrapper> allCameras, SiteView resultSiteView)
        {
            var devicesUnderCluster = await GuiManager.Instance.MapFacade.GetOutdoorDevicesFromCluster(clusterInfo);
            // Located is decided by the map facade for each device, independent of the building
            // and outdoor matches.
            var camerasNotLocated = allCameras.Where(item => !GuiManager.Instance.MapFacade.IsDeviceLocated(item.ReferenceEntityId)).ToList();

            if (camerasNotLocated.Any())
            {
                var nonLocatedFolder = new SiteObjectGroup(m_nonLocatedCameraFolderId, m_nonLocatedFolderName);

                // add the cameras without a location
                foreach (var camera in camerasNotLocated)
                {
                    var cameraSiteObject = new SiteObject(camera.DeviceGid, camera.Name);
                    nonLocatedFolder.AddObject(cameraSiteObject);
                }

                resultSiteView.AddObject(nonLocatedFolder);
                nonLocatedFolder.Parent = null;
                nonLocatedFolder.IsExpanded = false;
            }
        }
    }

}
