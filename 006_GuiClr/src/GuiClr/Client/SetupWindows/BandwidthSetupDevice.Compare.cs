using System;

namespace GuiClr.Client.SetupWindows;

internal partial class BandwidthSetupDevice
{
    /// <summary>
    /// Devices are listed by name (RetentionSorter orders them by retention instead).
    /// </summary>
    public int CompareTo(BandwidthSetupDevice other)
    {
        return string.Compare(m_pDeviceName, other.m_pDeviceName, StringComparison.CurrentCulture);
    }
}
