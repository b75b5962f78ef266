using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace GuiClr.App
{
    /// <summary>
    /// The enum which determines the infrared cut filter state.
    /// </summary>
    public enum IrCutState
    {
        /// <summary>
        /// Values are explicit and numbered in sequence. New states should not reorder or renumber
        /// them, since code that stores or compares the raw numbers would read them differently.
        /// </summary>
        DayIdle = 0,
        DayToNightWait = 1,
        NightIrCal = 2,
        NightIdle = 3,
        NextLongExpWait = 4,
        LongExposure = 5,
        PrevLongExpWait = 6,
        NightIrOn = 7,
        NightToDayWait = 8,
        NightVisCheck = 9,
        /// <summary>
        /// Fallback for a state that was not recognised.
        /// </summary>
        UnknownState = 10,
        // The names 029's image panel and metadata properties use.
        NextLongExporsureWait = NextLongExpWait,
        LongExporsure = LongExposure,
        PreviousLongExposureWait = PrevLongExpWait,
        NightVisibilityCheck = NightVisCheck,
        Unknown = UnknownState,
        None = UnknownState
    }

    /// <summary>
    /// The interface containing the metadata about a frame (or window).
    /// </summary>
    public interface IMetadata
    {
        #region Frame Data

        /// <summary>
        /// The source area of the original window from the device.
        /// </summary>
        Rect SourceRoi { get; }

        /// <summary>
        /// The input ROI (from input pin) into the internal StreamServer processor.
        /// </summary>
        /// <remarks>Only applicable to cameras, not scalers.</remarks>
        Rect InputRoi { get; }

        /// <summary>
        /// The output ROI (from output pin) into the internal StreamServer processor.
        /// </summary>
        /// <remarks>Only applicable to cameras, not scalers.</remarks>
        Rect OutputRoi { get; }

        /// <summary>
        /// The desired window size (the same as what was set by the client).
        /// </summary>
        Size WindowSize { get; }

        /// <summary>
        /// Legacy field, do not use! Use <see cref="OutputRoi"/> instead!
        /// </summary>
        Rotation ImageRotation { get; }

        /// <summary>
        /// The state of the IR-cut filter, if doing so is applicable.
        /// </summary>
        IrCutState? IrCutFilterState { get; }

        /// <summary>
        /// Indicates if <see cref="DayLightLevel"/> has been updated for this frame.
        /// </summary>
        bool IsDayLightLevelCurrent { get; }

        /// <summary>
        /// Indicates if <see cref="NightLightLevel"/> has been updated for this frame.
        /// </summary>
        bool IsNightLightLevelCurrent { get; }

        /// <summary>
        /// The measured level of ambient while in day-mode.
        /// </summary>
        /// <remarks>
        /// This value decays over time to prevent the last measured value of ambient
        /// from being used when new ambient is not measured. Whether this value is
        /// actually being updated is unknown.
        /// </remarks>
        float? DayLightLevel { get; }

        /// <summary>
        /// The measured level of ambient or IR reflection while in night-mode.
        /// </summary>
        /// <remarks>
        /// This value decays over time to prevent the last measured value of ambient/IR
        /// from being used when new ambient/IR is not measured. Whether this value is
        /// actually being updated is unknown.
        /// </remarks>
        /// <seealso cref="IsNightLightLevelCurrent"/>
        float? NightLightLevel { get; }

        /// <summary>
        /// The time that this frame was captured.
        /// </summary>
        DateTime Timestamp { get; }

        /// <summary>
        /// The actual bounding box of the analytics.
        /// </summary>
        /// <remarks>
        /// This is typically slightly larger than what the user
        /// draws on screen. The actual bounds is displayed at
        /// multi-site screen sizes <b>because video scales to fill
        /// the video window</b>, so it can cause problems there.
        /// </remarks>
        Rect AnalyticsBounds { get; }

        /// <summary>
        /// The logical size (as known by the VMS).
        /// </summary>
        Size LogicalSize { get; }

        /// <summary>
        /// The display size (i.e. the back-buffer as seen on the monitor).
        /// </summary>
        Size DisplaySize { get; }

        #endregion

        #region Vision

        /// <summary>
        /// The collection of detected tracked person boxes. Also
        /// includes the tracked blobs that don't fit the person
        /// predictions.
        /// </summary>
        /// <see cref="BoundingBoxInfo"/>
        IEnumerable<ClassifiedObjectBoundingBoxInfo> DetectionBoxes { get; }

        /// <summary>
        /// The collection of the unusual motion diagnosis box.
        /// </summary>
        /// <see cref="ObjectBoundingBoxInfo"/>
        IEnumerable<UmdBoundingBoxInfo> AnomalyBoxes { get; }

        /// <summary>
        /// The collection of the temperature measurement areas with confidence.
        /// </summary>
        /// <see cref="ObjectBoundingBoxInfo"/>
        IEnumerable<TemperatureBoundingBoxInfo> TemperatureBoxes { get; }

        #endregion

        #region Handguns

        /// <summary>
        /// Gets the name of the source of the stream.
        /// </summary>
        /// <value>
        /// The name of the source.
        /// </value>
        string SourceName { get; }

        /// <summary>
        /// Gets the sequence number.
        /// </summary>
        /// <value>
        /// The sequence number.
        /// </value>
        ulong SequenceNumber { get; }
        /// <summary>
        /// Gets the type of the codec that generated the stream.
        /// </summary>
        /// <value>
        /// The type of the codec.
        /// </value>
        MediaCoding CodecType { get; }
        /// <summary>
        /// Gets the type of the codec dependency (predictive or independent).
        /// </summary>
        /// <value>
        /// The type of the codec dependency.
        /// </value>
        CodingDepend CodingDependency { get; }
        /// <summary>
        /// Gets the display frame rate (what is actually being rendered to the display).
        /// </summary>
        /// <value>
        /// The display frame rate.
        /// </value>
        float DisplayFrameRate { get; }
        /// <summary>
        /// Gets the display resolution (what is actually being rendered to the display; not including scaling or cropping).
        /// </summary>
        /// <value>
        /// The display resolution.
        /// </value>
        string DisplayResolution { get; }
        /// <summary>
        /// Gets the display region of interest (what is actually being rendered to the display).
        /// </summary>
        /// <value>
        /// The display region of interest.
        /// </value>
        Rect DisplayRoi { get; }

        /// <summary>
        /// Gets the decode frame rate (what is actually be decoded).
        /// </summary>
        /// <value>
        /// The decode frame rate.
        /// </value>
        float DecodeFrameRate { get; }
        /// <summary>
        /// Gets the decode resolution (what is actually be decoded; not including scaling or cropping).
        /// </summary>
        /// <value>
        /// The decode resolution.
        /// </value>
        string DecodeResolution { get; }
        /// <summary>
        /// Gets the decode latency (the time between when the frame is received and decoded).
        /// </summary>
        /// <value>
        /// The decode latency.
        /// </value>
        float DecodeLatency { get; }

        /// <summary>
        /// Gets the device frame rate (what the device is reporting and may be sending).
        /// </summary>
        /// <value>
        /// The device frame rate.
        /// </value>
        float DeviceFrameRate { get; }
        /// <summary>
        /// Gets the device resolution (what the device is reporting and may be sending).
        /// </summary>
        /// <value>
        /// The device resolution.
        /// </value>
        string DeviceResolution { get; }
        /// <summary>
        /// Bandwidth as reported by the device, as distinct from Bandwidth, which is what is used
        /// to send the frame.
        /// </summary>
        uint DeviceBandwidth { get; }
        /// <summary>
        /// Gets the device offset (only provided by some devices).
        /// </summary>
        /// <value>
        /// The device offset.
        /// </value>
        Point DeviceOffset { get; }
        /// <summary>
        /// Gets the exposure time (that was used to capture the image).
        /// </summary>
        /// <value>
        /// The exposure time.
        /// </value>
        TimeSpan ExposureTime { get; }
        /// <summary>
        /// Gain that was used to capture the image.
        /// </summary>
        float CameraGain { get; }
        /// <summary>
        /// Gets the bandwidth being used to send the frame.
        /// </summary>
        /// <value>
        /// The bandwidth.
        /// </value>
        uint Bandwidth { get; }
        /// <summary>
        /// Gets the processor usage (in MHz) of the machine sending the stream.
        /// </summary>
        /// <value>
        /// The processor usage.
        /// </value>
        uint ProcessorUsage { get; }
        /// <summary>
        /// How far the iris is open, as a percentage.
        /// </summary>
        uint IrisOpenPercent { get; }
        /// <summary>
        /// Gets the bit depth of the encoded (compressed) stream.
        /// </summary>
        /// <value>
        /// The bit depth.
        /// </value>
        byte BitDepth { get; }
        /// <summary>
        /// Gets the nominal frame rate of the encoded stream (this is typically what a device will try to acheive 
        /// unless it is doing a level of bandwidth reduction, frame skipping, etc.).
        /// </summary>
        /// <value>
        /// The frame rate.
        /// </value>
        float FrameRate { get; }
        /// <summary>
        /// Gets the input data rate that is being delivered from the device.
        /// </summary>
        /// <value>
        /// The input data rate.
        /// </value>
        uint InputDataRate { get; }
        /// <summary>
        /// Gets the output data rate (what is being rendered to the display).
        /// </summary>
        /// <value>
        /// The output data rate.
        /// </value>
        uint OutputDataRate { get; }
        /// <summary>
        /// Gets the coding debug information.
        /// </summary>
        /// <value>
        /// The coding debug information.
        /// </value>
        string CodingDebugInfoText { get; }
        /// <summary>
        /// Gets the display debug information.
        /// </summary>
        /// <value>
        /// The display debug information.
        /// </value>
        string DisplayDebugInfoText { get; }
        /// <summary>
        /// Gets the decode debug information.
        /// </summary>
        /// <value>
        /// The decode debug information.
        /// </value>
        string DecodeDebugInfoText { get; }
        /// <summary>
        /// Gets the device debug information (what the device reports).
        /// </summary>
        /// <value>
        /// The device debug information.
        /// </value>
        string DeviceDebugInfoText { get; }
        /// <summary>
        /// Gets the acquisition debug information (some devices also report a frame based time).
        /// </summary>
        /// <value>
        /// The acquisition debug information.
        /// </value>
        string AcquisitionDebugInfoText { get; }
        /// <summary>
        /// Gets the latency debug information.
        /// </summary>
        /// <value>
        /// The latency debug information.
        /// </value>
        string LatencyDebugInfoText { get; }
        /// <summary>
        /// Gets the UMD learning progress.
        /// </summary>
        /// <value>
        /// The learning progress in percent.
        /// </value>
        uint UmdLearnProgress { get; }
        /// <summary>
        /// Gets the UMD learning progress debug information.
        /// </summary>
        /// <value>
        /// The learning progress debug information.
        /// </value>
        string UmdLearnProgressDebugInfoText { get; }
        /// <summary>
        /// Gets the motion detection regions.
        /// </summary>
        /// <value>
        /// The list of motion detection regions.
        /// </value>
        /// <remarks>
        /// The first list is the collection of regions. The second list is the array of points for the region.
        /// </remarks>
        IList<List<Point>> MotionDetectionRegions { get; }
        /// <summary>
        /// Gets the size of the SDT compatible pixel detector.
        /// </summary>
        /// <value>
        /// The size of the SDT compatible.
        /// </value>
        Size SdtCompatiblePixelDetectorResolution { get; }
        /// <summary>
        /// Gets the scene description.
        /// </summary>
        /// <value>
        /// The scene description.
        /// </value>
        SceneDescription SceneDescription { get; }
        /// <summary>
        /// Gets the centerpoint the pixel where the dead zone circle is to be drawn.
        /// </summary>
        Point? DeadZoneCenterPoint { get; }
        /// <summary>
        /// Gets the radius of the dead zone to be drawn; typically this is in normalized pixel form
        /// (i.e. from 0 to 1, where 1 is outside of the image dimensions).
        /// </summary>
        float? DeadZoneRadius { get; }
        /// <summary>
        /// Gets the yaw (nominal x-pointing angle) of the resident device.
        /// </summary>
        /// <value>
        /// The yaw (in degrees).
        /// </value>
        float? Yaw { get; }
        /// <summary>
        /// Gets the pitch (nominal y-pointing angle) of the resident device.
        /// </summary>
        /// <value>
        /// The pitch (in degrees).
        /// </value>
        float? Pitch { get; }
        /// <summary>
        /// Gets the roll (nominal z-pointing angle) of the resident device.
        /// </summary>
        /// <value>
        /// The roll (in degrees).
        /// </value>
        float? Roll { get; }
        /// <summary>
        /// Gets the diagonal field of view of the resident device.
        /// </summary>
        /// <value>
        /// The diagonal field of view (in degrees).
        /// </value>
        float? DiagonalFov { get; }
        /// <summary>
        /// Free-form text attached to the frame.
        /// </summary>
        string ArbitraryText { get; }

        #endregion
    }
}
