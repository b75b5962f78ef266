/*
 * Holds per-frame image and stream information behind the App.IMetadata interface. Each property
 * either reads one private field or formats several fields into a debug text line. Every member is
 * virtual, so a subclass can replace any value or text. Here the fields are only read, except
 * m_umdLearnProgress, which UmdLearnProgress can also set. The light levels use
 * float.PositiveInfinity to mean no value, while orientation, dead-zone and IR-cut data use
 * nullable types.
 */
namespace GuiClr.ImagePanel
{
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;

public unsafe partial class Metadata : App.IMetadata
{
    #region IMetadata

    public virtual Rect SourceRoi => m_sourceRoi;

    public virtual Rect InputRoi => m_inputRoi;

    public virtual Rect OutputRoi => m_outputRoi;

    public virtual Size WindowSize => m_windowSize;

    public virtual Rotation ImageRotation => m_rotation;

    public virtual App.IrCutState? IrCutFilterState => m_irCutFilterState;

    public virtual App.SceneDescription SceneDescription => m_sceneDescription;

    public virtual bool IsDayLightLevelCurrent => m_isDayLightLevelCurrent;

    public virtual bool IsNightLightLevelCurrent => m_isNightLightLevelCurrent;

    /// <summary>
    /// A stored float.PositiveInfinity comes back as null and any other value comes back as itself,
    /// so 0 is still a real level. NightLightLevel follows the same rule.
    /// </summary>
    public virtual float? DayLightLevel => m_dayLightLevel != float.PositiveInfinity ? (float?)m_dayLightLevel : null;

    public virtual float? NightLightLevel => m_nightLightLevel != float.PositiveInfinity ? (float?)m_nightLightLevel : null;

    public virtual DateTime Timestamp => m_timestamp;

    public virtual Rect AnalyticsBounds => m_analyticsBounds;

    /// <summary>
    /// LogicalSize reads m_logicalResolution. The display size it sits beside also feeds
    /// DisplayResolution and DisplayDebugInfoText.
    /// </summary>
    public virtual Size LogicalSize => m_logicalResolution;

    public virtual Size DisplaySize => m_displayResolution;

    /// <summary>
    /// The stored list is returned by reference as an IEnumerable and is null until the field is
    /// assigned. AnomalyBoxes and TemperatureBoxes behave the same way.
    /// </summary>
    public virtual IEnumerable<App.ClassifiedObjectBoundingBoxInfo> DetectionBoxes => m_detectionBoxes;

    public virtual IEnumerable<App.UmdBoundingBoxInfo> AnomalyBoxes => m_anomalyBoxes;

    public virtual IEnumerable<App.TemperatureBoundingBoxInfo> TemperatureBoxes => m_temperatureBoxes;

    public virtual string SourceName => m_sourceName;

    public virtual ulong SequenceNumber => m_sequenceNumber;

    public virtual App.MediaCoding CodecType => m_codecType;

    public virtual App.CodingDepend CodingDependency => m_codingDepend;

    public virtual float DisplayFrameRate => m_displayFrameRate;

    /// <summary>
    /// Formats the stored size as width x height, so a 1920 by 1080 size gives "1920x1080".
    /// DecodeResolution and DeviceResolution do the same with their own sizes.
    /// </summary>
    public virtual string DisplayResolution => $"{m_displayResolution.Width}x{m_displayResolution.Height}";

    public virtual Rect DisplayRoi => m_displayRoi;

    public virtual float DecodeFrameRate => m_decodeFrameRate;

    public virtual string DecodeResolution => $"{m_decodeResolution.Width}x{m_decodeResolution.Height}";

    public virtual float DecodeLatency => m_decodeLatency;

    public virtual float DeviceFrameRate => m_deviceFrameRate;

    public virtual string DeviceResolution => $"{m_deviceResolution.Width}x{m_deviceResolution.Height}";

    public virtual uint DeviceBandwidth => m_deviceBandwidth;

    public virtual Point DeviceOffset => m_deviceOffset;

    public virtual TimeSpan ExposureTime => m_exposureTime;

