// Stand-in for the native client engine's image panel (the engine is a host program that is not
// rebuilt here; see README): the native half of 009's GuiClr.ImagePanel.ImagePanelVC, the video
// pipeline behind one tile. It takes the panel's calls and keeps its state: the stream it was asked
// for (a device's or an export job's, in the tile's stream group), the input ROI that digital
// pan and zoom move, the saved ROI and calibration, the display adjustments, audio and recording
// switches. It decodes no video: a started stream reports that it has no data to show, that it has
// audio in or out when the device's camera has a microphone or a speaker in the catalog, and the
// metadata of its (blank) frame: the camera's frame size as its source region, no boxes.
using System;
using System.Linq;
using System.Windows;
using GuiClr.App;
using GuiClr.SavedViews;

namespace Owl
{
    /// <summary>
    /// The engine's base of a view control that hosts a native control (the image panel's
    /// pipeline): a reference-counted model host.
    /// </summary>
    public abstract class ControlHostBase : apl
    {
    }
}

namespace GuiClr.ImagePanel
{
    public partial class ImagePanelVC
    {
        private const float k_minRoiSize = 0.01f;

        private readonly ImagePanelManagedPtr_t m_model;
        /// <summary>
        /// Black, white and gamma of a new pipeline.
        /// </summary>
        internal static readonly float[] DefaultPipelineColours = { 0.005f, 0.98f, 0.55f };
        private readonly float[] m_pipelineColours = (float[])DefaultPipelineColours.Clone();
        private RenderTarget m_renderTarget;
        private IStreamGroupSource m_groupSource;
        private DeviceGid m_device;
        private EagleClr.Uuid m_exportJob;
        private bool m_bInitialized;
        private bool m_bManualRecording;
        private Rect m_inputRoi = new Rect(0, 0, 1, 1);
        private PanelRoi m_roi = PanelRoi.TotalArea();

        public unsafe ImagePanelVC()
        {
            m_fnRemover = new EagleClr.NativeResourceRemover(null);
            m_model = new ImagePanelManagedPtr_t(this);
        }

        public void Initialize()
        {
            m_bInitialized = true;
        }

        /// <summary>
        /// True once initialized and asked for a stream.
        /// </summary>
        public bool IsValid => m_bInitialized && (m_device != null || m_exportJob != null);

        public RenderTarget RenderTarget
        {
            set { m_renderTarget = value; }
        }

        public ImagePanelManagedPtr_t StreamM => m_model;

        public bool Enabled { get; set; }

        public bool FocusedPanel { get; set; }

        public bool MechanicalPtz { get; set; }

        public bool AutoContrast { get; set; }

        public bool PostCodingProcessingEnabled { get; set; }

        public bool SyncToExactTime { get; set; }

        public bool AudioInputEnabled { get; set; }

        public bool AudioOutputEnabled { get; set; }

        public float AudioInputVolume { get; set; } = 1f;

        public uint EnumeratedOverlays { get; set; }

        public byte[] RoiCalibration { get; set; }

        /// <summary>
        /// Asks for the stream at its best quality, whatever the tile's size.
        /// </summary>
        public bool MaxQuality { get; private set; }

        public void SetMaxQuality()
        {
            MaxQuality = true;
        }

        public float GetPipelineColour(StreamPipelineColour colour) => m_pipelineColours[(int)colour];

        public void SetPipelineColour(StreamPipelineColour colour, float value)
        {
            m_pipelineColours[(int)colour] = value;
        }

        /// <summary>
        /// The part of the image shown (0 to 1 of the frame); digital pan and zoom move it.
        /// </summary>
        public Rect InputRoi
        {
            get { return m_inputRoi; }
            set
            {
                if (value == m_inputRoi)
                    return;
                m_inputRoi = value;
                raise_PanelRoiChanged();
            }
        }

        /// <summary>
        /// With no rotation or processing in the pipeline, what leaves it is what went in.
        /// </summary>
        public Rect OutputRoi => m_inputRoi;

        public PanelRoi Roi
        {
            get { return m_roi; }
            set
            {
                m_roi = value ?? PanelRoi.TotalArea();
                raise_RoiChanged();
            }
        }

        /// <summary>
        /// The display settings an export of the tile takes (the snapshot): the pipeline's levels,
        /// auto contrast, the part shown and the saved ROI.
        /// </summary>
        public ImageParams ImageParams => new ImageParams
        {
            blackLevel = GetPipelineColour(StreamPipelineColour.Black),
            whiteLevel = GetPipelineColour(StreamPipelineColour.White),
            gammaLevel = GetPipelineColour(StreamPipelineColour.Gamma),
            enableAutoContrast = AutoContrast,
            roi = OutputRoi,
            panelRoi = m_roi
        };

        public RecordingMode RecordingMode => m_bManualRecording ? RecordingMode.ForceRecord : RecordingMode.NoRecording;

        public void ToggleManualRecording()
        {
            m_bManualRecording = !m_bManualRecording;
            raise_Recording();
        }

        /// <summary>
        /// The time of the last frame shown: with no decoding, the stream group's current time.
        /// </summary>
        public DateTime LastVideoTimestamp => (m_groupSource as IStreamGroupVC)?.CurrentTime ?? DateTime.Now;

