/*
 * Queued map task that asks the server to reset the locations of a set of devices within a
 * cluster, with no map level. It then removes the devices that succeeded from the geo-located
 * entity controller. Execute first assumes every requested device will be reset, then drops
 * devices as the RPC callback reports cluster or per-device failures, showing an alert for each
 * one. It finally completes ExecuteTaskCompletionSource with the devices actually removed, so
 * awaiting that source's Task yields the outcome.
 */
#region Using Directives

using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.MapComponent.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace GuiClr.MapComponent.Tasks
{
    public class ResetDeviceLocationsNoLevelTask : MapQueueTask, IMapCompletionSourceTask<IEnumerable<DeviceGid>>
    {
        public ResetDeviceLocationsNoLevelTask
        (
            IMapsRpcClient mapsRpcClient,
            IGeoLocatedEntityObjectController geoLocatedEntityObjectController,
            IRalvibexLogger ralvibexLogger,
            IDialogService dialogService,
            IDispatcherService dispatcherService,
            ClusterGid clusterGid,
            IEnumerable<DeviceGid> deviceGids
        )
            : base(ralvibexLogger, mapsRpcClient, dialogService, dispatcherService)
        {
            // The controller is required. ToList copies the device gids and throws if deviceGids
            // is null.
            m_geoLocatedEntityObjectController = geoLocatedEntityObjectController ?? throw new ArgumentNullException(nameof(geoLocatedEntityObjectController));
            ClusterGid = clusterGid;
            DeviceGids = deviceGids.ToList();

            ExecuteTaskCompletionSource = new TaskCompletionSource<IEnumerable<DeviceGid>>();
        }

        public List<DeviceGid> DeviceGids { get; }
        public ClusterGid ClusterGid { get; }
        public TaskCompletionSource<IEnumerable<DeviceGid>> ExecuteTaskCompletionSource { get; }

        public override async Task Execute()
        {
            // Optimistic result list: it starts as a copy of every requested device, and failures
            // are taken out of it.
            var removedDevices = new List<DeviceGid>(DeviceGids);

            // A null cluster or an empty device list skips the server call entirely, shows an
            // invalid-argument alert and yields an empty result.
            if (ClusterGid != null && DeviceGids.Any())
            {
                m_logger.Debug("Set Cameras request made to server");
                await m_rpcClient.ResetCameraLocationsNoLevel((errors) =>
                {
                    // A non-success entry keyed by the cluster marks the whole request as failed,
                    // so every device is dropped from the result.
                    if (errors.TryGetValue(ClusterGid, out var clusterError) && clusterError != EagleClr.Error.Success)
                    {
                        DisplayTaskErrorToUser_(App.Alerts.MapAlertType.ResetCameraLocationOutsideFailure, "", "", "", clusterError);
                        // We received a response from the server that the cluster was not recognized so we will not reset any cameras/devices as we 
                        // don't know if they are also going to fail
                        removedDevices.Clear();
                    }
                    // Only device-keyed entries are checked one by one. A device counts as failed
                    // if its error is a failure or if the server reports a gid that was not
                    // requested. Example: requesting A, B and C with B failing leaves A and C to
                    // be removed.
                    foreach (var cameraResult in errors.Where((result) => result.Key is DeviceGid))
                    {
                        var device = DeviceGids.Where((gid) => gid == cameraResult.Key).FirstOrDefault();
                        if (ErrorUtil.IsFailure(cameraResult.Value) || device == null)
                        {
                            m_geoLocatedEntityObjectController.TryGetGeoLocatedEntity(device, out var entity);

                            DisplayTaskErrorToUser_(App.Alerts.MapAlertType.ResetCameraLocationOutsideFailure, "", "", entity?.Name, cameraResult.Value);
                            // We received a response from the server that the device was not recognized so we will not reset this cameras/device
                            removedDevices.Remove(cameraResult.Key as DeviceGid);
                        }
                    }
                }, ClusterGid, DeviceGids);
            }
            else
            {
                m_logger.Error("Invalid arguments provided when making a request to reset device locations.");
                DisplayTaskErrorToUser_(App.Alerts.MapAlertType.ResetCameraLocationOutsideFailure, "", "", "", Error.InvalidArgument);
                removedDevices.Clear();
            }

            // This runs after the await, so only devices still in the list at that point have
            // their geo-located entities removed.
            foreach (var device in removedDevices)
            {
                m_geoLocatedEntityObjectController?.RemoveGeoLocatedEntity(device);
            }

            // TrySetResult does not throw if the completion source has already been completed.
            ExecuteTaskCompletionSource.TrySetResult(removedDevices);
        }

        private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;
    }
}
