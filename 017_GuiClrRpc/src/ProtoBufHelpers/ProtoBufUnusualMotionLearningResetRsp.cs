/*
 * Protobuf reply to UnusualMotionLearningReset, holding a single Error field and no other data.
 */
using ProtoBuf;
using EagleClr;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufUnusualMotionLearningResetRsp : IProtoBufRpcResponse
    {
        public ProtoBufUnusualMotionLearningResetRsp() { }

        [ProtoMember(1)]
        public Error Error
        {
            get;
            set;
        }
    }
}
