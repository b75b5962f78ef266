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
        // The states 034's search tasks show: recorded data, connected, disconnected and disabled as
        // named; deleted and archived take the free bits inside all, the other states bits of their own.
        HasEvents = recordedData,
        Online = connected,
        Offline = disconnected,
        Disabled = disabled,
        DELETED = 0x00400,
        ARCHIVED = 0x00800,
        NotRegistered = 0x01000,
        Unconfigured = 0x02000,
        ConfigPending = 0x04000,
        NotManaged = 0x08000,
        Unloaded = 0x10000,
        Unknown = 0x20000
    };
}
