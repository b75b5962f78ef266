/*
 * Builds the FocusAttention activation request, which carries an opaque session identifier as
 * protobuf field 1 under the method name FocusAttentionActivation.
 */
using ProtoBuf;


namespace GuiClr.Rpc.FocusAttention
{
    [ProtoContract]
    public class ActivationReq : FocusAttentionSvcReq
    {
        public ActivationReq(byte[] sessionId) : base()
        {
            this.SessionId = sessionId;
        }

        public override string MethodName => "FocusAttentionActivation";

        [ProtoMember(1)]
        public byte[] SessionId { get; set; }
    }
}