    public virtual float CameraGain => m_cameraGain;

    public virtual uint Bandwidth => m_bandwidth;

    public virtual uint ProcessorUsage => m_processorUsage;

    public virtual uint IrisOpenPercent => (uint)m_irisOpenInPercent;

    public virtual byte BitDepth => m_bitDepth;

    public virtual float FrameRate => m_frameRate;

    public virtual uint InputDataRate => m_inputDataRate;

    public virtual uint OutputDataRate => m_outputDataRate;

    /// <summary>
    /// The rate and each ROI edge get two decimals. For example, 25 ips, a 1920x1080 size and a ROI
    /// from (0,0) to (1,1) give "25.00ips, 1920x1080, (0.00,0.00,1.00,1.00)".
    /// </summary>
    public virtual string DisplayDebugInfoText => $"{m_displayFrameRate:0.00}ips, " +
                                                  $"{m_displayResolution.Width}x{m_displayResolution.Height}, " +
                                                  $"({m_displayRoi.Left:0.00},{m_displayRoi.Top:0.00},{m_displayRoi.Right:0.00},{m_displayRoi.Bottom:0.00})";

    /// <summary>
    /// Example: "H264(H264), independent, hw, 12 ms".
    /// </summary>
    public virtual string CodingDebugInfoText => $"{m_codecType}({m_subCodecType}), {m_codingDepend}, " +
                                                 $"{(m_bHwCodec ? "hw" : "sw")}, {m_codecLatency:0#0} ms";

    public virtual Size SdtCompatiblePixelDetectorResolution => m_detectorResolution;

    /// <summary>
    /// Besides rate, resolution and latency, this line carries three tile counts: the total in
    /// parentheses after the resolution, then the sw and hw counts at the end.
    /// </summary>
    public virtual string DecodeDebugInfoText => $"{m_decodeFrameRate:0.00}ips, " +
                                                 $"{m_decodeResolution.Width}x{m_decodeResolution.Height}({m_tileCount}), " +
                                                 $"{m_decodeLatency:0#0} ms, " +
                                                 $"sw({m_swTileCount}), hw({m_hwTileCount})";

    public virtual string DeviceDebugInfoText
    {
        get
        {
            var deviceFrameRateText = "Unavailable";
            var deviceFrameRate = m_deviceFrameRate;
            // A rate of zero, a negative rate or NaN fails this check, and "Unavailable" is
            // printed in place of the rate.
            if (deviceFrameRate > 0)
            {
                deviceFrameRateText = $"{deviceFrameRate:0.00}ips";
            }

            return $"{deviceFrameRateText}, " +
                   $"{m_deviceResolution.Width}x{m_deviceResolution.Height}, " +
                   $"offsetXY({m_deviceOffset})";
        }
    }

    public virtual string AcquisitionDebugInfoText
    {
        get
        {
            var timeText = "N/A";
            // Milliseconds is the TimeSpan's whole-millisecond component, so the check passes only
            // when that component is at least 1. A 16.7 ms exposure with 3 dB gain reads "16 ms
            // exposure, 3.00db gain".
            if (m_exposureTime.Milliseconds > 0.1)
            {
                timeText = $"{m_exposureTime.Milliseconds} ms exposure";
            }

            return $"{timeText}, {m_cameraGain:0.00}db gain";
        }
    }

    public virtual string LatencyDebugInfoText
    {
        get
        {
            var totalValue = ">1000";
            var total = m_totalLatency;
            // Totals up to 1000 print as the number and larger ones print as ">1000". For example,
            // local 30 with total 1500 gives "local 30ms, total >1000ms".
            if (total <= 1000) { totalValue = total.ToString(); }

            return $"local {m_localLatency}ms, total {totalValue}ms";
        }
    }

    public virtual uint UmdLearnProgress
    {
        // The only property here with a setter. Its value also drives
        // UmdLearnProgressDebugInfoText.
        get => m_umdLearnProgress;
        set => m_umdLearnProgress = value;
    }

