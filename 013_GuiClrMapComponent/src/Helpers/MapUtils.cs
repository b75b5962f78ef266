using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.App.Helpers;

namespace GuiClr.MapComponent.Helpers
{
    /// <summary>
    /// Utility class for custom map object helpers.
    /// </summary>
    public static class MapUtils  
    {
        /// <summary>
        /// Retrieves the clusters provided permissions for GeoMaps.
        /// </summary>
        public static IEnumerable<ClusterInfo> GetAuthenticatedGeoMapsViewableClusters()
        {
            List<ClusterInfo> clusters = new List<ClusterInfo>();

            // Passes true to GetAuthenticatedClusters for both helpers so they see the same
            // cluster set.
            foreach (var clusterInfo in GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters(true))
            {
                if (CanClusterViewGeoMaps(clusterInfo))
                {
                    clusters.Add(clusterInfo);
                }
            }
            return clusters;
        }

        /// <summary>
        /// Retrieves the clusters provided permissions for GeoMaps edit.
        /// </summary>
        public static IEnumerable<ClusterInfo> GetAuthenticatedGeoMapsEditableClusters()
        {
            List<ClusterInfo> clusters = new List<ClusterInfo>();

            foreach (var clusterInfo in GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters(true))
            {
                // Every server in the site must have the map capability; a site with no servers
                // passes All.
                bool allServersHaveGeoMapsCaps = GuiManager.Instance.SystemCatalog.GetServers(clusterInfo.Id)
                    .All(DoesServerHaveGeoMapsCapability_);

                bool hasEditMapPermissions =
                    GuiManager.Instance.PermissionsManager.IsAllowed(
                        Privilege.ManageMaps,
                        (Gid)clusterInfo.Id);

                if (allServersHaveGeoMapsCaps && hasEditMapPermissions)
                {
                    clusters.Add(clusterInfo);
                }
            }
            return clusters;
        }

        /// <summary>
        /// Checks whether cluster contains GeoMaps capabilities and has permission for.
        /// </summary>
        public static bool CanClusterViewGeoMaps(ClusterInfo clusterInfo)
        {
            return
                GuiManager.Instance.SystemCatalog.GetServers(clusterInfo.Id)
                    .All(DoesServerHaveGeoMapsCapability_) &&
                GuiManager.Instance.PermissionsManager.IsAllowed(
                    Privilege.ViewGeoMaps,
                    (Gid)clusterInfo.Id);
        }

        /// <summary>
        /// Retrieves a list of device gids from a list of strings.
        /// </summary>
        public static IEnumerable<DeviceGid> GetDeviceIdsFromStrings(
            IEnumerable<string> deviceIdStrings)
        {
            List<DeviceGid> devices = new List<DeviceGid>();

            foreach (var deviceIdString in deviceIdStrings)
            {
                var device = GetAvailableDeviceFromString(deviceIdString);
                if (device != null)
                {
                    devices.Add(device);
                }
            }

            return devices;
        }

        /// <summary>
        /// Retrieves the first device that matches the deviceId if it can be found.
        /// Null if not found.
        /// </summary>
        public static DeviceGid GetAvailableDeviceFromString(string deviceId)
        {
            foreach (var cluster in GetAuthenticatedGeoMapsViewableClusters())
            {
                var device = ClusterOps.GetAllCamerasUnderCluster(cluster.Id).FirstOrDefault(item => item.ToString() == deviceId || item.ToRootDeviceGid.ToString() == deviceId);
                if (device != null)
                {
                    return device;
                }
            }
            return null;
        }

        private static bool DoesServerHaveGeoMapsCapability_(IServerInfo serverInfo)
        {
            return GuiManager.Instance.HasServerCap(ServerCap.GeoMaps, serverInfo);
        }
    }
}
