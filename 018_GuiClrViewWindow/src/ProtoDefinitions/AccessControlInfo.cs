/*
 * Protobuf contract pairing an access control type at field 1 with connection settings at field
 * 1000; only ConnectionInfo raises change notifications, while Type is a plain auto-property.
 */
namespace GuiClr.ViewWindow.ProtoDefinitions
{
    [ProtoBuf.ProtoContract]
    public class AccessControlInfo : ProxyBase
    {
        [ProtoBuf.ProtoMember(1)]
        public AccessControlType Type { get; set; }

        [ProtoBuf.ProtoMember(1000)]
        public AccessControlConnectionInfoProxy ConnectionInfo
        {
            get { return m_connectionInfo; }
            set { SetValue_(ref m_connectionInfo, value, () => ConnectionInfo); }
        }

        private AccessControlConnectionInfoProxy   m_connectionInfo;
    }
}
