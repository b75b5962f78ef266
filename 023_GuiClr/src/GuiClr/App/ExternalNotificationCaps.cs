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
        siaOverTcp = 1 << 6,
        // The external notification page's (021) names: no cap, generic XML e-mail, and SIA XML
        // by e-mail (no counterpart here: a bit of its own).
        None = 0,
        GenericXmlEmail = genericXmlEmail,
        XmlSiaEmail = 1 << 7
    }
}
