/*
 * Queued map task that asks the server to reset the locations of devices placed on a specific map
 * level. On success it removes those devices from the geo-located entity controller. The cluster
 * is derived from LevelGid.ToClusterGid and serves two roles: it is the key checked for a
 * cluster-wide error, and it is an RPC argument alongside the device list and the level. The
 * building and level names given at construction appear in every failure alert. The devices
 * actually reset become the result of ExecuteTaskCompletionSource.
 */
#region Using Directives

using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.MapComponent.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace GuiClr.MapComponent.Tasks
{
    public class ResetDeviceLocationsTask : MapQueueTask, IMapCompletionSourceTask<IEnumerable<DeviceGid>>
    {
        public ResetDeviceLocationsTask
        (
            IMapsRpcClient mapsRpcClient,
            IGeoLocatedEntityObjectController geoLocatedEntityObjectController,
            IRalvibexLogger ralvibexLogger,
            IDialogService dialogService,
            IDispatcherService dispatcherService,
            MapLevelGid levelGid,
            string levelName,
            string buildingName,
            IEnumerable<DeviceGid> deviceGids
        )
            : base(ralvibexLogger, mapsRpcClient, dialogService, dispatcherService)
        {
            // The controller is required. ToList copies the requested gids and throws if
            // deviceGids is null.
            m_geoLocatedEntityObjectController = geoLocatedEntityObjectController ?? throw new System.ArgumentNullException(nameof(geoLocatedEntityObjectController));
            LevelGid = levelGid;
            DeviceGids = deviceGids.ToList();

            ExecuteTaskCompletionSource = new TaskCompletionSource<IEnumerable<DeviceGid>>();

            // The names are used only for alert text and are passed through unchanged, even if
            // null.
            m_levelName = levelName;
            m_buildingName = buildingName;
        }

        public List<DeviceGid> DeviceGids { get; }
        public MapLevelGid LevelGid { get; }

        public TaskCompletionSource<IEnumerable<DeviceGid>> ExecuteTaskCompletionSource { get; }

        public override async Task Execute()
        {
            // Starts with every requested device; later failures shrink this list, so it holds
            // exactly the devices to remove from the map.
            var removedDevices = new List<DeviceGid>(DeviceGids);

            // The null check must come first because LevelGid.ToClusterGid is dereferenced inside
            // the callback. An empty device list is also rejected here without contacting the
            // server.
            if (LevelGid != null && DeviceGids.Any())
            {
                m_logger.Debug("Reset Cameras request made to server");
                await m_rpcClient.ResetCameraLocations((errors) =>
                {
                    // A non-success error under the level's cluster key means no device can be
                    // trusted to have been reset, so the result is emptied.
                    if (errors.TryGetValue(LevelGid.ToClusterGid, out var clusterError) && clusterError != EagleClr.Error.Success)
                    {
                        DisplayTaskErrorToUser_(
                            App.Alerts.MapAlertType.ResetCameraLocationFailure,
                            m_buildingName,
                            m_levelName,
                            "",
                            clusterError);

                        // We received a response from the server that the cluster was not recognized so we will not reset any cameras/devices as we 
                        // don't know if they are also going to fail
                        removedDevices.Clear();
                    }
                    // Per-device entries are matched back to the request. A failure, or a gid the
                    // task did not send, produces an alert and takes that gid out of the result.
                    // Example: sending D1 and D2 where D2 reports failure leaves only D1.
                    foreach (var cameraResult in errors.Where((result) => result.Key is DeviceGid))
                    {
                        // Returns null when the server reports a device that was not in
                        // DeviceGids, which itself counts as a failure on the next line.
                        var device = DeviceGids.Where((gid) => gid == cameraResult.Key).FirstOrDefault();
                        if (ErrorUtil.IsFailure(cameraResult.Value) || device == null)
                        {
                            m_geoLocatedEntityObjectController.TryGetGeoLocatedEntity(device, out var entity);

                            DisplayTaskErrorToUser_(
                                App.Alerts.MapAlertType.ResetCameraLocationFailure,
                                m_buildingName,
                                m_levelName,
                                entity?.Name,
                                cameraResult.Value);

                            // We received a response from the server that the device was not recognized so we will not reset this camera/device
                            removedDevices.Remove(cameraResult.Key as DeviceGid);
                        }
                    }
                }, LevelGid.ToClusterGid, DeviceGids, LevelGid);
            }
            else
            {
                m_logger.Error("Invalid arguments provided when making a request to reset device locations.");
                DisplayTaskErrorToUser_(
                    App.Alerts.MapAlertType.ResetCameraLocationFailure,
                    m_buildingName,
                    m_levelName,
                    "",
                    Error.InvalidArgument);
                // Clearing here makes the removal loop below a no-op and completes the task with
                // an empty sequence.
                removedDevices.Clear();
            }

            // Only devices that survived every check are removed from the controller.
            foreach (var device in removedDevices)
            {
                m_geoLocatedEntityObjectController?.RemoveGeoLocatedEntity(device);
            }

            // Completes with the possibly empty list of devices that were reset.
            ExecuteTaskCompletionSource.TrySetResult(removedDevices);
        }

        private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;
        private readonly string m_buildingName;
        private readonly string m_levelName;
    }
}
