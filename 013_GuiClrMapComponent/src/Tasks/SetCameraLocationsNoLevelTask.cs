/*
 * Queued map task that sends a cluster the locations of geo-located entities with no map level,
 * then adds or updates the accepted entities in the local controller. Execute copies the entity
 * list, removes each entity the RPC callback reports as failed or unknown, shows an alert per
 * failure, and drops everything on a cluster-wide error or invalid input. The gids of the entities
 * kept become the result of ExecuteTaskCompletionSource.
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
    public class SetCameraLocationsNoLevelTask : MapQueueTask, IMapCompletionSourceTask<IEnumerable<DeviceGid>>
    {
        public SetCameraLocationsNoLevelTask
        (
            IMapsRpcClient mapsRpcClient,
            IGeoLocatedEntityObjectController geoLocatedEntityObjectController,
            IRalvibexLogger ralvibexLogger,
            IDialogService dialogService,
            IDispatcherService dispatcherService,
            ClusterGid clusterGid,
            List<IGeoLocatedEntity> geoLocatedEntities
        )
            : base(ralvibexLogger, mapsRpcClient, dialogService, dispatcherService)
        {
            m_geoLocatedEntityObjectController = geoLocatedEntityObjectController ?? throw new ArgumentNullException(nameof(geoLocatedEntityObjectController));
            TargetId = clusterGid;
            // A null entity list stays null and is rejected in Execute. An empty list is accepted
            // and still sent to the server.
            GeoLocatedEntities = geoLocatedEntities?.ToList();

            ExecuteTaskCompletionSource = new TaskCompletionSource<IEnumerable<DeviceGid>>();
        }

        public ClusterGid TargetId { get; }
        public List<IGeoLocatedEntity> GeoLocatedEntities { get; }
        public TaskCompletionSource<IEnumerable<DeviceGid>> ExecuteTaskCompletionSource { get; }

        public override async Task Execute()
        {
            // A separate copy lets the result shrink without altering GeoLocatedEntities, and a
            // null source gives an empty list.
            var addedEntities = GeoLocatedEntities == null ? new List<IGeoLocatedEntity>() : new List<IGeoLocatedEntity>(GeoLocatedEntities);
            // Unlike the reset tasks, this check does not reject an empty entity list.
            if (TargetId != null && GeoLocatedEntities != null)
            {
                m_logger.Debug("Set cameras location without level request made to server");
                await m_rpcClient.SetCameraLocationsNoLevel((errors) =>
                {
                    // A non-success error under the cluster key empties the result, because no
                    // entity can be assumed to have been stored.
                    if (errors.TryGetValue(TargetId, out var clusterError) && clusterError != EagleClr.Error.Success)
                    {
                        DisplayTaskErrorToUser_(App.Alerts.MapAlertType.SetCameraLocationOutsideFailure, "", "", "", clusterError);

                        // We received a response from the server that the cluster was not recognized so we will not set any cameras/devices as we 
                        // don't know if they are also going to fail
                        addedEntities.Clear();
                    }
                    foreach (var cameraResult in errors.Where((result) => result.Key is DeviceGid))
                    {
                        // Matches a device-keyed result back to the requested entity by gid; if
                        // none matches, entity is null and the alert carries no name.
                        var entity = GeoLocatedEntities.Where((e) => e.Gid == cameraResult.Key).FirstOrDefault();
                        // The check negates IsSuccess, so any value that is not a success counts
                        // as a failure here.
                        if (!ErrorUtil.IsSuccess(cameraResult.Value) || entity == null)
                        {
                            DisplayTaskErrorToUser_(App.Alerts.MapAlertType.SetCameraLocationOutsideFailure, "", "", entity?.Name, cameraResult.Value);

                            // This camera was not set, we don't want to add it to the list of added cameras since it was not added
                            addedEntities.Remove(entity);
                        }
                    }
                },
                TargetId,
                GeoLocatedEntities);
            }
            else
            {
                m_logger.Error("Invalid parameters provided when trying to make request to set entity locations without a level");
                DisplayTaskErrorToUser_(App.Alerts.MapAlertType.SetCameraLocationOutsideFailure, "", "", "", Error.InvalidArgument);
                addedEntities.Clear();
            }

            // Runs after the await, so only entities still in the list are added or updated in the
            // controller.
            foreach (var item in addedEntities)
            {
                m_geoLocatedEntityObjectController?.AddOrUpdateGeoLocatedEntity(item, true);
            }

            // The result is each kept entity's gid converted with as, so a gid that is not a
            // DeviceGid appears as null. Example: kept entities with gids D1 and D3 complete the
            // source with D1 and D3.
            ExecuteTaskCompletionSource.TrySetResult(addedEntities.Select((entity) => (entity.Gid as DeviceGid)));
        }

        private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;
    }
}
