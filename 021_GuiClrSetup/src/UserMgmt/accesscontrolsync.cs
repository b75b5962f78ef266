/*
 * Protobuf message that carries the on/off flag for access-control sync.
 */
using ProtoBuf;

namespace GuiClr.Setup.UserMgmt
{
    [ProtoContract]
    public class AccessControlSync
    {
        [ProtoMember(1)]
        public bool IsEnabled { get; set; }
    }
}
