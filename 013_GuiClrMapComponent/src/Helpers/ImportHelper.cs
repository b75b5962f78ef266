/*
 * Turns floor-plan file data into map data and pushes its buildings to a cluster. ProcessFileData
 * unwraps a valid parse result or throws ProcessFailureException. ConstructBuildings asks the RPC
 * client to add the buildings, and its reply callback then posts each level's floor plan and
 * source file over HTTP. A failure at either stage is written to one message shared by the
 * callback and ConstructBuildings, recorded as a tracking event, and rethrown as
 * ClusterAddBuildingException once the callback has finished. The observer hears of the upload
 * only after the add and every level post have succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.ValidationResults;
using GuiClr.MapComponent.ImportFloorPlan.Exceptions;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Parser.Interfaces;
using GuiClr.WpfBase.Enums;

namespace GuiClr.MapComponent.Helpers
{
    /// <summary>
    /// Helper for shared map import code functionality.
    /// </summary>
    public class ImportHelper : IImportHelper
    {
        /// <summary>
        /// The logger is required, and it receives a debug line for each level post that returns a
        /// non-success status.
        /// </summary>
        public ImportHelper(IRalvibexLogger logger)
        {
            k_logger = logger ?? throw new ArgumentNullException("Logger not provided.");
        }


        /// <summary>
        /// Process file data to map data objects.
        /// </summary>
        /// <exception cref="ProcessFailureException"></exception>
        public IMapData ProcessFileData(IFmtFileData fileData, IFmtFactory fmtFactory, IMapFmtParser fmtParser)
        {
            // The pattern match treats any result that is not a ValidResult<IMapData>, null
            // included, as a failure.
            if (fmtParser.Parse(fileData, fmtFactory) is ValidResult<IMapData> parseResult)
            {
                return parseResult.Result;
            }
            else
            {
                throw new ProcessFailureException("Not able to process file data to maps data");
            }
        }

        /// <summary>
        /// Saves map data to blobs and cluster.
        /// </summary>
        /// <exception cref="ClusterAddBuildingException"></exception>
        public async Task ConstructBuildings(
            ClusterInfo clusterInfo, IMapData fmtFileContent, IMapsRpcClient mapRpcClient, IMapHttpClient mapHttpClient, IMapDataObserver floorPlanUpdateObserver)
        {
            // The reply callback writes this and ConstructBuildings reads it after awaiting that
            // callback. A non-null value means the add failed somewhere, and it becomes the
            // exception message.
            string errorMsg = null;
            Func<Dictionary<Gid, Error>, Task> onBuildingsAdded =
                async delegate (Dictionary<Gid, Error> errors)
                {
                    // A non-zero error value for any one building sends the whole batch down the
                    // failure path. An empty dictionary counts as full success and goes on to the
                    // blob uploads.
                    bool atleastOneSuccess = errors.Values.Any(error => error != 0);
                    if (atleastOneSuccess)
                    {
                        await GuiManager.Instance.DataTrackingFacade.RecordEvent(
                            DataTrackingActions.MapsFloorPlanUploadError, DataTrackingCategories.Maps);
                        errorMsg = string.Format("Failed to add buildings to cluster {0}", clusterInfo.Id.ToString());
                    }
                    else
                    {
                        try
                        {
                            // Level blobs are posted only after the cluster reported no building
                            // errors.
                            await UpdateLevelBlobsFromBuildings_(clusterInfo, fmtFileContent.Buildings, mapHttpClient);
                        }
                        catch (ClusterAddBuildingException e)
                        {
                            await GuiManager.Instance.DataTrackingFacade.RecordEvent(
                                DataTrackingActions.MapsFloorPlanUploadError, DataTrackingCategories.Maps);
                            errorMsg = e.Message;
                            // Returning here skips both the observer notification and the success
                            // event, so a blob failure records only the error event.
                            return;
                        }

                        if (floorPlanUpdateObserver != null)
                        {
                            await (floorPlanUpdateObserver?.FloorPlanUploaded(clusterInfo.Id));
                        }

                        await GuiManager.Instance.DataTrackingFacade.RecordEvent(
                            DataTrackingActions.MapsFloorPlanUploadSuccess, DataTrackingCategories.Maps);
                    }
                };
            // The reply handler is awaited to its end, so an error it records after the uploads
            // is seen below.
            Task handling = null;
            // The task the handler returns is kept so it can be awaited after AddBuildings
            // returns. If the callback is never invoked, handling stays null and errorMsg stays
            // null, so the method returns without throwing. Exceptions of other types raised
            // inside the handler reach the caller through this awaited task.
            await mapRpcClient.AddBuildings(errors => handling = onBuildingsAdded(errors), clusterInfo, fmtFileContent.Buildings);
            await (handling ?? Task.CompletedTask);

            if (errorMsg != null)
            {
                throw new ClusterAddBuildingException(errorMsg);
            }
        }

        /// <summary>
        /// Posts two blobs per level, floor plan data and source file, and throws
        /// ClusterAddBuildingException if any response has a non-success status. Buildings whose
        /// LevelInfos is null add no posts.
        /// </summary>
        private async Task UpdateLevelBlobsFromBuildings_(
            ClusterInfo clusterInfo, IEnumerable<IBuilding> buildings, IMapHttpClient mapHttpClient)
        {
            var updateLevelTasks = new List<Task<HttpResponseMessage>>();
            // This stays in step with updateLevelTasks because each entry is added just before its
            // task, so index i describes the same post in both lists. For example, two levels give
            // floor plan posts at 0 and 2 and source posts at 1 and 3.
            var debugInfo = new List<dynamic>();
            foreach (var building in buildings)
            {
                var levels = building.LevelInfos?.Select(item => item.Level);
                if (levels == null)
                {
                    continue;
                }

                foreach (var level in levels)
                {
                    var t1 = mapHttpClient.PostLevelFloorplanData(
                        clusterInfo, level);
                    var t2 = mapHttpClient.PostLevelSourceFile(clusterInfo, level);
                    debugInfo.Add(new
                    {
                        buildingName = building.Name,
                        levelId = level.FmtId,
                        debugString = "Failed to add level floor plan to blob status: {0} : {1} For building {2} levelFMTId {3}"
                    });
                    updateLevelTasks.Add(t1);
                    debugInfo.Add(new
                    {
                        buildingName = building.Name,
                        levelId = level.FmtId,
                        debugString = "Failed to add level source to blob status: {0} : {1} For building {2} levelFMTId {3}"
                    });
                    updateLevelTasks.Add(t2);
                }
            }

            // All posts run concurrently; a failed HTTP status is logged and then reported as an
            // exception, and a faulted task makes WhenAll throw.
            await Task.WhenAll(updateLevelTasks);
            int i = 0;
            bool anyFailed = false;

            // Every response is checked, not only up to the first failure, so the log shows each
            // failing post before the single exception is thrown.
            foreach (var task in updateLevelTasks)
            {
                if (!task.Result.IsSuccessStatusCode)
                {
                    // The four placeholders take the status code, reason phrase, building name and
                    // level FmtId, in that order.
                    k_logger.Debug(string.Format(debugInfo[i].debugString, task.Result.StatusCode.ToString(),
                        task.Result.ReasonPhrase, debugInfo[i].buildingName, debugInfo[i].levelId));
                    anyFailed = true;
                }

                i++;
            }

            if (anyFailed)
            {
                throw new ClusterAddBuildingException(
                    string.Format("Failed to add level blobs to cluster {0}", clusterInfo.Id.ToString()));
            }
        }

        private IRalvibexLogger k_logger;
    }
}
