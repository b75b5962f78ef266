/*
 * Queued map task that sends camera field-of-view settings for one cluster to the server and
 * reports any failures as alerts. Unlike the location tasks, it changes no local state. The
 * controller is used only to look up entity names for alert text. ExecuteTaskCompletionSource
 * completes with true once the server call has been made, and with false when the inputs are
 * invalid.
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
    public class SetEntityFovsTask : MapQueueTask, IMapCompletionSourceTask<bool>
    {
        public SetEntityFovsTask
        (
            IMapsRpcClient mapsRpcClient,
            IRalvibexLogger ralvibexLogger,
            IGeoLocatedEntityObjectController geoLocatedEntityObjectController,
            IDialogService dialogService,
            IDispatcherService dispatcherService,
            ClusterGid clusterGid,
            IEnumerable<IEntityFov> entityFovs
        )
            : base(ralvibexLogger, mapsRpcClient, dialogService, dispatcherService)
        {
            m_geoLocatedEntityObjectController = geoLocatedEntityObjectController ?? throw new ArgumentNullException(nameof(geoLocatedEntityObjectController));
            TargetId = clusterGid;
            // ToList copies the settings and throws if entityFovs is null.
            EntityFovs = entityFovs.ToList();
            ExecuteTaskCompletionSource = new TaskCompletionSource<bool>();
        }

        public ClusterGid TargetId { get; }
        public IEnumerable<IEntityFov> EntityFovs { get; }
        public TaskCompletionSource<bool> ExecuteTaskCompletionSource { get; }

        public override async Task Execute()
        {
            // A null cluster or an empty settings list skips the server call and completes with
            // false.
            if (TargetId != null && EntityFovs.Any())
            {
                m_logger.Debug("Set cameras fov request made to server");
                await m_rpcClient.SetCamerasFov((errors) =>
                {
                    // A cluster-level error only raises an alert here. No rollback is possible
                    // because nothing local was changed.
                    if (errors.TryGetValue(TargetId, out var clusterError) && clusterError != EagleClr.Error.Success)
                    {
                        DisplayTaskErrorToUser_(App.Alerts.MapAlertType.SetCameraFovFailure, "", "", "", clusterError);
                    }
                    // Only device-keyed entries with a non-success value are reported. The name
                    // lookup may leave entity null, in which case the alert has no name.
                    foreach (var element in errors.Where((pair) => pair.Value != EagleClr.Error.Success && pair.Key is DeviceGid))
                    {
                        m_geoLocatedEntityObjectController.TryGetGeoLocatedEntity((element.Key as DeviceGid), out var entity);

                        DisplayTaskErrorToUser_(App.Alerts.MapAlertType.SetCameraFovFailure, "", "", entity?.Name, element.Value);
                    }
                },
                TargetId,
                EntityFovs);
                // True means the call returned, not that every camera succeeded; per-camera
                // failures surface only as alerts.
                ExecuteTaskCompletionSource.TrySetResult(true);
            }
            else
            {
                m_logger.Error("Invalid parameters provided when trying to make request to set entity fov");
                DisplayTaskErrorToUser_(App.Alerts.MapAlertType.SetCameraFovFailure, "", "", "", Error.InvalidArgument);
                // False is produced only by this invalid-argument path.
                ExecuteTaskCompletionSource.TrySetResult(false);
            }
        }

        private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;
    }
}
