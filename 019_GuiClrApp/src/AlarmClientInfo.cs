/*
 * Protobuf contract for one client linked to an alarm, with a delay time.
 */
using ProtoBuf;

namespace GuiClr.App
{
    [ProtoContract]
    internal class AlarmClientInfo
    {
        [ProtoMember(1)]
        public Gid Gid { get; set; }

        [ProtoMember(2)]
        public long DelayTime { get; set; }
    }
}
