/*
 * Extends the common entity info with pan/tilt/zoom data. This includes the controlling lock
 * session, camera and serial port, effective and hardware capabilities, and index ranges for
 * presets, patterns and auxiliaries. It also exposes lock state, tour constraints and the default
 * tour with its timeout.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface IEntityInfoPtz : IEntityInfo
    {
        LoginSessionGid ControllingLockGid { get; }

        DeviceGid ControllingCameraId { get; }

        DeviceGid SerialPortId { get; }

        PtzCaps Capabilities { get; }

        PtzCaps HardwareCapabilities { get; }

        /// <summary>
        /// Min/max pairs give the allowed index ranges for presets, patterns and auxiliaries,
        /// matching the byte index parameters of the device commands.
        /// </summary>
        int PresetMin { get; }

        int PresetMax { get; }

        int PatternMin { get; }

        int PatternMax { get; }

        int AuxMin { get; }

        int AuxMax { get; }

        int DefaultTourLogicalId { get; }

        Boolean IsLocked { get; }

        PtzPresetTourContraints TourConstraints { get; }

        DateTime DefaultTourTimeout { get; }

        /// <summary>
        /// SortedDictionary keyed by index, so enumeration yields presets, patterns and tours in
        /// ascending index order.
        /// </summary>
        SortedDictionary<int, PtzNamedPreset> Presets { get; }

        SortedDictionary<int, PtzNamedPattern> Patterns { get; }

        SortedDictionary<int, PtzPresetTour> Tours { get; }
    }
}
