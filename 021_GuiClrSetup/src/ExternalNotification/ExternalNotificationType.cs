using GuiClr.App;

namespace GuiClr.Setup.ExternalNotification
{
    /// <summary>
    /// Where a site's alarm notifications go (NotificationCfg.Type, the stored target_type): none,
    /// a generic XML e-mail, or a monitoring station over IP.
    /// </summary>
    public enum ExternalNotificationType
    {
        None = 0,
        GenericXmlEmail = 1,
        SiaOverIp = 2,
    }

    /// <summary>
    /// The server capability a notification type needs.
    /// </summary>
    public static class ExternalNotificationTypeConverter
    {
        public static ExternalNotificationCaps Convert(ExternalNotificationType type)
        {
            switch (type)
            {
                case ExternalNotificationType.GenericXmlEmail:
                    return ExternalNotificationCaps.genericXmlEmail;
                case ExternalNotificationType.SiaOverIp:
                    return ExternalNotificationCaps.siaOverIp;
                default:
                    return 0;
            }
        }
    }
}
