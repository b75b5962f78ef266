/*
 * Turns an image into appearance info for an appearance search. The image can come from a file
 * dialog, from a single dropped file or from a frame requested from a device at construction. New
 * image bytes or a changed cluster trigger GenerateAppearanceInfo_, which keeps at most one
 * request open at a time and marks a pending flag so that a change during a request is re-run when
 * the response arrives. The response handler accepts exactly one successful entry, sets
 * AppearanceInfo (which calls the owner's callback) and sets Error, which ErrorConverter maps to
 * localized text. GetResultThumbnail crops face and body thumbnails from the image using the
 * normalized rectangles in that info.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EagleClr;
using Localization = EagleClr.Localization;
using EagleCs;
using GuiClr.App;
using GuiClr.Behaviours;
using GuiClr.Conv;
using GuiClr.Directory;
using GuiClr.Search.Thumbnails;
using GuiClr.Configs;
using GuiClr.WpfBase.Dialogs;
using GuiClr.Search;
using GuiClr.Controls;
using Logger = EagleClr.Logger;

using Exception = System.Exception;

namespace GuiClr.Search
{
    public class UploadedImageRegion : ProxyBase, IFacetRegion
    {
        /// <summary>
        /// Each get returns a new Command wrapping the private handler; the same applies to the two
        /// commands below.
        /// </summary>
        public ICommand AddImageCommand
        {
            get { return new Command(AddImage_); }
        }

        public ICommand ClearImageCommand
        {
            get { return new Command(ClearImage_); }
        }

        public ICommand DropFileCommand
        {
            get { return new Command(null, DropFile_, CanDropFile_); }
        }

        /// <summary>
        /// The four required dependencies throw ArgumentNullException when null; imageRequestInfo
        /// holds a device id, a region and a time for fetching the initial image.
        /// </summary>
        public UploadedImageRegion(
            Action handleAppearanceInfoChanged,
            IExternalAnalyticsManager externalAnalyticsManager,
            IImageReadService imageReadService,
            IOpenFileDialog openFileDialog,
            Tuple<DeviceGid, Rect, DateTime> imageRequestInfo = null,
            IImageRequestVC imageRequestVC = null)
        {
            IsSelected = false;
            m_handleAppearanceInfoChanged = handleAppearanceInfoChanged ?? throw new ArgumentNullException("handleAppearanceInfoChanged");
            m_externalAnalyticsManager = externalAnalyticsManager ?? throw new ArgumentNullException("externalAnalyticsManager");
            m_imageReadService = imageReadService ?? throw new ArgumentNullException("imageReadService");
            m_openFileDialog = openFileDialog ?? throw new ArgumentNullException("openFileDialog");

            // With request info, the cluster comes from the device id, and a frame at time Item3
            // is requested at the configured thumbnail resolution for both dimensions, restricted
            // to region Item2; the frame arrives in ImageRequested_.
            if (imageRequestInfo != null)
            {
                m_clusterGid = ((Gid)imageRequestInfo.Item1).ToClusterGid;
                m_imageRequestVC = imageRequestVC ?? new ImageRequestVC();
                m_imageRequestVC.RequestImage(ImageRequested_,
                                              imageRequestInfo.Item1,
                                              (uint)((GuiManager)GuiManager.Instance).ConfigItemManager.GetIntConfigItem(ConfigItemNames.AriaDefaultSearchThumbnailResolution),
                                              (uint)((GuiManager)GuiManager.Instance).ConfigItemManager.GetIntConfigItem(ConfigItemNames.AriaDefaultSearchThumbnailResolution),
                                              imageRequestInfo.Item3,
                                              default(DateTime),
                                              default(DateTime),
                                              default(DateTime),
                                              false,
                                              true,
                                              true,
                                              new RectilinearRoiGeometry(imageRequestInfo.Item2));
            }
        }

        public ProtoBufAppearanceInfo AppearanceInfo
        {
            get { return m_appearanceInfo; }
            private set
            {
                // The owner's callback runs only when SetValue_ reports an actual change, so
                // assigning the same info again does not notify it.
                if (SetValue_(ref m_appearanceInfo, value, () => AppearanceInfo))
                {
                    m_handleAppearanceInfoChanged?.Invoke();
                }
            }
        }

        public byte[] UploadedImage
        {
            get { return m_image; }
            set
            {
                // Any changed value, including null, calls GenerateAppearanceInfo_; null returns
                // there at once unless a request is open, in which case only the pending flag is
                // set.
                if (SetValue_(ref m_image, value, () => UploadedImage))
                {
                    GenerateAppearanceInfo_();
                }
            }
        }

        public Error Error
        {
            get { return m_error; }
            private set
            {
                SetValue_(ref m_error, value, "Error");
            }
        }

        public bool IsGeneratingAppearanceInfo
        {
            get { return m_isGeneratingAppearanceInfo; }
            private set
            {
                SetValue_(ref m_isGeneratingAppearanceInfo, value, "IsGeneratingAppearanceInfo");
            }
        }

        public bool PendingGenerateAppearanceInfo
        {
            get { return m_pendingGenerateAppearanceInfo; }
            private set
            {
                SetValue_(ref m_pendingGenerateAppearanceInfo, value, "PendingGenerateAppearanceInfo");
            }
        }

        public static ErrorToStringConverter ErrorConverter
        {
            get { return ms_errorConverter; }
        }

        public bool ShowProgressBar
        {
            get { return m_showProgressBar; }
            set
            {
                SetValue_(ref m_showProgressBar, value, "ShowProgressBar");
            }
        }

        public bool ShowLoadFailure
        {
            get { return m_showLoadFailure; }
            set
            {
                SetValue_(ref m_showLoadFailure, value, "ShowLoadFailure");
            }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                SetValue_(ref m_isSelected, value, () => IsSelected);
            }
        }

        public void SetClusterGid(ClusterGid clusterGid)
        {
            // The cluster ids are compared as Gid, and appearance info is regenerated only when
            // the cluster actually changes.
            bool clusterGidChanged = (Gid)clusterGid != (Gid)m_clusterGid;
            m_clusterGid = clusterGid;
            if(clusterGidChanged)
            {
                GenerateAppearanceInfo_();
            }
        }

        /// <summary>
        /// AppearanceInfo must already be set, because its object id, generator id and chip bounds
        /// are read. The full-frame snapshot is always listed first; a face snapshot is added only
        /// when a face crop exists. When a face thumbnail is requested but none can be cropped,
        /// null is returned.
        /// </summary>
        public UploadedImageResultItem GetResultThumbnail(bool bReturnFaceThumbnail)
        {
            List<AppearanceSearchSnapshotInfo> snapshotInfo = new List<AppearanceSearchSnapshotInfo>{
                new AppearanceSearchSnapshotInfo(
                    AppearanceSearchImageType.AsitFullFrame,
                    new RectilinearRoiGeometry(new Rect()),
                    DateTime.UtcNow)};
            ImageSource faceThumbnail = GetFaceThumbnail_();
            if (bReturnFaceThumbnail && faceThumbnail == null)
            {
                return null;
            }
            if (faceThumbnail != null)
            {
                snapshotInfo.Add(new AppearanceSearchSnapshotInfo(
                    AppearanceSearchImageType.AsitFace,
                    new RectilinearRoiGeometry(new Rect()),
                    DateTime.UtcNow));
            }

            // The display thumbnail is the face crop when requested, otherwise the body crop; the
            // face crop is also passed separately and may be null.
            return new UploadedImageResultItem(
                m_clusterGid,
                DateTime.UtcNow,
                DateTime.UtcNow,
                AppearanceInfo.ObjectId,
                AppearanceInfo.ObjectProfileInfo.GeneratorId,
                bReturnFaceThumbnail ? faceThumbnail : GetBodyThumbnail_(),
                faceThumbnail,
                snapshotInfo);
        }

        /// <summary>
        /// Normalized coordinates in 0..1 are scaled by the pixel size, e.g. a 640x480 image with
        /// Left 0.25, Right 0.75, Top 0.1 and Bottom 0.5 gives x 160, y 48, width 320 and height
        /// 192.
        /// </summary>
        public static CroppedBitmap CropImageFromNormRectangle(byte[] image, ProtoBufNormRectangle normRect)
        {
            if (image == null || normRect == null)
            {
                return null;
            }
            // An empty or inverted rectangle cannot be cropped, so null is returned before any
            // decoding.
            if (normRect.Left >= normRect.Right || normRect.Top >= normRect.Bottom)
            {
                return null;
            }

            using (MemoryStream memoryStream = new MemoryStream(image))
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // OnLoad decodes all pixels during EndInit, so the bitmap stays usable after the
                // using block disposes the stream.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = memoryStream;
                bitmapImage.EndInit();

                Int32Rect cropRect = new Int32Rect(
                    (int)(normRect.Left * bitmapImage.PixelWidth),
                    (int)(normRect.Top * bitmapImage.PixelHeight),
                    (int)(normRect.Right * bitmapImage.PixelWidth - normRect.Left * bitmapImage.PixelWidth),
                    (int)(normRect.Bottom * bitmapImage.PixelHeight - normRect.Top * bitmapImage.PixelHeight));

                // A rectangle the bitmap rejects makes CroppedBitmap throw ArgumentException,
                // which is turned into a null result like the other failures.
                try
                {
                    return new CroppedBitmap(bitmapImage, cropRect);
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
        }

        private void AddImage_()
        {
            // Offers an image filter plus an all-files filter and requires the chosen file to
            // exist; only an OK result reads the file.
            m_openFileDialog.Filter = FilterBuilder.Build(new FileFilter[] {
                                                              FileFilter.Image,
                                                              FileFilter.All
                                                          });
            m_openFileDialog.CheckFileExists = true;
            if (m_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ProcessImage_(m_openFileDialog.FileName);
            }
        }

        /// <summary>
        /// A drop is accepted only when it carries exactly one file whose extension occurs in
        /// k_fileTypes, ignoring case, e.g. "photo.PNG" matches; a file with no extension is
        /// rejected.
        /// </summary>
        private bool CanDropFile_(object argument)
        {
            if (!(argument is DropArgs args))
            {
                return false;
            }

            if (!args.DragData.GetDataPresent(DataFormats.FileDrop))
            {
                return false;
            }

            string[] files = (string[])args.DragData.GetData(DataFormats.FileDrop);
            if (files.Length != 1)
            {
                return false;
            }

            var file = files.First();
            var fileExt = Path.GetExtension(file);
            return fileExt.Any() && k_fileTypes.IndexOf(fileExt, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Repeats the shape checks from CanDropFile_ but not the extension check; an unreadable
        /// file ends up as a load error in ProcessImage_.
        /// </summary>
        private void DropFile_(object argument)
        {
            if(!(argument is DropArgs args))
            {
                return;
            }
            if(!args.DragData.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            var files = (string[])args.DragData.GetData(DataFormats.FileDrop);
            if(files.Length != 1)
            {
                return;
            }
            ProcessImage_(files.First());
        }

        /// <summary>
        /// Falls back to the whole uploaded image when the chip bounds cannot be cropped, so a body
        /// thumbnail is always returned.
        /// </summary>
        private ImageSource GetBodyThumbnail_()
        {
            CroppedBitmap croppedImage = CropImageFromNormRectangle(UploadedImage, AppearanceInfo.NormalizedChipBounds);
            if (croppedImage != null)
            {
                return croppedImage;
            }

            k_logger.Debug("Unable to create body thumbnail.  Returning full image");
            using (MemoryStream memoryStream = new MemoryStream(UploadedImage))
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = memoryStream;
                bitmapImage.EndInit();
                return bitmapImage;
            }
        }

        /// <summary>
        /// Null here tells GetResultThumbnail to leave out the face snapshot, or to return null
        /// when a face was requested.
        /// </summary>
        private ImageSource GetFaceThumbnail_()
        {
            CroppedBitmap croppedImage = CropImageFromNormRectangle(UploadedImage, AppearanceInfo.FaceNormalizedChipBounds);
            if (croppedImage != null)
            {
                return croppedImage;
            }
            k_logger.Debug("Unable to create face thumbnail");
            return null;
        }

        /// <summary>
        /// Clearing the image first means no new request starts; clearing the info then calls the
        /// owner's callback if info was present, and the error is reset.
        /// </summary>
        private void ClearImage_()
        {
            UploadedImage = null;
            AppearanceInfo = null;
            Error = Error.Success;
        }

        /// <summary>
        /// The file is read at the configured thumbnail resolution and re-encoded as JPEG; any
        /// exception is logged and shown as AriaSearchImageLoadFailed, and the previous image is
        /// kept.
        /// </summary>
        private void ProcessImage_(string fileName)
        {
            try
            {
                UploadedImage = m_imageReadService.Read(fileName, ((GuiManager)GuiManager.Instance).ConfigItemManager.GetIntConfigItem(ConfigItemNames.AriaDefaultSearchThumbnailResolution), new JpegBitmapEncoder());
            }
            catch(Exception e)
            {
                k_logger.Error("Unable to read file " + fileName + ". " + e.Message);
                Error = Error.AriaSearchImageLoadFailed;
            }
        }

        private void GenerateAppearanceInfo_()
        {
            // While a request is open only the pending flag is set, and the response handler
            // re-runs this method once the response arrives.
            if (IsGeneratingAppearanceInfo)
            {
                PendingGenerateAppearanceInfo = true;
                return;
            }
            // A request needs non-empty image bytes and a cluster; the null check compares as Gid,
            // like SetClusterGid.
            if(UploadedImage == null ||
               !UploadedImage.Any() ||
               (Gid)m_clusterGid == (Gid)null)
            {
                return;
            }

            // Pending is cleared and the in-flight flag set before dispatch, so changes made
            // during the request are recorded as pending.
            PendingGenerateAppearanceInfo = false;
            IsGeneratingAppearanceInfo = true;
            m_externalAnalyticsManager.GenerateAppearanceInfo(UploadedImage, m_clusterGid, HandleGenerateAppearanceInfoResponse_);
        }

        /// <summary>
        /// Hides the progress bar whatever the outcome; a received frame is encoded as JPEG and
        /// stored, which triggers appearance info generation, and a missing frame raises the
        /// load-failure flag instead.
        /// </summary>
        private void ImageRequested_(RequestImage requestedImage)
        {
            ShowProgressBar = false;
            if (requestedImage != null && requestedImage.bitmapSource != null)
            {
                JpegBitmapEncoder jpegBitmapEncoder = new JpegBitmapEncoder();
                using (var memoryStream = new MemoryStream())
                {
                    jpegBitmapEncoder.Frames.Add(BitmapFrame.Create(requestedImage.bitmapSource));
                    jpegBitmapEncoder.Save(memoryStream);
                    UploadedImage = memoryStream.ToArray();
                }
            }
            else
            {
                ShowLoadFailure = true;
            }
        }

        private void HandleGenerateAppearanceInfoResponse_(Error overallError, List<ProtoBufAppearanceInfoError> responseAppearanceInfo)
        {
            IsGeneratingAppearanceInfo = false;
            // A response that arrives while a newer request is pending is discarded, and the
            // latest image and cluster are sent again; if the image was cleared meanwhile, the
            // re-run stops at the empty-image check.
            if (PendingGenerateAppearanceInfo)
            {
                PendingGenerateAppearanceInfo = false;
                GenerateAppearanceInfo_();
                return;
            }

            // An overall failure clears the info and exposes the error as it is, so ErrorConverter
            // can map it to text.
            if(overallError != Error.Success)
            {
                k_logger.Error("Failed to generate appearance info: {0}", Enum.GetName(typeof(Error), overallError));
                AppearanceInfo = null;
                Error = overallError;
                return;
            }

            if(responseAppearanceInfo == null || !responseAppearanceInfo.Any())
            {
                k_logger.Error("Response did not include an appearance info");
                AppearanceInfo = null;
                Error = Error.InternalError;
                return;
            }

            // Exactly one entry is accepted; an empty list or several entries both count as
            // InternalError.
            if (responseAppearanceInfo.Count > 1)
            {
                k_logger.Error("Response included multiple appearance infos");
                AppearanceInfo = null;
                Error = Error.InternalError;
                return;
            }

            if (responseAppearanceInfo.First().Error != Error.Success)
            {
                k_logger.Error("Failed to generate appearance info: {0}", Enum.GetName(typeof(Error), responseAppearanceInfo.First().Error));
                AppearanceInfo = null;
                Error = responseAppearanceInfo.First().Error;
                return;
            }

            // The earlier checks guarantee one successful entry here, so the info comes from it
            // and Error is reset to success.
            AppearanceInfo = responseAppearanceInfo.FirstOrDefault()?.AppearanceInfo;
            Error = Error.Success;
        }

        private readonly System.Action m_handleAppearanceInfoChanged;
        private readonly IExternalAnalyticsManager m_externalAnalyticsManager;
        private readonly IImageReadService m_imageReadService;
        private readonly IOpenFileDialog m_openFileDialog;
        private readonly IImageRequestVC m_imageRequestVC;

        private ProtoBufAppearanceInfo m_appearanceInfo;
        private ClusterGid m_clusterGid;
        private bool m_isGeneratingAppearanceInfo;
        private bool m_pendingGenerateAppearanceInfo;
        private bool m_isSelected;
        private bool m_showProgressBar;
        private bool m_showLoadFailure;
        private byte[] m_image;
        private Error m_error;

        private static readonly Logger k_logger = new Logger("GuiClr.Search.UploadedImageRegion");
        /// <summary>
        /// Checked with a substring search ignoring case, so the extension from Path.GetExtension,
        /// with its leading dot, only has to occur somewhere in this list.
        /// </summary>
        private static readonly string k_fileTypes = "*.jpg;*.jpeg;*.bmp;*.png;*.gif;*.tif;*.tiff;";
        /// <summary>
        /// Maps known image errors to localized messages, with invalid-detection and no-detection
        /// errors sharing one message; a separate unknown-error text is passed as the final
        /// argument.
        /// </summary>
        private static readonly ErrorToStringConverter ms_errorConverter = new ErrorToStringConverter(
            new Dictionary<Error, string> {
                { Error.AriaSearchImageLoadFailed, Localization.GetString("UploadedImageSearchImageLoadFailed") },
                { Error.AriaSearchImageInvalidDetections, Localization.GetString("UploadedImageSearchImageInvalidDetections") },
                { Error.AriaSearchImageInvalidSession, Localization.GetString("UploadedImageSearchImageInvalidSession") },
                { Error.AriaSearchImageNoDetections, Localization.GetString("UploadedImageSearchImageInvalidDetections") },
                { Error.AriaSearchImageMultipleDetections, Localization.GetString("UploadedImageSearchImageMultipleDetections") },
                { Error.VisionGenericExtractionNotSupported, Localization.GetString("UploadedImageSearchImageNotSupported") }
            }, Localization.GetString("UploadedImageSearchUnknownError"));
    }
}
