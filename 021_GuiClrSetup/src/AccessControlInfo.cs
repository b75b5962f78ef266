/*
 * Defines the protobuf-serialized settings for the access control page: AccessControlInfo holds
 * the access control type plus a nested connection record with server address, credentials, port
 * and fingerprint. Every property setter passes its backing field by reference, the new value and
 * a lambda naming the property to SetValue_ from ProxyBase.
 */
using ProtoBuf;


namespace GuiClr.Setup
{
    [ProtoContract]
    public class AccessControlInfo : ProxyBase
    {

        /// <summary>
        /// Tag 1 carries Type here, the same tag AccessControlBaseInfo uses for its Type.
        /// </summary>
        [ProtoMember(1)] public AccessControlType Type { get; set; }

        [ProtoMember(1000)]
        public AccessControlConnectionInfoProxy ConnectionInfo
        {
            get { return m_connectionInfo; }
            set { SetValue_(ref m_connectionInfo, value, () => ConnectionInfo); }
        }
        AccessControlConnectionInfoProxy m_connectionInfo;
    }

    [ProtoContract]
    public class AccessControlConnectionInfoProxy : ProxyBase
    {
        
        [ProtoMember(2)] public string ServerAddress { get { return m_serverAddress; }
            set { SetValue_(ref m_serverAddress, value, () => ServerAddress); } }
        string m_serverAddress;

        [ProtoMember(3)] public string Username
        {
            get { return m_username; }
            set { SetValue_(ref m_username, value, () => Username); }
        }
        string m_username;

        [ProtoMember(4)] public string Password { get { return m_password; }
            set { SetValue_(ref m_password, value, () => Password); } }
        string m_password;

        [ProtoMember(5)]
        public uint Port
        {
            get { return m_port; }
            set { SetValue_(ref m_port, value, () => Port); }
        }

        uint m_port;

        [ProtoMember(6)]
        public string Fingerprint
        {
            get { return m_fingerprint; }
            set { SetValue_(ref m_fingerprint, value, () => Fingerprint); }
        }

        string m_fingerprint;

        /// <summary>
        /// Assigning through the Port setter rather than the field gives each new instance port 443
        /// instead of zero.
        /// </summary>
        public AccessControlConnectionInfoProxy()
        {
            Port = k_defaultPort;
        }

        const uint k_defaultPort = 443;

    }
}
