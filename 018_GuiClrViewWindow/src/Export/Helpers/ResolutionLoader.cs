/*
 * Finds the pixel resolution of a clip's selected device. It first asks the image request service
 * for a frame and completes a task from the image callback; when that task is canceled, and the
 * application is not the snapshot tool, it opens a read-only directory view on the device's
 * resolution setting and parses the value it reports. Both paths complete the single
 * m_taskCompletionSource field, so a new request replaces any earlier pending one. Dispose closes
 * the directory view, cancels image requests and releases the reference count taken in the
 * constructor.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export.Helpers;
using GuiClr.Iotas;

using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;

namespace GuiClr.ViewWindow.Export.Helpers
{
    public class ResolutionLoader : IResolutionLoader, IDisposable
    {
        private static readonly Logger ms_logger = new Logger("GuiClr.ViewWindow.Export");
        private const string k_deviceResolutionDirectoryPath = "Setup/Devices/{0}/Compression/Resolution";

        private IImageRequestVC m_imageRequestVC;
        private IReadOnlyDirectoryViewFactory m_readOnlyDirectoryViewFactory;
        private IReadOnlyDirectoryView m_readOnlyDirectory;
        private readonly TimeSpan? m_readOnlyDirectoryTimeout;
        /// <summary>
        /// A unit rectangle at the origin, passed as the region of interest for each frame request.
        /// </summary>
        private readonly Rect m_roi = new Rect(0, 0, 1, 1);
        private TaskCompletionSource<Resolution> m_taskCompletionSource;

        public ResolutionLoader(IImageRequestVC imageRequest, IReadOnlyDirectoryViewFactory readOnlyDirectoryViewFactory, TimeSpan? readOnlyDirectoryTimeout = null)
        {
            // Missing collaborators are replaced by default implementations; only the concrete
            // ImageRequestVC has its reference count raised, matching the decrease in Dispose.
            m_imageRequestVC = imageRequest ?? new ImageRequestVC();
            m_readOnlyDirectoryViewFactory = readOnlyDirectoryViewFactory ?? new ReadOnlyDirectoryViewFactory();
            m_readOnlyDirectoryTimeout = readOnlyDirectoryTimeout;
            if (m_imageRequestVC is ImageRequestVC imageRequestVC)
            {
                imageRequestVC.IncreaseRefCount();
            }
        }

        public async Task<Resolution> RequestResolutionAsync(IClip clip)
        {
            var imageDetails = default(Resolution);
            // An invalid clip yields the default resolution without any request.
            if (!IsValidClip_(clip))
            {
                return imageDetails;
            }

            try
            {
                imageDetails = await RequestResolutionFromFrameAsync_(clip);
            }
            catch (TaskCanceledException)
            {
                // The frame path reports failure by canceling its task, which surfaces here as
                // TaskCanceledException; any other exception propagates.
                ms_logger.Warning("Resolution details not found from image request");
                if (!IsValidClip_(clip))
                {
                    return imageDetails;
                }

                if (GuiManager.Instance.ApplicationType != ApplicationType.SnapshotTool)
                {
                    ms_logger.Warning("Attempting to find resolution from device settings.");
                    // This await finishes when a value under a path containing "Resolution"
                    // arrives, or when the configured timeout, if any, elapses.
                    var deviceTask = RequestDeviceResolutionSettingAsync_(clip);
                    // Without a timeout the device task is awaited with no limit; when the delay
                    // finishes first, the default resolution is kept.
                    if (!m_readOnlyDirectoryTimeout.HasValue || await Task.WhenAny(deviceTask, Task.Delay(m_readOnlyDirectoryTimeout.Value)) == deviceTask)
                    {
                        imageDetails = await deviceTask;
                    }
                    // The directory view is closed whether or not a value arrived.
                    DisposeReadOnlyDirectoryView_();
                }
            }

            return imageDetails;
        }

        public void Dispose()
        {
            DisposeReadOnlyDirectoryView_();
            m_imageRequestVC?.CancelRequests();

            // When the shared request object reports itself invalid after the decrease, the
            // reference to it is dropped.
            if (m_imageRequestVC is ImageRequestVC imageRequestVC)
            {
                imageRequestVC.DecreaseRefCount();
                if (!imageRequestVC.IsValid)
                {
                    m_imageRequestVC = null;
                }
            }
        }

        private static bool IsValidClip_(IClip clip)
        {
            // A clip needs a selected device with a cluster gid and an id string, and a time range
            // bounded on both sides: a start at DateTime.MinValue or an end at DateTime.MaxValue
            // is rejected.
            if ((clip?.SelectedDevice?.ToClusterGid as Gid) == (Gid)null)
            {
                return false;
            }

            if (clip?.SelectedDevice?.DeviceIdString == null)
            {
                return false;
            }

            if (clip.StartTime <= DateTime.MinValue)
            {
                return false;
            }

            if (clip.EndTime >= DateTime.MaxValue)
            {
                return false;
            }

            return true;
        }

        private Resolution ExtractResolutionFromStringValue_(string input)
        {
            Resolution resolution = default;
            var regex = new Regex(@"(\d+)x(\d+)");
            // Takes the first "WxH" match: "1280x720" gives width 1280 and height 720.
            var matches = regex.Matches(input).OfType<Match>();
            if (!matches.Any())
            {
                ms_logger.Error("Failed to read resolution value from directory");
                return resolution;
            }

            // Every path leaves the loop after the first match, and a zero width or height,
            // including one whose digits overflow int so TryParse yields 0, leaves the default
            // resolution.
            foreach (var match in matches)
            {
                var widthString = match.Groups[1].Value;
                var heightString = match.Groups[2].Value;
                int.TryParse(widthString, out int width);
                int.TryParse(heightString, out int height);
                if (width == 0)
                {
                    break;
                }
                if (height == 0)
                {
                    break;
                }
                resolution.Width = width;
                resolution.Height = height;

                break;

            }
            return resolution;
        }

        private void ImageRequested_(RequestImage requestImage)
        {
            // A missing bitmap or one with a zero dimension cancels the task, which lets the
            // caller try the device-setting fallback.
            if (requestImage?.bitmapSource == null)
            {
                ms_logger.Warning("Canceling the task as bitmap source for the requested image is null");
                m_taskCompletionSource.SetCanceled();
                return;
            }

            if (requestImage?.bitmapSource?.PixelHeight == 0 || requestImage?.bitmapSource?.PixelWidth == 0)
            {
                ms_logger.Warning("Canceling the task as bitmap source for the requested image has pixel height set to {0} and pixel width set to {1}", requestImage.bitmapSource.PixelHeight, requestImage.bitmapSource.PixelWidth);
                m_taskCompletionSource.SetCanceled();
                return;
            }

            var resolution = new Resolution
            {
                Height = requestImage.bitmapSource.PixelHeight,
                Width = requestImage.bitmapSource.PixelWidth
            };

            m_taskCompletionSource.SetResult(resolution);
        }

        private void OnDirectoryValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            if (m_readOnlyDirectory == null)
            {
                ms_logger.Warning("Read only directory is null");
                return;
            }

            if (path == null)
            {
                ms_logger.Warning("Path is null");
                return;
            }

            if (m_taskCompletionSource == null)
            {
                ms_logger.Warning("Task completion source is null");
                return;
            }

            // Only string values under a path containing "Resolution" complete the task; other
            // values are ignored.
            if (path.Contains("Resolution"))
            {
                if (value is IotaString iotaValue)
                {
                    var resolution = ExtractResolutionFromStringValue_(iotaValue.Value);
                    m_taskCompletionSource.SetResult(resolution);
                    ms_logger.Error("Task Complete " + DateTime.Now);
                }
            }
        }

        private void RequestDeviceResolutionSetting_(IClip clip)
        {
            // Any earlier view is disposed before a new one is opened for this request.
            if (m_readOnlyDirectory != null)
            {
                m_readOnlyDirectory.Dispose();
                m_readOnlyDirectory = null;
            }

            // For device id string 7 the path is "Setup/Devices/7/Compression/Resolution".
            var directory = string.Format(k_deviceResolutionDirectoryPath, clip.SelectedDevice.DeviceIdString);
            m_readOnlyDirectory = m_readOnlyDirectoryViewFactory.CreateReadOnlyView(clip.SelectedDevice.ToClusterGid);
            // The handler is attached before Open so values delivered while opening reach it.
            m_readOnlyDirectory.ValueChanged += OnDirectoryValueChanged_;
            m_readOnlyDirectory.Open(new[] { directory }, (o, e) => { });
        }

        private Task<Resolution> RequestDeviceResolutionSettingAsync_(IClip clip)
        {
            // A fresh completion source is created before the directory is opened, so the change
            // handler completes this request and not the frame request.
            m_taskCompletionSource = new TaskCompletionSource<Resolution>();
            ms_logger.Error("Task Started " + DateTime.Now);
            RequestDeviceResolutionSetting_(clip);
            return m_taskCompletionSource.Task;
        }

        private void RequestResolutionFromFrame_(IClip clip)
        {
            // The start time is passed twice alongside the end time, and only the unit region is
            // requested; the answer arrives in ImageRequested_.
            m_imageRequestVC.RequestImage(ImageRequested_,
                clip.SelectedDevice,
                0,
                0,
                clip.StartTime,
                clip.StartTime,
                clip.EndTime,
                default,
                false,
                true,
                true,
                new RectilinearRoiGeometry(m_roi));
        }

        private Task<Resolution> RequestResolutionFromFrameAsync_(IClip clip)
        {
            // The completion source must exist before the request, since ImageRequested_ completes
            // it.
            m_taskCompletionSource = new TaskCompletionSource<Resolution>();
            RequestResolutionFromFrame_(clip);
            return m_taskCompletionSource.Task;
        }

        private void DisposeReadOnlyDirectoryView_()
        {
            if (m_readOnlyDirectory != null)
            {
                // Unsubscribing first stops a late change event from reaching the handler after
                // disposal.
                m_readOnlyDirectory.ValueChanged -= OnDirectoryValueChanged_;
                m_readOnlyDirectory?.Dispose();
                m_readOnlyDirectory = null;
            }
        }
    }
}
