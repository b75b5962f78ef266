using System;
using EagleClr;
using GuiClr.App;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// Bit flags; each named state uses its own bit so states can be combined. all covers the low
    /// twelve bits.
    /// </summary>
    [Flags]
    public enum DeviceStates
    {
        None = 0x00000,
        recordedData = 0x00001,
        connected = 0x00002,
        standby = 0x00004,
        disconnected = 0x00008,
        disabled = 0x00010,
        ptzLinked = 0x00020,
        appearanceSearch = 0x00040,
        connectedPresenceDetector = 0x00080,
        facetSearch = 0x000100,
        error = 0x00200,
        all = 0x00FFF,
    };
}
