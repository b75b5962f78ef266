/*
 * Adds, removes, modifies and moves faces and face watch lists on a cluster by sending protobuf
 * RPC requests, and reports each outcome through a callback. Adding a face takes three stages.
 * First an AddFace request carries the image, then each accepted image is posted as a blob under
 * Faces/<gid>, and finally an AddFaceWatchListItem request attaches the remaining faces to the
 * list. Each pending blob stage is a FaceBlobRequest held in a queue, which a repeating 250 ms
 * timer on a private task thread trims as requests complete or expire. Bulk uploads from files run
 * in batches chained through a completion callback, and all batches share one result collector
 * that drives progress reports and the final alerts or error logs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows.Threading;

using ProtoBuf;

using EagleClr;
using NetCs;

using EagleCs;
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;
using GuiClr.Controls;
using Exception = System.Exception;


namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Disposing shuts down the task thread that the constructor starts.
    /// </summary>
    public class FaceWatchListManager : IFaceWatchListManager, IDisposable
    {
        /// <summary>
        /// Blob key prefix. Images are posted and fetched at this prefix plus the face gid string,
        /// so the post and fetch paths must build the same key.
        /// </summary>
        private const string    k_faceBlobPath = "Faces/";

        /// <summary>
        /// Only dispatcherService is required, and each other dependency falls back to a default
        /// instance when null. The task is initialized before the timer is created on it, and the
        /// timer repeats every 250 ms to run SvcWork_.
        /// </summary>
        public FaceWatchListManager(IDispatcherService dispatcherService, ITask task = null, IRpcClient rpcClient = null,
            IDialogService dialogService = null)
        {
            m_dispatcherService = dispatcherService ?? throw new ArgumentNullException("dispatcherService");
            m_task = task ?? new EagleCs.TaskThread(ms_logger);
            m_task.Initialize();
            m_taskTimer = m_task.CreateTimer(SvcWork_);
            m_taskTimer.Timeout = TimeSpan.FromMilliseconds(250);
            m_taskTimer.Repeat = true;
            m_rpcClient = rpcClient ?? new RpcClient();
            m_dialogService = dialogService ?? new DialogService();
        }

        /// <summary>
        /// Repetition is turned off before the task shuts down so SvcWork_ is not rescheduled, and
        /// then the references are dropped. A second call does nothing further because every step
        /// checks for or sets null.
        /// </summary>
        public void Dispose()
        {
            if (m_taskTimer != null)
                m_taskTimer.Repeat = false;
            m_taskTimer = null;
            m_task?.Shutdown();
            m_task = null;
            m_rpcClient = null;
            m_dialogService = null;
        }

        /// <summary>
        /// Single-face path. The collector is sized to one, and the completion callback passes no
        /// file names and index 0, so OnBulkAddFaceWatchListItemSubqueryComplete_ goes straight to
        /// finalizing, where TotalCount 1 selects the per-item alert. A null face gid is generated
        /// on the target cluster and written back into the caller's face. Only the AddFace request
        /// is sent here; the watch-list-item request waits until the image blob has been posted.
        /// </summary>
        public async void AddFaceWatchListItem(ClusterGid cluster, IdentityFace face, IdentityWatchList watchList)
        {
            FaceAdditionResultCollector resultCollector = new FaceAdditionResultCollector(1);
            BulkAddFaceWatchListItemResponseCompletionHandler
                completionCb = (collector,
                                list) => OnBulkAddFaceWatchListItemSubqueryComplete_(collector, new string[0], 0, list, new CancellationToken(), null);

            if (face.Gid == null)
            {
                face.Gid = FaceGid.Generate(cluster);
            }

            resultCollector.AddEntry(face.Gid, face.ShortDescription);

            var addFaceWatchListItemReq = new ProtoBufAddFaceWatchListItemReq(watchList, new[] {face});
            var addFaceReq = new ProtoBufAddFaceReq(new[] {face});

            AddFaceRequestResultHandler_(
                await SendMessage_(cluster, addFaceReq), cluster, resultCollector, addFaceWatchListItemReq,
                watchList,
                completionCb);
        }

        /// <summary>
        /// Returns at once, and the batches run on the task thread starting at index 0. The one
        /// collector is sized to the whole file list, so progress counts span every batch.
        /// </summary>
        public void AddFaceWatchListItemsFromFiles(string[] fileNames, IdentityWatchList watchList,
            CancellationToken cancelToken,
            BulkUploadProgressHandler cb)
        {
            FaceAdditionResultCollector resultCollector = new FaceAdditionResultCollector(fileNames.Length);
            m_task.Invoke(() => ExecuteBulkAddSubqueries_(fileNames, 0, watchList, resultCollector, cancelToken, cb));
        }

        /// <summary>
        /// The callback receives the list name and the face description along with the resulting
        /// error.
        /// </summary>
        public async void RemoveFaceWatchListItem(ClusterGid cluster, IdentityWatchList watchList, IdentityFace face,
            GetWatchListRequestResultHandler cb)
        {
            var removeFaceWatchListItemReq = new ProtoBufRemoveFaceWatchListItemReq(face, watchList);
            HttpResponseMessage httpResponseMessage =
                await SendMessage_(cluster, removeFaceWatchListItemReq);
            WatchListRequestResultHandler_<ProtoBufRemoveFaceWatchListItemRsp>(cluster, httpResponseMessage, cb,
                watchList.Name,
                face.ShortDescription);
        }

        /// <summary>
        /// A null list gid is generated on the cluster and stored on the caller's object before the
        /// request is built. The callback gets an empty face name because no face is involved.
        /// </summary>
        public async void AddFaceWatchList(ClusterGid cluster, IdentityWatchList watchList,
            GetWatchListRequestResultHandler cb)
        {
            if (watchList.Gid == null)
            {
                watchList.Gid = IdentityWatchListGid.Generate(cluster);
            }

            ProtoBufAddFaceWatchListReq addFaceWatchListReq = new ProtoBufAddFaceWatchListReq(watchList, cluster);
            HttpResponseMessage httpResponseMessage = await SendMessage_(cluster, addFaceWatchListReq);
            WatchListRequestResultHandler_<ProtoBufAddFaceWatchListRsp>(cluster, httpResponseMessage, cb, watchList.Name,
                "");
        }

        /// <summary>
        /// Passes only the list name to the callback, with an empty face name.
        /// </summary>
        public async void RemoveFaceWatchList(ClusterGid cluster, IdentityWatchList watchList,
            GetWatchListRequestResultHandler cb)
        {
            ProtoBufRemoveFaceWatchListReq removeFaceWatchListReq = new ProtoBufRemoveFaceWatchListReq(watchList);
            HttpResponseMessage httpResponseMessage = await SendMessage_(cluster, removeFaceWatchListReq);
            WatchListRequestResultHandler_<ProtoBufRemoveFaceWatchListRsp>(cluster, httpResponseMessage, cb,
                watchList.Name, "");
        }

        /// <summary>
        /// addedFace is read only for its description, which goes to the callback, so it must not
        /// be null.
        /// </summary>
        public async void ModifyFaceWatchList(ClusterGid cluster, IdentityWatchList modifiedWatchList,
            IdentityFace addedFace,
            GetWatchListRequestResultHandler cb)
        {
            var modifyFaceWatchListReq = new ProtoBufModifyFaceWatchListReq(modifiedWatchList);
            HttpResponseMessage httpResponseMessage = await SendMessage_(cluster, modifyFaceWatchListReq);
            WatchListRequestResultHandler_<ProtoBufModifyFaceWatchListRsp>(cluster, httpResponseMessage, cb,
                modifiedWatchList.Name,
                addedFace.ShortDescription);
        }

        /// <summary>
        /// The callback gets an empty watch list name because only the face itself is changed.
        /// </summary>
        public async void ModifyFace(ClusterGid cluster, IdentityFace modifiedFace, GetWatchListRequestResultHandler cb)
        {
            var modifyFaceReq = new ProtoBufModifyFaceReq(modifiedFace);
            HttpResponseMessage httpResponseMessage = await SendMessage_(cluster, modifyFaceReq);
            WatchListRequestResultHandler_<ProtoBufModifyFaceRsp>(cluster, httpResponseMessage, cb, "",
                modifiedFace.ShortDescription);
        }

        /// <summary>
        /// The callback gets the receiving list's name, since that is where the face ends up.
        /// </summary>
        public async void MoveFace(ClusterGid cluster, IdentityFace face, IdentityWatchList senderWatchList,
            IdentityWatchList receiverWatchList,
            GetWatchListRequestResultHandler cb)
        {
            var moveFaceReq = new ProtoBufMoveFaceReq(face, senderWatchList, receiverWatchList);
            HttpResponseMessage httpResponseMessage = await SendMessage_(cluster, moveFaceReq);
            WatchListRequestResultHandler_<ProtoBufMoveFaceRsp>(cluster, httpResponseMessage, cb,
                receiverWatchList.Name,
                face.ShortDescription);
        }

        /// <summary>
        /// Fetches from the face's own cluster at the same Faces/&lt;gid&gt; key that
        /// AddFaceRequestResultHandler_ posts to.
        /// </summary>
        public void GetFaceWatchListImage(FaceGid face, GetFaceImageHandler handler)
        {
            GuiManager.Instance.BlobsManager.Fetch(face.ToClusterGid, k_faceBlobPath + face.GidAsString,
                handler.Invoke);
        }

        /// <summary>
        /// Runs on each timer tick and removes finished or expired requests only from the front of
        /// the queue. It stops at the first request still pending, so a slow request at the head
        /// keeps later finished ones queued until it resolves.
        /// </summary>
        private void SvcWork_()
        {
            while (m_pendingRequests.Any())
            {
                FaceBlobRequest request = m_pendingRequests.First();
                if (request.IsComplete() || request.CompleteIfExpired())
                    m_pendingRequests.Dequeue();
                else
                    break;
            }
        }

        /// <summary>
        /// A send that throws is logged and answered with BadRequest, so the handler reports the
        /// failure to its callback instead of the exception escaping the async void request.
        /// </summary>
        private async System.Threading.Tasks.Task<HttpResponseMessage> SendMessage_<TReq>(ClusterGid cluster, TReq request)
            where TReq : IProtoBufRpcRequest
        {
            try
            {
                return await m_rpcClient.SendMessage(cluster, request);
            }
            catch (Exception e)
            {
                ms_logger.Error(string.Format("Failed to send request: {0}", e.Message));
                return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest);
            }
        }

        /// <summary>
        /// Shared handler for the single-step watch list requests. A non-success HTTP status
        /// becomes InvalidSession or CouldNotConnectToCluster, and a header application error is
        /// cast to Error. A missing header or body becomes ProtobufParsingError, and otherwise the
        /// response's own Error is passed on.
        /// </summary>
        private void WatchListRequestResultHandler_<TRsp>(ClusterGid clusterGid,
            HttpResponseMessage httpResponseMessage,
            GetWatchListRequestResultHandler cb, string watchListName, string faceName)
            where TRsp : IProtoBufRpcResponse
        {
            if (!httpResponseMessage.IsSuccessStatusCode)
            {
                cb(DetermineHttpResponseErrorMapping_(clusterGid), watchListName, faceName);
                return;
            }

            ProtoBufResponseHeader rspHeader;
            TRsp rspObj;
            DeserializeResponse_(clusterGid, httpResponseMessage.Content, out rspHeader, out rspObj);

            if (rspHeader == null || rspHeader.ApplicationError != null || rspObj == null)
            {
                if (rspHeader?.ApplicationError != null)
                {
                    cb((Error) rspHeader.ApplicationError.ErrorCode, watchListName, faceName);
                    return;
                }

                cb(Error.ProtobufParsingError, watchListName, faceName);
                return;
            }

            cb?.Invoke(rspObj.Error, watchListName, faceName);
        }

        /// <summary>
        /// Handles one batch starting at index, then hands off to completionCb, which re-enters
        /// this method at index + batchSize until every file has been used. Example: 25 files with
        /// a batch size of 10 run as files 0–9, 10–19 and 20–24, because upperInd is capped at the
        /// array length.
        /// </summary>
        private async void ExecuteBulkAddSubqueries_(string[] fileNames, int index, IdentityWatchList watchList,
            IFaceAdditionResultCollector resultCollector,
            CancellationToken cancellationToken,
            BulkUploadProgressHandler cb)
        {
            // Ends the chain once index reaches the end of the array.
            // OnBulkAddFaceWatchListItemSubqueryComplete_ makes the same check before calling.
            if (index >= fileNames.Length)
                return;

            // The batch size is read again for every batch, so a changed setting applies from the
            // next batch on.
            int batchSize = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.WatchListBulkImageUploadBatchSize);
            List<IdentityFace> faces = new List<IdentityFace>();
            int upperInd = index + batchSize > fileNames.Length ? fileNames.Length : index + batchSize;

            ms_logger.DebugFunc("ExecuteBulkAddSubqueries_", "Loading Images");
            for (int i = index; i < upperInd; i++)
            {
                String fileName = fileNames.ElementAtOrDefault(i);

                // Each file gets a fresh gid on the watch list's cluster and is named after the
                // file without its extension. The collector entry keeps the full file name for
                // messages.
                IdentityFace face = new IdentityFace(
                    FaceGid.Generate(watchList.Gid.ToClusterGid),
                    Path.GetFileNameWithoutExtension(fileName), "");
                // Entries are registered even after cancellation, so every file still counts
                // toward the collector's totals.
                resultCollector.AddEntry(face.Gid, Path.GetFileName(fileName));

                // Once cancellation is requested, no more images are loaded, but the loop still
                // registers the rest of the batch.
                if (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // Images are loaded against the configured maximum pixel size. Any load
                        // failure marks that face SelectedFileNotAnImage and leaves it out of the
                        // batch.
                        var image = ImageOps.LoadImageFromFile(fileName,
                            GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames
                                .WatchListImageUploadMaxSizePx));
                        face.ReferenceImage = image;
                        faces.Add(face);
                    }
                    catch (Exception)
                    {
                        resultCollector.SetError(face.Gid, Error.SelectedFileNotAnImage);
                        faces.Remove(face);
                    }
                }
            }
            ms_logger.DebugFunc("ExecuteBulkAddSubqueries_", "Finished loading images");

            // The next batch starts at index + batchSize even when that passes the end of the
            // array. The completion handler's bounds check then finalizes instead of starting
            // another batch.
            BulkAddFaceWatchListItemResponseCompletionHandler
                completionCb = (collector,
                                list) => OnBulkAddFaceWatchListItemSubqueryComplete_(collector, fileNames, index + batchSize, list, cancellationToken, cb);

            // On cancellation the collector is marked TaskCancelled and the chain still continues.
            // The remaining batches then run through synchronously without loading images and are
            // marked in turn.
            if (cancellationToken.IsCancellationRequested)
            {
                OnAddFaceWatchListItemError_(EagleClr.Error.TaskCancelled, null, resultCollector);
                completionCb(resultCollector, watchList);
                return;
            }

            // Create requests to be sent to the cluster
            if (!faces.Any())
            {
                // If every file in the batch failed to load, nothing is sent, and the batch is
                // marked SelectedFileNotAnImage before moving on.
                OnAddFaceWatchListItemError_(EagleClr.Error.SelectedFileNotAnImage, null, resultCollector);
                completionCb(resultCollector, watchList);
                return;
            }

            // Both requests carry the same faces. Only the AddFace request is sent now; the
            // watch-list-item request waits for the blob posts.
            var addFaceWatchListItemReq =
                new ProtoBufAddFaceWatchListItemReq(watchList, faces.ToArray());
            var addFaceReq = new ProtoBufAddFaceReq(faces.ToArray());

            var httpResponseMessage = await SendMessage_(watchList.Gid.ToClusterGid, addFaceReq);

            AddFaceRequestResultHandler_(httpResponseMessage, watchList.Gid.ToClusterGid, resultCollector,
                addFaceWatchListItemReq, watchList,
                completionCb);
        }

        /// <summary>
        /// Second stage of adding faces. A whole-request failure marks every entry and completes at
        /// once. Per-face errors are recorded, and those faces are dropped from the pending
        /// watch-list-item request. The remaining images are then posted as blobs, and the
        /// FaceBlobRequest is given RequestAddFaceWatchListItem_ to run the third stage.
        /// </summary>
        private void AddFaceRequestResultHandler_(HttpResponseMessage httpResponseMessage, ClusterGid clusterGid,
            IFaceAdditionResultCollector resultCollector,
            ProtoBufAddFaceWatchListItemReq protoBufAddFaceWatchListItemReq, IdentityWatchList watchList,
            BulkAddFaceWatchListItemResponseCompletionHandler completionCb)

        {
            if (!httpResponseMessage.IsSuccessStatusCode)
            {
                resultCollector.SetAllError(DetermineHttpResponseErrorMapping_(clusterGid));
                completionCb?.Invoke(resultCollector, watchList);
                return;
            }

            ProtoBufResponseHeader rspHeader;
            ProtoBufAddFaceRsp rspObj;
            DeserializeResponse_(clusterGid, httpResponseMessage.Content, out rspHeader,
                out rspObj);

            if (rspHeader == null || rspHeader.ApplicationError != null || rspObj == null)
            {
                Error errorToSet = rspHeader?.ApplicationError == null
                    ? Error.ProtobufParsingError
                    : (Error) rspHeader.ApplicationError.ErrorCode;
                resultCollector.SetAllError(errorToSet);
                completionCb?.Invoke(resultCollector, watchList);
                return;
            }

            // Entries with error 0 in SpecificErrors are not recorded here.
            foreach (ProtoBufFaceError faceError in rspObj.SpecificErrors)
            {
                if (faceError.Error != 0)
                {
                    resultCollector.SetError(faceError.FaceGid, faceError.Error);
                }
            }

            // An overall error overrides the per-face results and returns before any blob is
            // posted.
            if (rspObj.Error != 0)
            {
                resultCollector.SetAllError(rspObj.Error);
                completionCb?.Invoke(resultCollector, watchList);
                return;
            }

            // A face is dropped if its gid appears in SpecificErrors at all, whatever error value
            // is recorded there.
            List<ProtoBufFaceData> faceDataToRemove = new List<ProtoBufFaceData>();
            foreach (var face in protoBufAddFaceWatchListItemReq.FaceData)
            {
                if (rspObj.SpecificErrors.FirstOrDefault(err => err.FaceGid == face.FaceGid) != null)
                {
                    faceDataToRemove.Add(face);
                }
            }

            faceDataToRemove.ForEach(face => protoBufAddFaceWatchListItemReq.FaceData.Remove(face));


            // The request is queued before any post starts, so SvcWork_ tracks it from the
            // beginning and can complete it through CompleteIfExpired.
            FaceBlobRequest request = new FaceBlobRequest(clusterGid, resultCollector, protoBufAddFaceWatchListItemReq,
                watchList,
                RequestAddFaceWatchListItem_, completionCb);

            m_pendingRequests.Enqueue(request);

            // Iterates over a copy because a failed post's callback removes its face from
            // FaceData, possibly while later posts are still being started.
            foreach (
                var face in
                new List<ProtoBufFaceData>(protoBufAddFaceWatchListItemReq.FaceData))
            {
                // A failed post records its error and removes the face from the request, so the
                // watch-list-item request carries only faces whose image was posted. Every
                // callback reports to the request, whether the post succeeded or not.
                PostHandler cb = error =>
                {
                    if (error != EagleClr.Error.Success)
                    {
                        resultCollector.SetError(face.FaceGid, error);
                        protoBufAddFaceWatchListItemReq.FaceData.Remove(face);
                    }
                    request.CompletionCb();
                };

                GuiManager.Instance.BlobsManager.Post(clusterGid,
                    k_faceBlobPath + face.FaceGid.GidAsString, face.ImageData, cb);
            }

            return;
        }

        /// <summary>
        /// Third stage, run through the FaceBlobRequest. If every face was dropped by earlier
        /// errors, nothing is sent, and the batch completes with the errors already collected.
        /// </summary>
        private async void RequestAddFaceWatchListItem_(ClusterGid clusterGid,
            IFaceAdditionResultCollector resultCollector,
            ProtoBufAddFaceWatchListItemReq protoBufAddFaceWatchListItemReq, IdentityWatchList watchList,
            BulkAddFaceWatchListItemResponseCompletionHandler completionCb)
        {
            if (!protoBufAddFaceWatchListItemReq.FaceData.Any())
            {
                completionCb?.Invoke(resultCollector, watchList);
                return;
            }

            var httpResponseMessage =
                await SendMessage_(clusterGid, protoBufAddFaceWatchListItemReq);

            HandleAddFaceWatchListItemRsp_(httpResponseMessage, resultCollector, watchList, completionCb);
        }

        /// <summary>
        /// Uses the same error mapping as the earlier stages, but takes the cluster from the watch
        /// list. An overall error is recorded without returning early, so the completion callback
        /// runs on every path.
        /// </summary>
        private void HandleAddFaceWatchListItemRsp_(HttpResponseMessage httpResponseMessage,
            IFaceAdditionResultCollector resultCollector, IdentityWatchList watchList,
            BulkAddFaceWatchListItemResponseCompletionHandler completionCb)
        {
            if (!httpResponseMessage.IsSuccessStatusCode)
            {
                resultCollector.SetAllError(DetermineHttpResponseErrorMapping_(watchList.Gid.ToClusterGid));
                completionCb?.Invoke(resultCollector, watchList);
                return;
            }

            ProtoBufResponseHeader rspHdr;
            ProtoBufAddFaceWatchListItemRsp rspObj;
            DeserializeResponse_(watchList.Gid.ToClusterGid, httpResponseMessage.Content, out rspHdr,
                out rspObj);

            if (rspHdr == null || rspHdr.ApplicationError != null || rspObj == null)
            {
                Error errorToSet = rspHdr?.ApplicationError == null
                    ? Error.ProtobufParsingError
                    : (Error) rspHdr.ApplicationError.ErrorCode;
                resultCollector.SetAllError(errorToSet);
                completionCb?.Invoke(resultCollector, watchList);
                return;
            }

            foreach (ProtoBufFaceError faceError in rspObj.SpecificErrors)
            {
                if (faceError.Error != 0)
                {
                    resultCollector.SetError(faceError.FaceGid, faceError.Error);
                }
            }

            if (rspObj.Error != 0)
            {
                resultCollector.SetAllError(rspObj.Error);
            }

            completionCb(resultCollector, watchList);
        }

        /// <summary>
        /// Single-item finish. Unsettled entries are set to Success first, and then one alert per
        /// completed result is queued on the UI dispatcher at Render priority. Known errors map to
        /// localized messages, Success switches the icon to AddFaceSuccess with an empty message,
        /// and any other error shows its enum name.
        /// </summary>
        private void FinalizeAddFaceWatchListItem_(IFaceAdditionResultCollector resultCollector,
            IdentityWatchList watchList)
        {
            resultCollector.SetAllError(Error.Success);
            foreach (IFaceAdditionResult errorHolder in resultCollector.AllCompletedResults)
            {
                string errorMsg;
                var iconAlertType = GuiClr.App.Alerts.AlertType.AddFaceFailure;
                switch (errorHolder.Error)
                {
                    case Error.ModelDBMaxWatchlistSizeExceeded:
                        errorMsg = Localization.GetString("FaceMatchWatchlistFailedWatchListFull");
                        break;
                    case Error.InvalidSession:
                        errorMsg = Localization.GetString("FaceMatchWatchlistFailedInvalidSession");
                        break;
                    case Error.ModelDBCouldNotAddFaceToWatchList:
                        errorMsg = Localization.GetString("FaceMatchWatchlistFailedReferenceImageFailedToAdd");
                        break;
                    case Error.SelectedFileNotAnImage:
                        errorMsg = Localization.GetString("IdentityWatchListOptionsChangeImageFailed");
                        break;
                    case Error.Success:
                        errorMsg = string.Empty;
                        iconAlertType = GuiClr.App.Alerts.AlertType.AddFaceSuccess;
                        break;
                    default:
                        errorMsg = errorHolder.Error.ToString();
                        break;
                }
                m_dispatcherService.BeginInvoke(DispatcherPriority.Render, 
                    () => m_dialogService.ShowWatchListAlert(watchList.Gid.ToClusterGid,
                        errorHolder.ShortDescription, watchList.Name, iconAlertType, errorMsg));
            }
        }

        /// <summary>
        /// Per-face errors are applied before the overall one, and Success values are skipped in
        /// both. The calls in this class pass null for specificErrors, which is treated as empty.
        /// </summary>
        private void OnAddFaceWatchListItemError_(Error overallError,
            Dictionary<FaceGid, Error> specificErrors,
            IFaceAdditionResultCollector resultCollector)
        {
            specificErrors = specificErrors ?? new Dictionary<FaceGid, Error>();
            foreach (var idFace in specificErrors)
            {
                if (idFace.Value != Error.Success)
                {
                    resultCollector.SetError(idFace.Key, idFace.Value);
                }
            }

            if (overallError != Error.Success)
            {
                resultCollector.SetAllError(overallError);
            }
        }

        /// <summary>
        /// Runs after every batch and on the single-face path. The collector is settled with
        /// Success before its counts are logged and passed to the progress callback. Then either
        /// the next batch starts or, once index reaches the end, the results are finalized.
        /// </summary>
        private void OnBulkAddFaceWatchListItemSubqueryComplete_(IFaceAdditionResultCollector resultCollector,
            string[] fileNames, int index, IdentityWatchList watchList,
            CancellationToken cancellationToken, BulkUploadProgressHandler cb)
        {
            resultCollector.SetAllError(Error.Success);
            ms_logger.DebugFunc("OnBulkAddFaceWatchListItemSubqueryComplete_",
                string.Format("{0} out of {1} watch list items have completed", resultCollector.CompletedCount,
                    resultCollector.TotalCount));

            if (cb != null)
            {
                cb(resultCollector);
            }

            if (index < fileNames.Length)
            {
                ExecuteBulkAddSubqueries_(fileNames, index, watchList, resultCollector, cancellationToken, cb);
                return;
            }

            FinalizeBulkAddFaceWatchListItem_(resultCollector, watchList);
        }

        /// <summary>
        /// Exactly one item gets a user-facing alert. Larger uploads only log each failed item
        /// here, and progress reaches the user through the callback instead.
        /// </summary>
        private void FinalizeBulkAddFaceWatchListItem_(IFaceAdditionResultCollector resultCollector,
            IdentityWatchList watchList)
        {
            if (resultCollector.TotalCount == 1)
            {
                FinalizeAddFaceWatchListItem_(resultCollector, watchList);
                return;
            }
            foreach (var faceAdditionError in resultCollector.CompletedErrorResults)
            {
                ms_logger.ErrorFunc("FinalizeBulkAddFaceWatchListItem_",
                    string.Format("Failed to add watch list item '{0}' to watch list with GID {1} because of error {2}",
                        faceAdditionError.ShortDescription, watchList.Name, faceAdditionError.Error.ToString()));
            }
        }

        /// <summary>
        /// The response body is a Base128 length-prefixed header followed by the typed message,
        /// both read from the same stream. Deserialization exceptions are caught. When that happens the
        /// out values stay null, and callers report ProtobufParsingError.
        /// </summary>
        private void DeserializeResponse_<TRsp>(ClusterGid clusterGid, HttpContent rspContent,
            out ProtoBufResponseHeader rspHdr, out TRsp response) where TRsp : IProtoBufRpcResponse
        {
            rspHdr = null;
            response = default(TRsp);
            // Result blocks the calling thread until the content stream is available.
            using (Stream stm = rspContent.ReadAsStreamAsync().Result)
            {
                try
                {
                    rspHdr = ProtoBuf.Serializer.DeserializeWithLengthPrefix<ProtoBufResponseHeader>(
                        stm,
                        PrefixStyle.Base128);

                    response = GuiClr.App.Serializer.Deserialize<TRsp>(
                        stm, new GuiClr.App.SerializationContext(clusterGid));
                }
                catch (OverflowException e)
                {
                    ms_logger.Error(
                        string.Format("Failed to deserialize response header due to Overflow exception: {0}",
                            e.Message));
                }
                catch (Exception e)
                {
                    ms_logger.Error(
                        string.Format("Failed to deserialize response: {0}", e.Message));
                }
            }
        }

        /// <summary>
        /// A failed HTTP status includes the BadRequest that SendMessage_ returns in place of a
        /// thrown send. It maps to InvalidSession when the user is not logged in to that cluster,
        /// and to CouldNotConnectToCluster otherwise.
        /// </summary>
        private Error DetermineHttpResponseErrorMapping_(ClusterGid clusterGid)
        {
            if (!GuiManager.Instance.LoginManager.IsLoggedInToCluster(clusterGid))
                return EagleClr.Error.InvalidSession;
            return EagleClr.Error.CouldNotConnectToCluster;
        }

        private static readonly EagleClr.Logger ms_logger = new EagleClr.Logger(
            "GuiClr.ViewWindow.FaceWatchListManager");

        
        /// <summary>
        /// Blob-posting stages awaiting completion. AddFaceRequestResultHandler_ adds to the back,
        /// and SvcWork_ drains from the front.
        /// </summary>
        private readonly Queue<FaceBlobRequest>       m_pendingRequests = new Queue<FaceBlobRequest>();
        private IRpcClient                            m_rpcClient;
        private IDialogService                        m_dialogService;

        private ITask                               m_task;
        /// <summary>
        /// Repeating 250 ms timer that drives SvcWork_. Dispose turns off repetition before
        /// shutting the task down.
        /// </summary>
        private ITimer                              m_taskTimer;

        /// <summary>
        /// Marshals the alert dialogs onto the UI thread.
        /// </summary>
        private readonly IDispatcherService         m_dispatcherService;
    }

}
