using System;

namespace GuiClr.App
{
    /// <summary>
    /// Device command capabilities for controllable devices (eg. one which implements IDeviceCaps, ICameraCaps interfaces.)
    /// </summary>
    [Flags]
    public enum DeviceCommandCaps
    {
        /// <summary>
        /// Each command is its own bit; all 28 fit within an int, up to 1 &lt;&lt; 27.
        /// </summary>
        PtzAbsolute = 1 << 0,
        PtzContinuous = 1 << 1,
        PtzRelative = 1 << 2,
        PtzStop = 1 << 3,
        PtzStopAll = 1 << 4,
        FocusAbsolute = 1 << 5,
        FocusContinuous = 1 << 6,
        FocusRelative = 1 << 7,
        FocusOneShot = 1 << 8, // doesn't set auto mode, it's just for convenience
        FocusStop = 1 << 9,
        IrisAbsolute = 1 << 10,
        IrisContinuous = 1 << 11,
        IrisRelative = 1 << 12,
        IrisStop = 1 << 13,
        Reboot = 1 << 14,
        TriggerDigitalOutput = 1 << 15,
        PtzPreset = 1 << 16,
        PtzHomeGoTo = 1 << 17,
        PtzPattern = 1 << 18,
        PtzTour = 1 << 19,
        PtzAux = 1 << 20,
        ShowMenu = 1 << 21,
        RenewIp = 1 << 22,
        RunDiagnostics = 1 << 23,
        FlashLeds = 1 << 24,
        Defogging = 1 << 25,
        UntriggerDigitalOutput = 1 << 26,
        NightMode = 1 << 27,
        // Direct PTZ commands (029's night mode): a cap of their own.
        ExtendedCommandDirectPtz = 1 << 28
    }
}
