/*
 * Protobuf contract holding an access control type at field 1 and a connection info id as bytes at
 * field 2; it derives from Extensible, so unrecognised fields are kept.
 */
using ProtoBuf;

namespace GuiClr.ViewWindow.ProtoDefinitions
{
    [ProtoContract]
    public class AccessControlBaseInfo : Extensible
    {
        [ProtoMember(1)]
        public AccessControlType Type { get; set; }

        [ProtoMember(2)]
        public byte[] ConnectionInfoId { get; set; }
    }
}