    public virtual string UmdLearnProgressDebugInfoText
    {
        get
        {
            var value = m_umdLearnProgress;
            // Zero progress is shown as "__" instead of "0".
            if (value == 0) return "__";

            return value.ToString();
        }
    }

    /// <summary>
    /// Returns the stored List&lt;List&lt;Point&gt;&gt; typed as IList, so callers get the same
    /// list object.
    /// </summary>
    public virtual IList<List<Point>> MotionDetectionRegions => m_motionRegions;

    public virtual Point? DeadZoneCenterPoint => m_deadZoneCenter;

    public virtual float? DeadZoneRadius => m_deadZoneRadius;

    /// <summary>
    ///     Gets the orientation in yaw rotation of the source.
    /// </summary>
    public virtual float? Yaw => m_yaw;

    /// <summary>
    ///     Gets the orientation in pitch rotation of the source.
    /// </summary>
    public virtual float? Pitch => m_pitch;

    /// <summary>
    ///     Gets the orientation in roll rotation of the source.
    /// </summary>
    public virtual float? Roll => m_roll;

    /// <summary>
    ///     Gets the diagonal field of view of the source.
    /// </summary>
    public virtual float? DiagonalFov => m_diagonalFov;

    public virtual string ArbitraryText => m_arbitraryText;

    #endregion

    #region private

    private DateTime m_timestamp;

    private string m_sourceName;

    /// <summary>
    /// DayLightLevel reports PositiveInfinity in this field as null, and m_nightLightLevel follows
    /// the same convention.
    /// </summary>
    private float m_dayLightLevel;

    private float m_nightLightLevel;

    private bool m_isDayLightLevelCurrent;

    private bool m_isNightLightLevelCurrent;

    private ulong m_sequenceNumber;

    private App.MediaCoding m_codecType;
    /// <summary>
    /// Read only by CodingDebugInfoText, where it is printed in parentheses after m_codecType.
    /// </summary>
    private App.MediaCoding m_subCodecType;

    private App.CodingDepend m_codingDepend;

    private uint m_bandwidth;

    private float m_displayFrameRate;

    private Size m_displayResolution;

    private Rect m_displayRoi;

    private float m_decodeFrameRate;

    private Size m_decodeResolution;

    private float m_decodeLatency;

    private bool m_bHwCodec;

    private int m_tileCount;
    private int m_swTileCount;
    private int m_hwTileCount;

    private uint m_localLatency;

    private ulong m_totalLatency;

    private uint m_umdLearnProgress;

    private float m_deviceFrameRate;

    private Size m_deviceResolution;

    private uint m_deviceBandwidth;

    private Point m_deviceOffset;

    private TimeSpan m_exposureTime;

    private float m_cameraGain;

    private Size m_windowSize;

    private Rect m_outputRoi;

    private Rect m_sourceRoi;

    private Rect m_inputRoi;

    private Rotation m_rotation;
    private float codecLatency_us;

    private Size m_logicalResolution;

    private Size m_detectorResolution;

    private float m_frameRate;

    private float m_codecLatency;

    /// <summary>
    /// Stored as a signed int, but exposed through IrisOpenPercent as a uint by a cast.
    /// </summary>
    private int m_irisOpenInPercent;

    private byte m_bitDepth;

    private uint m_inputDataRate;

    private uint m_outputDataRate;

    private uint m_processorUsage;

    private List<App.ClassifiedObjectBoundingBoxInfo> m_detectionBoxes;

    private List<App.TemperatureBoundingBoxInfo> m_temperatureBoxes;

    private Rect m_analyticsBounds;

    private List<List<Point>> m_motionRegions;

    private App.IrCutState? m_irCutFilterState;

    private List<App.UmdBoundingBoxInfo> m_anomalyBoxes;

    private App.SceneDescription m_sceneDescription;

    private float? m_yaw;

    private float? m_pitch;

    private float? m_roll;

    private float? m_diagonalFov;

    private Point? m_deadZoneCenter;
    private float? m_deadZoneRadius;

    private string m_arbitraryText;

    #endregion
}
}
