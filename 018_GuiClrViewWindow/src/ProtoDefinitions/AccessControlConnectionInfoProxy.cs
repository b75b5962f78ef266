/*
 * Bindable protobuf contract for connection settings to an access control server. Every setter
 * goes through SetValue_ with a property expression, so a change raises notification under that
 * property's name. Field numbers start at 2, and none of the members uses field 1.
 */
using System;
using System.Linq.Expressions;

namespace GuiClr.ViewWindow.ProtoDefinitions
{
    [ProtoBuf.ProtoContract]
    public class AccessControlConnectionInfoProxy : ProxyBase
    {
        public AccessControlConnectionInfoProxy()
        {
            // Set in the constructor, so a new instance, or a message read without field 5, starts
            // with port 443.
            Port = k_defaultPort;
        }

        [ProtoBuf.ProtoMember(2)]
        public string ServerAddress
        {
            get { return m_serverAddress; }
            set { SetValue_(ref m_serverAddress, value, () => ServerAddress); }
        }

        [ProtoBuf.ProtoMember(3)]
        public string Username
        {
            get { return m_username; }
            set { SetValue_(ref m_username, value, () => Username); }
        }

        [ProtoBuf.ProtoMember(4)]
        public string Password
        {
            get { return m_password; }
            set { SetValue_(ref m_password, value, () => Password); }
        }

        [ProtoBuf.ProtoMember(5)]
        public UInt32 Port
        {
            get { return m_port; }
            set { SetValue_(ref m_port, value, () => Port); }
        }

        [ProtoBuf.ProtoMember(6)]
        public string Fingerprint
        {
            get { return m_fingerprint; }
            set { SetValue_(ref m_fingerprint, value, () => Fingerprint); }
        }

        private string m_serverAddress;
        private string m_username;
        private string m_password;
        private UInt32 m_port;
        private string m_fingerprint;

        private const UInt32 k_defaultPort = 443;
    }
}
