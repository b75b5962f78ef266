/*
 * Protobuf-net contract that carries one SmtpSettingsPrivate as field 1. Because of
 * SkipConstructor, deserialization creates the object without calling the constructor and fills
 * the value through the property setter.
 */
using ProtoBuf;

namespace GuiClr.Setup.ExternalNotification
{
    [ProtoContract(SkipConstructor = true)]
    public class NotificationCfgPrivate
    {
        SmtpSettingsPrivate m_smtpSettingsPrivate;

        public NotificationCfgPrivate(SmtpSettingsPrivate smtpSettingsPrivate)
        {
            m_smtpSettingsPrivate = smtpSettingsPrivate;
        }

        /// <summary>
        /// SMTP settings with password
        /// </summary>
        [ProtoMember(1)]
        public SmtpSettingsPrivate SmtpSettingsPrivate
        {
            get => m_smtpSettingsPrivate;
            set => m_smtpSettingsPrivate = value;
        }
    }
}
