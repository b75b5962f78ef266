/*
 * Protobuf reply to UnusualActivityLearningReset, holding a single Error field and no other data.
 */
using ProtoBuf;
using EagleClr;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufUnusualActivityLearningResetRsp : IProtoBufRpcResponse
    {
        public ProtoBufUnusualActivityLearningResetRsp() { }

        [ProtoMember(1)]
        public Error Error
        {
            get;
            set;
        }
    }
}
