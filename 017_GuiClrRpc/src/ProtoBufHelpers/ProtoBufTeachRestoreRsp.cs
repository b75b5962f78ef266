/*
 * Protobuf reply to TeachRestore, holding a single Error field and no other data.
 */
using ProtoBuf;
using EagleClr;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufTeachRestoreRsp : IProtoBufRpcResponse
    {
        public ProtoBufTeachRestoreRsp() { }

        [ProtoMember(1)]
        public Error Error
        {
            get;
            set;
        }
    }
}
