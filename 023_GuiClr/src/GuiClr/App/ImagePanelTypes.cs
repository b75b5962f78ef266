using System;
using EagleClr;

namespace GuiClr.App
{
  public delegate void IdentitiesHandlerRspFn( Error error, System.Collections.Generic.IEnumerable<AccessControlIdentity> identities );

  /// <summary>
  /// Unknown is -1 so that every real encoding keeps a value of zero or more.
  /// </summary>
  public enum ImageEncodingType
  {
    Unknown = -1,
    Jpeg2k = 0,
    Jpeg = 1,
    Mpeg4 = 2,
    H264 = 3,
    H265 = 4
  }

  /// <summary>
  /// Each flag takes its own bit so overlays combine with bitwise OR; for example CameraName |
  /// Timestamp is 1 + 4 = 5.
  /// </summary>
  [Flags]
  public enum ImageOverlayTypes
  {
    None = 0,
    CameraName = ( 1 << 0 ),
    CameraLocation = ( 1 << 1 ),
    Timestamp = ( 1 << 2 ),
    RecordIndicator = ( 1 << 3 ),
    MotionActivity = ( 1 << 4 ),
    LicensePlate = ( 1 << 5 ),
    SessionDebugOverlay = ( 1 << 6 ),
    Audio = ( 1 << 7 ),
    DigitalOutput = ( 1 << 8 ),
    LiveTimestamp = ( 1 << 9 ),
    AnalyticsActivity = ( 1 << 10 ),
    Defogging = ( 1 << 11 ),
    TradeShow = ( 1 << 12 ),
    GrantDoorAccess = ( 1 << 13 ),
    NightMode = ( 1 << 14 ),
    BlurDetectionBoxes = ( 1 << 15 ),
    ArbitraryText = ( 1 << 16 ),

        /// <summary>
        /// The names the export overlays, preview, settings and alert panels (018) use; Hot is the
        /// animation of a panel that needs attention, the retention info the recording's retention.
        /// </summary>
        Name = CameraName,
        Location = CameraLocation,
        Time = Timestamp,
        IMAGE_OVERLAY_TIMESTAMP = Timestamp,
        NewDateTime = LiveTimestamp,
        Debug = SessionDebugOverlay,
        Analytics = AnalyticsActivity,
        BlurringObjects = BlurDetectionBoxes,
        Hot = ( 1 << 17 ),
        IMAGE_OVERLAY_NATIVE_RETENTION_INFO = ( 1 << 18 ),
        /// <summary>
        /// The names 029's image panel and overlays use: the live clock, the analytics and blurring
        /// overlays and the debug distance; the others are overlays of their own.
        /// </summary>
        Clock = LiveTimestamp,
        ANALYTICS_OVERLAY = AnalyticsActivity,
        BoundingBoxBlurring = BlurDetectionBoxes,
        DebugOverlay = SessionDebugOverlay,
        AnalyticObjectDebugInfo = ( 1 << 25 ),
        BackgroundModel = ( 1 << 26 ),
        LightLevel = ( 1 << 27 ),
        MotionDetectionRegion = ( 1 << 28 ),
        POI_VECTORS = ( 1 << 29 ),
        RasData = ( 1 << 30 ),
        /// <summary>
        /// The names 034's search panels use: motion activity, and overlays of their own for the
        /// searched event region, the appearance ROIs, forensic search boxes and highlighted-only
        /// detections.
        /// </summary>
        MotionActivityOverlay = MotionActivity,
        EventRegion = ( 1 << 20 ),
        Rois = ( 1 << 21 ),
        ForensicSearch = ( 1 << 22 ),
        HighlightedDetectionsOnlyOverlay = ( 1 << 23 ),
        /// <summary>The site health's (015) frame rate overlay (actual over requested rate), a bit of its own.</summary>
        ImageFrameRate = ( 1 << 19 ),
        // The setup pages' (021) debug overlays: the Rialto analytics' object debug information,
        // and the session's debugging overlay.
        RialtoAnalyticOverlay = AnalyticObjectDebugInfo,
        Debugging = SessionDebugOverlay,
        // The older export task's (018 ExportTask) overlay names.
        SessionId = SessionDebugOverlay,
        IsPrivacyEnabled = BlurDetectionBoxes,
        SessionActivityVisualization = AnalyticsActivity,
        // The analytics event pages' (021) debug overlays, each of its own: the atomic event
        // receipts (bit 24), the beams of the legacy page (bit 31), and the sensitivity progress
        // (confidence) values, which take the pair of those two bits as no third bit is free.
        EventReceiptOverlay = ( 1 << 24 ),
        Beams = ( 1 << 31 ),
        ProgressValues = EventReceiptOverlay | Beams,
        Confidence = ProgressValues
    }

  /// <summary>
  /// Overlays arrive as a raw UInt32 carrying ImageOverlayTypes bits.
  /// </summary>
  public delegate void ImagePanelOverlaysHandler( UInt32 overlays );
  public delegate void InputActionHandler( InputActionType primary, InputActionType secondary );
  public delegate void ImportProxyPathHandler( global::System.String importProxyPath );
  /// <summary>
  /// Internal and unsafe because it hands over a raw native pointer.
  /// </summary>
  internal unsafe delegate void InfoReadyHandler( global::LoginHandleSlot* properties );
}
