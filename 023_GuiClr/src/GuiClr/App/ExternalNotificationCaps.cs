using System;

namespace GuiClr.App
{
    /// <summary>
    /// Each notification feature is its own bit.
    /// </summary>
    [Flags]
    public enum ExternalNotificationCaps
    {
        genericXmlEmail = 1 << 0,
        sendCentralStationTestMessage = 1 << 1,
        heartbeatMessage = 1 << 2,
        attachImage = 1 << 3,
        attachClip = 1 << 4,
        siaOverIp = 1 << 5,
        siaOverTcp = 1 << 6
    }
}