        public void StartStream(IStreamGroupSource groupSource, DeviceGid device)
        {
            (m_groupSource?.StreamGroupModel?.Model as StreamGroupVC)?.SetStream_(this, null);
            (groupSource.StreamGroupModel?.Model as StreamGroupVC)?.SetStream_(this, device);
            m_groupSource = groupSource;
            m_device = device;
            m_exportJob = null;
            raise_StreamStatusChanged(new StreamStatus(StreamState.NoData));
            // The stream carries sound when the device's camera has a microphone, and takes the
            // client's when it has a speaker.
            var parts = GuiManagerBase.Instance.SystemCatalog?.GetEntities(device.ToRootDeviceGid).ToList() ?? new System.Collections.Generic.List<IEntityInfo>();
            raise_AudioAvailable(parts.Any(p => p.EntityType == EntityInfoType.microphone));
            raise_ClientMicrophoneAvailable(parts.Any(p => p.EntityType == EntityInfoType.speaker));
            if (m_renderTarget != null)
                ReportMetadata_(device);
        }

        /// <summary>
        /// The started stream's frame, as the renderer reported it with each frame: the camera's
        /// whole frame of its size as the source region, shown through the input ROI, nothing
        /// detected in it. A camera of no known size reports none.
        /// </summary>
        private void ReportMetadata_(DeviceGid device)
        {
            var camera = GuiManagerBase.Instance?.SystemCatalog?.GetEntity(device) as IEntityInfoCamera;
            if (camera != null && camera.DefaultWidth > 0 && camera.DefaultHeight > 0)
                m_renderTarget.MetadataChanged?.Invoke(new Metadata(device.DeviceIdString, new Size(camera.DefaultWidth, camera.DefaultHeight), m_inputRoi, LastVideoTimestamp));
        }

        public void StartStream(IStreamGroupSource groupSource, EagleClr.Uuid exportJob)
        {
            (m_groupSource?.StreamGroupModel?.Model as StreamGroupVC)?.SetStream_(this, null);
            m_groupSource = groupSource;
            m_device = null;
            m_exportJob = exportJob;
            raise_StreamStatusChanged(new StreamStatus(StreamState.NoData));
        }

        /// <summary>
        /// Moves the shown part by a share of its own size, kept inside the frame.
        /// </summary>
        public void Pan(float x, float y, bool bFinalize, bool bContinuous)
        {
            var roi = m_inputRoi;
            roi.Offset(x * roi.Width, y * roi.Height);
            InputRoi = KeepInFrame_(roi);
        }

        /// <summary>
        /// Moves the shown part by the drag from (startX, startY) to (endX, endY), given in shares
        /// of the shown part: the image follows the pointer.
        /// </summary>
        public void Pan(float x, float y, float startX, float endX, float startY, float endY)
        {
            Pan(startX - endX, startY - endY, true, false);
        }

        /// <summary>
        /// Zooms about the point (x, y) of the shown part by the factor z, the share of the shown
        /// part kept (below 1 zooms in, above 1 out); the point stays where it is on the screen.
        /// </summary>
        public void Zoom(float x, float y, float z)
        {
            if (z <= 0)
                return;
            var roi = m_inputRoi;
            double width = Math.Max(k_minRoiSize, Math.Min(1, roi.Width * z));
            double height = Math.Max(k_minRoiSize, Math.Min(1, roi.Height * z));
            double pointX = roi.X + x * roi.Width;
            double pointY = roi.Y + y * roi.Height;
            InputRoi = KeepInFrame_(new Rect(pointX - x * width, pointY - y * height, width, height));
        }

        /// <summary>
        /// Zooms in to the rectangle (given in shares of the shown part), or out so that the shown
        /// part fits in it.
        /// </summary>
        public void Zoom(bool bZoomIn, float left, float top, float right, float bottom)
        {
            var roi = m_inputRoi;
            double width = right - left, height = bottom - top;
            if (width <= 0 || height <= 0)
                return;
            if (bZoomIn)
                roi = new Rect(roi.X + left * roi.Width, roi.Y + top * roi.Height,
                               Math.Max(k_minRoiSize, width * roi.Width), Math.Max(k_minRoiSize, height * roi.Height));
            else
                roi = new Rect(roi.X - left / width * roi.Width, roi.Y - top / height * roi.Height,
                               Math.Min(1, roi.Width / width), Math.Min(1, roi.Height / height));
            InputRoi = KeepInFrame_(roi);
        }

        private static Rect KeepInFrame_(Rect roi)
        {
            double x = Math.Max(0, Math.Min(1 - roi.Width, roi.X));
            double y = Math.Max(0, Math.Min(1 - roi.Height, roi.Y));
            return new Rect(x, y, roi.Width, roi.Height);
        }

        /// <summary>
        /// The engine's list of the plates read; none are read here.
        /// </summary>
        private unsafe string CreateLicensePlateString_(NativeLayouts.NativeBlock090* plates)
        {
            return string.Empty;
        }
    }

    public partial class Metadata
    {
        /// <summary>
        /// A frame of the named source's stream at its logical size, all of it the source region,
        /// shown through the input ROI; no light levels, boxes or motion regions.
        /// </summary>
        internal Metadata(string sourceName, Size logicalSize, Rect inputRoi, DateTime timestamp)
        {
            m_sourceName = sourceName;
            m_logicalResolution = m_windowSize = m_deviceResolution = m_decodeResolution = m_displayResolution = logicalSize;
            m_sourceRoi = new Rect(logicalSize);
            m_inputRoi = m_outputRoi = m_displayRoi = inputRoi;
            m_timestamp = timestamp;
            m_dayLightLevel = m_nightLightLevel = float.PositiveInfinity;
            m_detectionBoxes = new System.Collections.Generic.List<ClassifiedObjectBoundingBoxInfo>();
            m_anomalyBoxes = new System.Collections.Generic.List<UmdBoundingBoxInfo>();
            m_temperatureBoxes = new System.Collections.Generic.List<TemperatureBoundingBoxInfo>();
            m_motionRegions = new System.Collections.Generic.List<System.Collections.Generic.List<Point>>();
        }
    }
}
