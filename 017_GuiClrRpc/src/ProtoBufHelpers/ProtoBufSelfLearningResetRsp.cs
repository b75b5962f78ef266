/*
 * Protobuf reply to SelfLearningReset, carrying a single Error and nothing else.
 */
using ProtoBuf;
using EagleClr;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufSelfLearningResetRsp : IProtoBufRpcResponse
    {
        public ProtoBufSelfLearningResetRsp() { }

        [ProtoMember(1)]
        public Error Error
        {
            get;
            set;
        }
    }
}
