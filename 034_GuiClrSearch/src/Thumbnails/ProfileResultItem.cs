using System;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Search.Thumbnails
{
    public class ProfileResultItem : BaseResultItem, IProfileResultItem
    {
        /// <summary>
        /// Uses the application-wide system catalog.
        /// </summary>
        public ProfileResultItem(DeviceGid device, DateTime timeStamp, IRoiGeometry roi)
            : this(device, timeStamp, roi, GuiManager.Instance.SystemCatalog)
        {
        }

        public ProfileResultItem(DeviceGid device, DateTime timeStamp, IRoiGeometry roi, ISystemCatalog systemCatalog)
            : base(null)
        {
            m_device = device;
            m_timeStamp = timeStamp;
            m_roi = roi;
            m_systemCatalog = systemCatalog;
        }

        public DeviceGid Device => m_device;

        public DateTime Timestamp => m_timeStamp;

        /// <summary>
        /// Loads the thumbnail for the device at the timestamp with a padded ROI. A null requestor
        /// returns without setting ImageLoadFailed.
        /// </summary>
        public async Task LoadImageAsync(ISearchImageRequestor imageRequestor)
        {
            if (imageRequestor == null)
            {
                return;
            }

            try
            {
                // ConfigureAwait(false) means Image may be set off the UI thread.
                var image = await imageRequestor.LoadThumbnailAsync(m_device, m_timeStamp,
                    AppearanceSearchOps.GetPaddedRoiFromObject(m_roi, m_systemCatalog.GetEntity(m_device) as IEntityInfoCamera)).ConfigureAwait(false);

                Image = image;
            }
            catch (OperationCanceledException oce)
            {
                //There is a chance this item will be spanwed in from outside of this navigator soon.
                //When this happens, the navigator will quickly remove it from the UI, canceling. It is the
                //navigators job to call the cancel method on the task as soon as removed from the UI
                Image = null;
                ms_logger.Debug("Task was canceled successfully: " + oce.Message, Array.Empty<object>());
            }

            // A cancellation leaves Image null, so it is also flagged as failed. Other exceptions
            // propagate before this point, and the flag is not set.
            if (Image == null)
            {
                ImageLoadFailed = true;
            }
        }

        private readonly DeviceGid m_device;
        private readonly DateTime m_timeStamp;
        private readonly IRoiGeometry m_roi;
        private readonly ISystemCatalog m_systemCatalog;

        private static readonly Logger ms_logger = new Logger("GuiClr.Search.Thumbnails.ProfileResultItem");
    }
}
