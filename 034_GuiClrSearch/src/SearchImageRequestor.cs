/*
 * Throttles thumbnail requests for search results and feeds them to an image-request component.
 * LoadImage starts a load at once when the semaphore reports a free slot, or else parks the
 * request in a pending dictionary. Each finished LoadImageAsync starts one pending entry from its
 * finally block. LoadImageAsync works out a region of interest and a size from the request's type,
 * fetches the main thumbnail and, for face-bearing results the user may view, a face crop.
 * LoadThumbnailAsync turns the callback-based request into a Task that a timer can cancel.
 * CancelRequestsAsync clears the queue, the slots and the shared counters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Search;
using GuiClr.Configs;
using GuiClr.Geometry;
using GuiClr.Res;
using GuiClr.Search.Thumbnails;

namespace GuiClr.Search
{
    public class SearchImageRequestor : ISearchImageRequestor, IDisposable
    {
        /// <summary>
        /// Not readonly because Dispose sets it to null once the shared ImageRequestVC reports it
        /// is no longer valid.
        /// </summary>
        private IImageRequestVC m_imageRequestVC;
        private readonly IEntityInfoCamera m_entityInfoCamera;
        /// <summary>
        /// Initial count for ms_semaphore, which LoadImage checks through IsAvailable to choose
        /// between starting a load now and queuing it.
        /// </summary>
        private const int k_numSimultaneousImageRequests = 8;
        private static readonly Logger ms_logger = new Logger("GuiClr.Search.SearchImageRequestor");
        // Time bounds for the SearchImageRequestor should only ever be defined once on instantiation of SearchImageRequestor
        private readonly int k_imageRequestTimeBounds_ms = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.SearchImageRequestTimeBounds_ms);
        // Size for the face thumbnail
        private readonly uint k_imageRequestFaceWidth = (uint)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.FaceImageRequestWidth);
        private readonly uint k_imageRequestFaceHeight = (uint)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.FaceImageRequestHeight);
        // Size for the license plate thumbnail
        private readonly uint k_imageRequestLprWidth = (uint)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.LprImageRequestWidth);
        private readonly uint k_imageRequestLprHeight = (uint)GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.LprImageRequestHeight);

        /// <summary>
        /// Per-instance gate that LoadImageAsync waits on and releases in its finally block;
        /// CancelRequestsAsync resets it.
        /// </summary>
        private readonly AsyncSemaphore ms_semaphore = new AsyncSemaphore(k_numSimultaneousImageRequests);
        /// <summary>
        /// Keys are requests waiting for a slot and values are the loaders to run for them. The
        /// dictionary also serves as the lock object for the request counters.
        /// </summary>
        private readonly Dictionary<IImageRequest, Func<IImageRequest, Task<ImageSource>>> m_pendingImageLoadRequests = new Dictionary<IImageRequest, Func<IImageRequest, Task<ImageSource>>>();

        public SearchImageRequestor()
            : this(null, null)
        { }

        /// <summary>
        /// A null imageRequest gets a new ImageRequestVC. A null camera leaves m_entityInfoCamera
        /// unset, so the ROI helpers look the camera up per request from the SystemCatalog by
        /// device id.
        /// </summary>
        public SearchImageRequestor(IImageRequestVC imageRequest, IEntityInfoCamera entityInfoCamera)
        {
            m_imageRequestVC = imageRequest ?? new ImageRequestVC();
            if (entityInfoCamera != null)
            {
                m_entityInfoCamera = entityInfoCamera;
            }
            // Only the concrete ImageRequestVC is reference-counted; Dispose makes the matching
            // DecreaseRefCount.
            if (m_imageRequestVC is ImageRequestVC)
            {
                ((ImageRequestVC)m_imageRequestVC).IncreaseRefCount();
            }
            m_completedRequests = 0;
        }

        private static readonly bool k_forceFisheyeRoiTesting = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ForceFisheyeRoiTesting);

        /// <summary>
        /// Starts cancellation without waiting for it, then gives back this instance's reference to
        /// the shared request component.
        /// </summary>
        public void Dispose()
        {
            CancelRequests_();
            if (m_imageRequestVC is ImageRequestVC)
            {
                var temp = (ImageRequestVC)m_imageRequestVC;
                temp.DecreaseRefCount();
                // Once the count leaves the component invalid, the field is cleared, so later
                // cancellations skip the component call through the null-conditional.
                if (!temp.IsValid)
                {
                    m_imageRequestVC = null;
                }
            }
        }

        private void CancelRequests_()
        {
            CancelRequestsAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Runs the component's cancel on a thread-pool thread, then empties the pending queue
        /// under the lock. It then restores the semaphore and zeroes the counters; zeroing
        /// CompletedRequests also raises RequestCompleted with 0.
        /// </summary>
        public async Task CancelRequestsAsync()
        {
            await Task.Run(() =>
            {
                m_imageRequestVC?.CancelRequests();
            });
            lock (m_pendingImageLoadRequests)
            {
                ms_logger.Info("Pending requests: {0}, Sent requests {1}, Completed requests: {2}, Total requests: {3}",
                    m_pendingImageLoadRequests.Count, m_requestsSent, m_completedRequests, m_sessionTotalRequests);
                m_pendingImageLoadRequests.Clear();
            }
            if (ms_semaphore != null)
            {
                // Reset restores every slot at once, because the loads that were cancelled reach
                // their Release only when their timeout fires.
                ms_semaphore.Reset();
            }
            CompletedRequests = 0;
            m_sessionTotalRequests = 0;
            m_requestsSent = 0;
        }

        /// <summary>
        /// Request the thumbnail for the given <paramref name="result"/>.  The image is requested immediately
        /// if a request slot is free, otherwise the request is kept pending until another request completes.
        /// </summary>
        public void LoadImage(IImageRequest result)
        {
            // Holding the lock across the check, eviction and insert keeps a finishing load from
            // dispatching a pending entry in between.
            lock (m_pendingImageLoadRequests)
            {
                if (m_pendingImageLoadRequests.Any())
                {
                    // Cancel a pending request that is no longer in view first.
                    // This will allow other loads to complete faster.
                    var oldRequest = m_pendingImageLoadRequests.Keys.FirstOrDefault(r => !r.IsInView);
                    // At most one out-of-view request is dropped per call. It is counted as
                    // completed so that progress listeners still see it finish.
                    if (oldRequest != null)
                    {
                        m_pendingImageLoadRequests.Remove(oldRequest);
                        CompletedRequests += 1;
                        ms_logger.Debug("Removed an expired request (no longer in view)");
                    }
                }

                Func<IImageRequest, Task<ImageSource>> loader = LoadImageAsync;
                // IsAvailable only tests for a slot; the slot itself is taken later by WaitAsync
                // inside LoadImageAsync.
                if (ms_semaphore.IsAvailable)
                {
                    ms_logger.Debug("Requesting image immediately");
                    // If the same request was queued earlier, it is taken out so that
                    // ExecuteNextPendingRequest_ does not load it a second time.
                    if (m_pendingImageLoadRequests.ContainsKey(result))
                    {
                        m_pendingImageLoadRequests.Remove(result);
                    }
                    // The returned task is not awaited. LoadImageAsync sets result.Image itself
                    // and handles the dispatch of the next pending request.
                    loader(result);
                }
                else
                {
                    // The indexer overwrites an existing entry, so a request queued twice still
                    // waits only once.
                    m_pendingImageLoadRequests[result] = loader;
                }
            }
            m_sessionTotalRequests += 1;
        }

        private int m_completedRequests;
        private int m_sessionTotalRequests;
        private int m_requestsSent;
        private bool m_isBusy;

        /// <summary>
        /// Public entry that waits on the semaphore but skips the pending queue. LoadImage uses it
        /// as the loader for both immediate and deferred requests.
        /// </summary>
        public async Task<ImageSource> LoadImageAsync(IImageRequest result)
        {
            // Default size. LPR requests replace it below, and the face crop uses its own
            // configured size.
            var requestSize = new Size(AppearanceSearchOps.k_requestedImageWidth, AppearanceSearchOps.k_requestedImageHeight);

            // for bounding box
            IRoiGeometry roi = GetImageRoi_(result).ClipToUnit();

            // The ROI above is computed before this override, so GetImageRoi_ runs with its
            // default 1×1 size arguments.
            if (result is ILprImageRequest)
            {
                requestSize = new Size(k_imageRequestLprWidth, k_imageRequestLprHeight);
            }

            lock (m_pendingImageLoadRequests)
            {
                // Counted when the load starts, before it waits for a slot.
                ++m_requestsSent;
                ms_logger.Debug("Pending requests: {0}, Sent requests {1}, Completed requests: {2}, Total requests: {3}",
                    m_pendingImageLoadRequests.Count(), m_requestsSent, m_completedRequests, m_sessionTotalRequests);
            }

            // Everything after the wait sits inside try/finally, so the slot is released whether
            // the load succeeds, returns null or throws.
            await ms_semaphore.WaitAsync();

            ImageSource image;

            try
            {
            try
            {
                var sw = Stopwatch.StartNew();
                // A timeout in LoadThumbnailAsync cancels the task, and awaiting it throws
                // TaskCanceledException, which the catch below handles as an
                // OperationCanceledException.
                image = await LoadThumbnailAsync(result.DeviceId, result.Timestamp, roi, requestSize)
                    .ConfigureAwait(false);

                sw.Stop();
                ms_logger.Debug("Search Image Requestor Load Image took {0}ms", sw.ElapsedMilliseconds);
            }
            catch (OperationCanceledException ex)
            {
                image = null;
                ms_logger.Debug("Thumbnail loading was canceled. " + ex.Message);
            }

            if (image == null)
            {
                // The flag is set only when no placeholder will be shown. With
                // ShowFailThumbnailLoading set, the flag stays false and the missing-image glyph
                // is used instead.
                result.ImageLoadFailed = !result.ShowFailThumbnailLoading;
                ms_logger.Warning(string.Format("Thumbnail failed to load, Device: {0}, Timestamp: {1}", result.DeviceId,
                    result.Timestamp.ToLocalTime()));
                if (result.ShowFailThumbnailLoading)
                {
                    // Image request failed
                    image = ResourceLoader.GetImageSource("GlyphIconsMissingImage");
                    ms_logger.Debug("Loaded placeholder thumbnail");
                }
            }

            // Assigned even when null, so the request always reflects the outcome of the attempt.
            result.Image = image;

            var detectionResult = result as IStarringResultItem;
            // The face crop is fetched only for starring results whose search result has a face,
            // and only when both the video and face-image privileges are granted on the device's
            // server.
            if (detectionResult != null &&
                detectionResult.SearchResult.ContainsFace &&
                GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewVideo, (Gid)detectionResult.DeviceId.ToServerGid) &&
                GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ViewFaceImage, (Gid)detectionResult.DeviceId.ToServerGid))
            {
                ImageSource faceImage;

                try
                {
                    // The face uses ObjectFaceTime rather than the result timestamp, and the face
                    // ROI padded by 30 percent.
                    faceImage = await LoadThumbnailAsync(
                        result.DeviceId,
                        detectionResult.SearchResult.ObjectFaceTime,
                        GetImageRoi_(result, shouldGetFace: true),
                        new Size(k_imageRequestFaceWidth, k_imageRequestFaceHeight))
                        .ConfigureAwait(false);
                }
                catch (OperationCanceledException ex)
                {
                    faceImage = null;
                    ms_logger.Debug("Thumbnail loading was canceled. " + ex.Message);
                }

                if (faceImage == null)
                {
                    ms_logger.Info(string.Format("Face thumbnail failed to load, Device: {0}, Timestamp: {1}", result.DeviceId,
                        result.Timestamp.ToLocalTime()));
                }
                // Also assigned when null, replacing any earlier face image.
                detectionResult.FaceImage = faceImage;
            }
            }
            finally
            {
            // The next pending request is dispatched before this slot is released, so its load
            // reaches WaitAsync while this load still holds its slot.
            lock (m_pendingImageLoadRequests) 
            {
                ExecuteNextPendingRequest_();
            }
            ms_semaphore.Release();
            // Going through the property raises RequestCompleted with the new total.
            CompletedRequests += 1;
            }
            // This is the main thumbnail, the placeholder, or null; the face image is delivered
            // only through FaceImage.
            return image;
        }

        // Defer requests from pending request list
        // After we complete a request, we want to remove it from the pending pool and then request the next pending item
        private void ExecuteNextPendingRequest_()
        {
            // The caller must hold the lock on m_pendingImageLoadRequests. The entry is removed
            // before its loader runs, so the loader, which locks again on the same thread, does
            // not find itself still pending.
            if (m_pendingImageLoadRequests.Any())
            {
                var requestPair = m_pendingImageLoadRequests.FirstOrDefault();
                m_pendingImageLoadRequests.Remove(requestPair.Key);
                requestPair.Value(requestPair.Key);
            }
        }

        /// <summary>
        /// With the ForceFisheyeRoiTesting setting on, any non-fisheye ROI is rebuilt as a fisheye
        /// geometry from a Quad of its bounding rectangle; otherwise the ROI passes through
        /// unchanged.
        /// </summary>
        private IRoiGeometry MakeRoiGeometry_(IRoiGeometry roiGeometry)
        {
            if (k_forceFisheyeRoiTesting)
            {
                if (roiGeometry is FisheyeRoiGeometry)
                    return roiGeometry;
                return new FisheyeRoiGeometry(new Quad(roiGeometry.BoundingRectangle));
            }
            return roiGeometry;
        }

        /// <summary>
        /// Checks starring results first, then LPR, then generic ROI requests, so a type
        /// implementing several of these interfaces takes the first matching branch.
        /// </summary>
        private IRoiGeometry GetImageRoi_(IImageRequest result, bool shouldGetFace = false, uint requestWidth = 1, uint requestHeight = 1)
        {
            if (result is IStarringResultItem)
            {
                var detectionResult = (IStarringResultItem)result;
                ms_logger.Debug("Image request result roi: {0}", detectionResult.Roi);
                IRoiGeometry roi = shouldGetFace ? detectionResult.SearchResult.ObjectFaceRoi : detectionResult.Roi;
                IRoiGeometry geometry;
                if (shouldGetFace)
                {
                    var sizeRequest = new Size(requestWidth, requestHeight);
                    double percentPad = 0.30f;
                    // The camera is the injected one if present. Otherwise it is looked up by
                    // device id, and the as-cast yields null for a non-camera entity.
                    geometry = m_entityInfoCamera != null ? AppearanceSearchOps.GetPaddedRoiFromObject(roi, m_entityInfoCamera, sizeRequest, percentPad) : AppearanceSearchOps.GetPaddedRoiFromObject(roi, GuiManager.Instance.SystemCatalog.GetEntity(result.DeviceId) as EntityInfoCamera, sizeRequest, percentPad);
                }
                else
                {
                    geometry = m_entityInfoCamera != null ? AppearanceSearchOps.GetPaddedRoiFromObject(roi, m_entityInfoCamera) : AppearanceSearchOps.GetPaddedRoiFromObject(roi, GuiManager.Instance.SystemCatalog.GetEntity(result.DeviceId) as EntityInfoCamera);
                }
                ms_logger.Debug("Getting thumbnail for analytic result. Width: {0} Height: {1}", geometry.BoundingRectangle.Width, geometry.BoundingRectangle.Height);
                return geometry;
            }
            if (result is ILprImageRequest)
            {
                var requestImage = (ILprImageRequest)result;
                var sizeRequest = new Size(requestWidth, requestHeight);
                if (m_entityInfoCamera == null)
                {
                    // LPR requests must also implement IRoiImageRequest, because this cast is
                    // unchecked and would throw otherwise.
                    return AppearanceSearchOps.GetPaddedRoiFromObject(((IRoiImageRequest)requestImage).Roi, GuiManager.Instance.SystemCatalog.GetEntity(result.DeviceId) as EntityInfoCamera, sizeRequest, requestImage.PaddingPercent);
                }
                else
                {
                    return AppearanceSearchOps.GetPaddedRoiFromObject(((IRoiImageRequest)requestImage).Roi, m_entityInfoCamera, sizeRequest, requestImage.PaddingPercent);
                }
            }
            if (result is IRoiImageRequest)
            {
                var requestImage = (IRoiImageRequest)result;
                IRoiGeometry geometry = GetPaddedImageRoi_(requestImage.Roi, result.DeviceId);
                ms_logger.Debug("Getting thumbnail ROI for IRoiRequest. Width: {0} Height: {1}", geometry.BoundingRectangle.Width, geometry.BoundingRectangle.Height);
                return geometry;
            }

            // Bounding box not set in the request.  Send a degenerate roi to VC to request a default ROI thumbnail
            return new RectilinearRoiGeometry(new Rect(new Size(1,1)));
        }

        /// <summary>
        /// Uses the same camera choice as GetImageRoi_, but calls the helper without size or
        /// padding arguments.
        /// </summary>
        private IRoiGeometry GetPaddedImageRoi_(IRoiGeometry roi, DeviceGid deviceGid)
        {
            if (m_entityInfoCamera == null)
            {
                return AppearanceSearchOps.GetPaddedRoiFromObject(roi, GuiManager.Instance.SystemCatalog.GetEntity(deviceGid) as EntityInfoCamera);
            }
            return AppearanceSearchOps.GetPaddedRoiFromObject(roi, m_entityInfoCamera);
        }

        /// <summary>
        /// Same as the four-argument overload but with the default appearance-search image size.
        /// </summary>
        public Task<ImageSource> LoadThumbnailAsync(DeviceGid device, DateTime timestamp, IRoiGeometry roi)
        {
            return LoadThumbnailAsync(device, timestamp, roi, new Size(AppearanceSearchOps.k_requestedImageWidth, AppearanceSearchOps.k_requestedImageHeight));
        }

        /// <summary>
        /// Fixed limit for each thumbnail request; after it, the returned task is cancelled.
        /// </summary>
        private const int k_timeoutMs = 2000;

        /// <summary>
        /// Whichever comes first completes the task: the handler callback or the timer. The Try*
        /// setters ignore every later attempt, so a late image after a timeout is dropped.
        /// </summary>
        public Task<ImageSource> LoadThumbnailAsync(DeviceGid device, DateTime timestamp, IRoiGeometry roi, Size sizeRequest)
        {
            // Create a task completion source
            var tcs = new TaskCompletionSource<ImageSource>();

            // Create a cancellation token source
            var ct = new CancellationTokenSource(k_timeoutMs);

            // Register a timeout on the image request
            ct.Token.Register(() => CancelLoadThumbnail_(tcs, ct.Token));

            // Create the Bitmap source
            var handler = new BitmapSourceHandler(
                (RequestImage requestImage) =>
                {
                    // Load image is finished. We can check if it was successful
                    if (requestImage != null && requestImage.bitmapSource != null)
                    {
                        tcs.TrySetResult(requestImage.bitmapSource as ImageSource);
                    }
                    else
                    {
                        // A null callback argument or bitmap completes the task with null, which
                        // LoadImageAsync treats as a failed load.
                        tcs.TrySetResult(null);
                    }
                });

            // Get the timestamp starting bounds for the request to send to the Vc
            var startBounds = k_imageRequestTimeBounds_ms > 0 ? timestamp.AddMilliseconds(-1 * k_imageRequestTimeBounds_ms) : DateTime.MinValue;
            // With a configured bound of 500 ms and timestamp T, the window is T−500 ms to T+500
            // ms. A bound of zero or less leaves the window open from DateTime.MinValue to
            // DateTime.MaxValue.
            var endBounds = k_imageRequestTimeBounds_ms > 0 ? timestamp.AddMilliseconds(k_imageRequestTimeBounds_ms) : DateTime.MaxValue;

            // The ROI goes through MakeRoiGeometry_ here, so the fisheye test setting applies to
            // every thumbnail request, including ones made directly through the public overloads.
            m_imageRequestVC.RequestImage(handler, device, (uint)sizeRequest.Width, (uint)sizeRequest.Height, timestamp, startBounds, endBounds, default(DateTime), false, true, true, MakeRoiGeometry_(roi));

            // The task completes from the handler or the timer, not when RequestImage returns.
            return tcs.Task;
        }

        private void CancelLoadThumbnail_(TaskCompletionSource<ImageSource> tcs, CancellationToken token)
        {
            ms_logger.Debug("Thumbnail cancelled for task:" + tcs.Task.Id + ", original status:" + tcs.Task.Status + ".");
            // Has no effect if the handler already set a result.
            tcs.TrySetCanceled(token);
        }

        public event Int32Handler RequestCompleted;
        /// <summary>
        /// The setter is private, and every write raises RequestCompleted, including the reset to 0
        /// in CancelRequestsAsync.
        /// </summary>
        public int CompletedRequests
        {
            get { return m_completedRequests; }
            private set
            {
                m_completedRequests = value;
                if (RequestCompleted != null)
                {
                    RequestCompleted(m_completedRequests);
                }
            }
        }

        public bool IsBusy
        {
            // Reports busy while the component reports busy or any request is still queued.
            get { return m_imageRequestVC.IsBusy || m_pendingImageLoadRequests.Any(); }
        }

        public virtual IImageRequestVC ImageRequestVC { get { return m_imageRequestVC; } }
    }
}
