/*
 * Protobuf reply to TeachApply, holding just the Error field and no other data.
 */
using ProtoBuf;
using EagleClr;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufTeachApplyRsp : IProtoBufRpcResponse
    {
        public ProtoBufTeachApplyRsp() { }

        [ProtoMember(1)]
        public Error Error
        {
            get;
            set;
        }
    }
}
