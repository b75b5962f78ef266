using System;

namespace GuiClr.App {
    /// <summary>
    /// Flags combine; for example Colour | ZoomControl gives 0x21.
    /// </summary>
    [Flags]
    public enum CameraCaps {
        /// <summary>
        /// Zero means no capability is known, so test other bits with HasFlag or a mask and never
        /// by equality.
        /// </summary>
        Unknown = 0,
        Colour = 0x1,
        DayNightMode = 0x2,
        IrisControl = 0x4,
        FocusControl = 0x8,
        FocusDiscrete = 0x10,
        ZoomControl = 0x20,
        ManualFocus = 0x40,
        RestrictZoomToCenter = 0x80,
        HideVideoAnalyticsActivity = 0x100,
        // The names 029's image panel and analytics overlay use; a camera with no live stream has a cap of its own.
        ZoomToCenterOnly = RestrictZoomToCenter,
        NO_LIVE_STREAM = 0x200
    }
}
