using System;
using GuiClr.Controls;
using ProtoBuf;

namespace GuiClr.Setup.ExternalNotification
{
    /// <summary>
    /// A site's alarm notification settings as the directory stores them (the NotificationCfg
    /// message: target type 1, enabled 3, heartbeat 4, period 5, image 6, clip 7), with the
    /// e-mail settings (2) or the monitoring station settings (8) as the subtype.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(2, typeof(GenericXmlEmailCfg))]
    [ProtoInclude(8, typeof(SiaOverIpCfg))]
    public class NotificationCfg : ProxyBase, IDisposable
    {
        private ExternalNotificationType m_type;
        private bool m_isEnabled;
        private bool m_isHeartbeatEnabled;
        private long m_maxPeriod = long.MaxValue;
        private bool m_attachImage;
        private bool m_attachClip;

        [ProtoMember(1)]
        public ExternalNotificationType Type
        {
            get => m_type;
            set => SetValue_(ref m_type, value, () => Type);
        }

        [ProtoMember(3)]
        public bool IsEnabled
        {
            get => m_isEnabled;
            set => SetValue_(ref m_isEnabled, value, () => IsEnabled);
        }

        [ProtoMember(4)]
        public bool IsHeartbeatEnabled
        {
            get => m_isHeartbeatEnabled;
            set => SetValue_(ref m_isHeartbeatEnabled, value, () => IsHeartbeatEnabled);
        }

        /// <summary>
        /// The heartbeat period in nanoseconds; Int64.MaxValue is no heartbeat.
        /// </summary>
        [ProtoMember(5, DataFormat = DataFormat.ZigZag)]
        public long MaxPeriod
        {
            get => m_maxPeriod;
            set => SetValue_(ref m_maxPeriod, value, () => MaxPeriod);
        }

        [ProtoMember(6)]
        public bool AttachImage
        {
            get => m_attachImage;
            set => SetValue_(ref m_attachImage, value, () => AttachImage);
        }

        [ProtoMember(7)]
        public bool AttachClip
        {
            get => m_attachClip;
            set => SetValue_(ref m_attachClip, value, () => AttachClip);
        }

        /// <summary>
        /// The type's own checks; a subtype shows the user what fails and says so.
        /// </summary>
        public virtual bool Validate()
        {
            return true;
        }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>
    /// Notification by a generic XML e-mail: the stored e-mail settings, of which the setup page
    /// handles the SMTP password apart (it is kept privately).
    /// </summary>
    [ProtoContract]
    public class GenericXmlEmailCfg : NotificationCfg
    {
        public GenericXmlEmailCfg()
        {
            Type = ExternalNotificationType.GenericXmlEmail;
            Smtp = new SmtpSettings();
        }

        [ProtoMember(2)]
        public SmtpSettings Smtp { get; set; }
    }

    /// <summary>
    /// The SMTP settings of an e-mail notification (the SmtpSettings message, password 4); the
    /// message's other fields are kept as they came.
    /// </summary>
    [ProtoContract]
    public class SmtpSettings : Extensible
    {
        [ProtoMember(4)]
        public string AuthPassword { get; set; }
    }
}
