/*
 * Turns the callback-based map RPC client into Task-returning commands. Each public method first
 * checks its arguments; if they fail, it completes the task at once without calling the RPC or
 * arming a timer. Otherwise it calls the RPC client with a callback that completes a
 * TaskCompletionSource, then arms a one-shot timer that faults the same source with a
 * TimeoutException. Command replies are reduced to one Error by taking the first failure. After a
 * successful add, the levels of the new buildings are posted over the HTTP client before the add
 * task completes.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.MapComponent.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace GuiClr.MapComponent
{
    public class MapsRpcClientProxy : IMapsRpcClientProxy
    {
        /// <summary>
        /// Every public method calls this callback-based client; Dispose clears the reference.
        /// </summary>
        private IMapsRpcClient m_mapsRpcProxy;
        /// <summary>
        /// Used only to post level data after buildings are added; Dispose disposes it.
        /// </summary>
        private IMapHttpClient m_mapHttpClient;
        /// <summary>
        /// Milliseconds a request may stay pending before FailOnTimeout_ faults its task; the
        /// constructor sets it.
        /// </summary>
        private readonly int m_requestTimeoutMS = 10000;

        private Logger m_logger = new Logger("GuiClr.MapComponent.MapRpcClientProxy");

        public MapsRpcClientProxy(IMapsRpcClient rpcClient, IMapHttpClient httpClient, int requestTimeoutMs)
        {
            m_mapsRpcProxy = rpcClient;
            m_mapHttpClient = httpClient;
            m_requestTimeoutMS = requestTimeoutMs;
        }

        #region IMapsRpcClientProxy Members

        /// <summary>
        /// An invalid cluster, an empty list, or a list with a repeated building gid or FmtId
        /// yields InvalidArgument. The list is enumerated several times (checks, RPC, level
        /// upload), so it must yield the same items each time.
        /// </summary>
        public Task<Error> AddBuildingsCommand(ClusterInfo targetCluster, IEnumerable<IBuilding> buildings)
        {
            var completionTask = new TaskCompletionSource<Error>();
            if(!ClusterOps.IsClusterInfoValid(targetCluster) ||
                    !buildings.Any() || DoesBuildingListContainDuplicates_(buildings))
            {
                completionTask.TrySetResult(Error.InvalidArgument);
                return completionTask.Task;
            }

            // The callback sets the result only after the level uploads end, so the task covers
            // both the RPC and the uploads; if the timer fires first, the timeout wins and the
            // later result is ignored.
            m_mapsRpcProxy.AddBuildings(async errors =>
            {
                var err = FirstError_(errors);
                if (err != Error.Success)
                {
                    m_logger.Debug("Failed to add buildings to cluster %s", targetCluster.Id.ToString());
                }
                else
                {
                    try
                    {
                        // Upload exceptions are logged and swallowed, so the task still reports
                        // the RPC's Error.
                        await UpdateLevelBlobsFromBuildings_(targetCluster, buildings);
                    }
                    catch (Exception ex)
                    {
                        m_logger.Debug("Failed to upload levels: %s", ex.Message);
                    }
                }
                completionTask.TrySetResult(err);
            },
                targetCluster,
                buildings);

            // If the callback has already completed the task, the continuation in FailOnTimeout_
            // runs at once and disposes the timer.
            FailOnTimeout_(completionTask, "Request timed out adding buildings for cluster %s" + targetCluster.Id.ToString());

            return completionTask.Task;
        }

        public Task<Error> DeleteBuildingCommand(ClusterInfo targetCluster, MapBuildingGid buildingGid)
        {
            var completionTask = new TaskCompletionSource<Error>();

            // Invalid arguments give an already completed InvalidArgument task, and no timer is
            // armed.
            if (!ClusterOps.IsClusterInfoValid(targetCluster) || !IsBuildingGidValid_(buildingGid))
                completionTask.TrySetResult(Error.InvalidArgument);
            else
            {
                m_mapsRpcProxy.DeleteBuilding(
                    errors =>
                    {
                        completionTask.TrySetResult(FirstError_(errors));
                    },
                    targetCluster.Id,
                    buildingGid);

                FailOnTimeout_(completionTask, "Request timed out deleting buildings from cluster %s" + targetCluster.Id.ToString());
            }

            return completionTask.Task;
        }

        public Task<Error> SetCameraFovCommand(ClusterGid targetClusterId, IEnumerable<IEntityFov> entityFovs)
        {
            var completionTask = new TaskCompletionSource<Error>();

            // The cluster id is checked only for null, and the fov list must contain at least one
            // item.
            if (targetClusterId == null || !entityFovs.Any())
                completionTask.TrySetResult(Error.InvalidArgument);
            else
            {
                m_mapsRpcProxy.SetCamerasFov(
                    errors =>
                    {
                        completionTask.TrySetResult(FirstError_(errors));
                    },
                    targetClusterId,
                    entityFovs);

                FailOnTimeout_(completionTask, "Request timed out setting camera fovs for " + targetClusterId.ToString());
            }

            return completionTask.Task;
        }

        public Task<Error> SetCameraLocationsCommand(MapLevelGid levelGid, IEnumerable<IGeoLocatedEntity> cameraLocations)
        {
            var completionTask = new TaskCompletionSource<Error>();

            // Unlike the no-level command, an empty location list passes and is sent to the RPC. A
            // repeated entity Gid gives InvalidArgument.
            if (levelGid == null || 
                 cameraLocations == null ||
                 DoesGeoLocatedEntitiesContainDuplicates_(cameraLocations))
                completionTask.TrySetResult(Error.InvalidArgument);
            else
            {
                m_mapsRpcProxy.SetCameraLocations(
                    errors =>
                    {
                        completionTask.TrySetResult(FirstError_(errors));
                    },
                    levelGid,
                    cameraLocations);

                FailOnTimeout_(completionTask, "Request timed out setting cameras to level for " + levelGid.ToString());
            }

            return completionTask.Task;
        }

        public Task<Error> SetCameraLocationsNoLevelCommand(ClusterGid targetClusterId, IEnumerable<IGeoLocatedEntity> cameraLocations)
        {
            var completionTask = new TaskCompletionSource<Error>();

            // For example, two entries that share a Gid give InvalidArgument without any RPC call.
            if (targetClusterId == null || targetClusterId.IsEmpty ||
                 cameraLocations == null ||
                 !cameraLocations.Any() ||
                 DoesGeoLocatedEntitiesContainDuplicates_(cameraLocations))
                completionTask.TrySetResult(Error.InvalidArgument);
            else
            {
                m_mapsRpcProxy.SetCameraLocationsNoLevel(
                    errors =>
                    {
                        completionTask.TrySetResult(FirstError_(errors));
                    },
                    targetClusterId,
                    cameraLocations);

                FailOnTimeout_(completionTask, "Request timed out setting cameras locations ");
            }

            return completionTask.Task;
        }

        public Task<Error> ResetCameraLocationsCommand(ClusterGid targetClusterGid, IEnumerable<DeviceGid> resetDeviceIds)
        {
            var completionTask = new TaskCompletionSource<Error>();

            // ensure not null target id, and the cluster has deviceIds to reset, else return the invalid argument error
            if (targetClusterGid == null || targetClusterGid.IsEmpty || resetDeviceIds == null || !resetDeviceIds.Any())
                completionTask.TrySetResult(Error.InvalidArgument);
            else
            {
                // A reset takes device ids rather than located entities and goes through the
                // no-level RPC.
                m_mapsRpcProxy.ResetCameraLocationsNoLevel(
                    errors =>
                    {
                        completionTask.TrySetResult(FirstError_(errors));
                    },
                    targetClusterGid,
                    resetDeviceIds);

                FailOnTimeout_(completionTask, "Request timed out resetting device locations ");
            }

            return completionTask.Task;
        }

        /// <summary>
        /// Unlike the commands, an invalid cluster gives a canceled task instead of an Error, so
        /// awaiting it throws TaskCanceledException.
        /// </summary>
        public Task<IEnumerable<IBuilding>> GetBuildingsQuery(ClusterInfo targetCluster)
        {
            var completionTask = new TaskCompletionSource<IEnumerable<IBuilding>>();

            if (!ClusterOps.IsClusterInfoValid(targetCluster))
                completionTask.TrySetCanceled();
            else
            {
                m_mapsRpcProxy.GetBuildings(
                    (err, result) =>
                    {
                        completionTask.TrySetResult(result);
                    },
                    targetCluster);

                // The cluster's string form becomes the timeout message.
                FailOnTimeout_(completionTask, targetCluster.ToString());
            }
            
            return completionTask.Task;
        }

        #endregion IMapsRpcClientProxy Members

        #region private methods
        /// <summary>
        /// Whichever of the reply and the timer comes first decides the result, because both use
        /// TrySet and later calls are ignored. The timer is kept alive by a continuation on the task
        /// and disposed once the task completes.
        /// </summary>
        private void FailOnTimeout_<T>(TaskCompletionSource<T> completionTask, string message)
        {
            // The due time is m_requestTimeoutMS and the period is Timeout.Infinite, so the
            // callback fires at most once. With 10000, for example, it fires 10 seconds after
            // arming.
            var timer = new Timer(state =>
            {
                completionTask.TrySetException(new TimeoutException(message));
            }, completionTask, m_requestTimeoutMS, Timeout.Infinite);
            completionTask.Task.ContinueWith(_ => timer.Dispose());
        }

        /// <summary>
        /// The RPC client answers with the cluster's result and any device's own; a command
        /// fails with the first failure among them.
        /// </summary>
        private static Error FirstError_(Dictionary<Gid, Error> errors)
        {
            // When no value is a failure, FirstOrDefault returns default(Error). When several
            // values fail, which one is returned depends on the dictionary's enumeration order.
            return errors.Values.FirstOrDefault(error => error.IsFailure());
        }

        /// <summary>
        /// A building counts as a duplicate when either its BuildingGid or its FmtId was already
        /// seen; HashSet.Add returns false on a repeat and ends the scan. For example, two
        /// buildings with different gids but the same FmtId return true.
        /// </summary>
        private bool DoesBuildingListContainDuplicates_(IEnumerable<IBuilding> buildings)
        {
            HashSet<MapBuildingGid> addedBuildings = new HashSet<MapBuildingGid>();
            HashSet<string> addedFmt = new HashSet<string>();
            foreach (var item in buildings)
            {
                if (!addedBuildings.Add(item.BuildingGid))
                    return true;
                if (!addedFmt.Add(item.FmtId))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only Gid is compared, so two entries for one entity count as duplicates even if their
        /// other data differ.
        /// </summary>
        private bool DoesGeoLocatedEntitiesContainDuplicates_(IEnumerable<IGeoLocatedEntity> geoLocatedEntities)
        {
            HashSet<Gid> addedEntities = new HashSet<Gid>();

            foreach (var item in geoLocatedEntities)
            {
                if (!addedEntities.Add(item.Gid))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Null and empty gids are treated alike as invalid.
        /// </summary>
        private bool IsBuildingGidValid_(MapBuildingGid buildingGid)
        {
            return buildingGid != null && !buildingGid.IsEmpty;
        }

        /// <summary>
        /// Buildings are handled one after another, while each building's levels are posted in
        /// parallel. A building whose LevelInfos is null is skipped.
        /// </summary>
        private async Task UpdateLevelBlobsFromBuildings_(ClusterInfo targetCluster, IEnumerable<IBuilding> buildings)
        {
            foreach (var building in buildings)
            {
                var levels = building.LevelInfos?.Select(item => item.Level);
                if (levels != null)
                {
                    await AddLevelsToBlob_(targetCluster, levels);
                }
            }
        }

        /// <summary>
        /// Handles blob requests in parallel and logs failed responses
        /// </summary>
        private async Task AddLevelsToBlob_(ClusterInfo targetCluster, IEnumerable<ILevel> levels)
        {
            // Every post is started before any is awaited, so they run at the same time.
            var postGeoJsonTasks = new List<Task<HttpResponseMessage>>();
            foreach (var item in levels)
            {
                postGeoJsonTasks.Add(m_mapHttpClient.PostLevelFloorplanData(targetCluster, item));
            }

            // If any post throws, awaiting WhenAll rethrows and the responses are not checked;
            // AddBuildingsCommand catches and logs that. An empty level list completes at once.
            var responses = await Task.WhenAll(postGeoJsonTasks);

            // A non-success status code is only logged and does not change the command's Error.
            foreach(var item in responses)
            {
                if (!item.IsSuccessStatusCode)
                {
                    m_logger.Debug("Failed to add level to blob status: %s", item.StatusCode.ToString() + " : " + item.ReasonPhrase);
                }
            }
        }
        
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Disposes the HTTP client but only drops the reference to the RPC client without
        /// disposing it.
        /// </summary>
        public void Dispose()
        {
            m_mapsRpcProxy = null;
            m_mapHttpClient.Dispose();
        }

        #endregion
    }
}
