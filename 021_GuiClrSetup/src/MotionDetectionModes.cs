using System;

namespace GuiClr.Setup
{
    /// <summary>
    /// The motion detection a camera supports (flags, AnalyticMotionDetection.SupportedMotionModes)
    /// and the one the page edits (SelectedMotionMode). None is the start, before the device's
    /// settings are read.
    /// </summary>
    [Flags]
    public enum MotionDetectionModes
    {
        None = 0,
        Pixel = 1,
        ClassifiedObject = 2,
        Motion = 4,
    }
}
