/*
 * Carries an SMTP authentication password as a protobuf contract; SkipConstructor makes
 * deserialization bypass the constructor, so field 1 is filled through the AuthPassword setter
 * instead.
 */
using ProtoBuf;

namespace GuiClr.Setup.ExternalNotification
{
    [ProtoContract(SkipConstructor = true)]
    public class SmtpSettingsPrivate
    {
        private string m_authPassword;

        public SmtpSettingsPrivate(string authPassword)
        {
            this.m_authPassword = authPassword;
        }

        [ProtoMember(1)]
        public string AuthPassword
        {
            get { return this.m_authPassword; }
            set { this.m_authPassword = value; }
        }
    }
}
