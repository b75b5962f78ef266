using GuiClr.App;
using GuiClr.App.Search;
using GuiClr.App.FocusAttention;
using GuiClr.Search;
using System;
using System.Windows.Media;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Tracks one ROI image request and exposes Show* flags for binding; only one search image
    /// requestor is held at a time.
    /// </summary>
    public class RoiImageRequestor : ProxyBase, IRoiImageRequestor
    {
        private readonly ISearchImageRequestorFactory m_searchImageRequestorFactory;

        private bool m_disposed;
        private bool m_imageLoadFailed;
        private ImageSource m_image;
        private ISearchImageRequestor m_searchImageRequestor;

        //----------------------------------------------------------------------------------------------------------------
        public RoiImageRequestor(DateTime timestamp, DeviceGid deviceId, IRoiGeometry roi,
            ISearchImageRequestorFactory searchImageRequestorFactory)
        {
            // Both the factory and the device id are required; the ROI may be null, since it is
            // stored without a check.
            m_searchImageRequestorFactory = searchImageRequestorFactory ??
                throw new ArgumentNullException("searchImageRequestorFactory");
            DeviceId = deviceId ?? throw new ArgumentNullException("deviceId");
            Timestamp = timestamp;
            Roi = roi;
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// True if image loading failed, false otherwise.
        /// </summary>
        public bool ImageLoadFailed {
            // Setting this raises change for ImageLoadFailed and for the bound ShowLoadFailure and
            // ShowProgressBar, which are derived from it.
            set { SetValue_(ref m_imageLoadFailed, value, "ImageLoadFailed", "ShowLoadFailure", "ShowProgressBar"); }
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// True if image is in view (visible), false otherwise.
        /// </summary>
        public bool IsInView {
            get;
            set;
        }

        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// True if the fail loading thumbnail should be shown, false otherwise.
        /// </summary>
        public bool ShowFailThumbnailLoading {
            get { return true; }
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// True if failure to load notification should be shown, false otherwise.
        /// </summary>
        public bool ShowLoadFailure {
            // A loaded image takes priority: once Image is set, a failure flag no longer shows the
            // failure notice.
            get { return m_image == null && m_imageLoadFailed; }
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// True if progress bar should be shown, false otherwise.
        /// </summary>
        public bool ShowProgressBar {
            // The progress bar shows while there is no image and no failure, including before Load
            // is first called.
            get { return m_image == null && !m_imageLoadFailed; }
        }

        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// True if requested image has been retrieved, false otherwise.
        /// </summary>
        public bool ShowRequestedImage {
            get { return m_image != null; }
        }

        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Accesses timestamp of ROI event.
        /// </summary>
        public DateTime Timestamp {
            get;
            set;
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Accesses identifier of device at which ROI event was received.
        /// </summary>
        public DeviceGid DeviceId {
            get;
            set;
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Accesses ROI image.
        /// </summary>
        public ImageSource Image {
            get { return m_image; }
            // Raises change for the three Show* properties too, since all of them are derived from
            // m_image.
            set { SetValue_(ref m_image, value, "Image", "ShowLoadFailure", "ShowProgressBar", "ShowRequestedImage"); }
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Accesses ROI.
        /// </summary>
        public IRoiGeometry Roi {
            get;
            set;
        }


        //----------------------------------------------------------------------------------------------------------------
        public void Dispose() {
            Dispose_(true);
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Called when image is loaded.
        /// </summary>
        public void Load() {
            // Any earlier requestor is disposed before a new one is made, so a late result from a
            // stale request is not left running beside the new one.
            IsInView = true;

            // Cancel any pending requests
            CancelRequests_();

            m_searchImageRequestor = m_searchImageRequestorFactory.Create();
            // Passes this instance to the requestor, which can then deliver its result by setting
            // Image or ImageLoadFailed.
            m_searchImageRequestor.LoadImage(this);
        }


        //----------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Called when image is unloaded.
        /// </summary>
        public void Unload() {
            IsInView = false;
            CancelRequests_();
            // Clears the field directly, so no change notification is raised and bindings keep
            // showing the old image until another property change.
            m_image = null;
        }


        //----------------------------------------------------------------------------------------------------------------
        protected virtual void Dispose_(bool disposing) {
            // Makes repeated Dispose calls harmless; later calls do nothing.
            if (m_disposed) {
                return;
            }
            if (disposing) {
                CancelRequests_();
            }
            m_disposed = true;
        }


        //----------------------------------------------------------------------------------------------------------------
        private void CancelRequests_() {
            // Null-safe, so cancelling with no pending request, or cancelling twice, does nothing.
            m_searchImageRequestor?.Dispose();
            m_searchImageRequestor = null;
        }
    }
}
