/*
 * Builds the FocusAttention deactivation request, which has the same shape as activation: a
 * session identifier in field 1, sent under FocusAttentionDeactivation.
 */
using ProtoBuf;

namespace GuiClr.Rpc.FocusAttention
{
    [ProtoContract]
    public class DeactivationReq : FocusAttentionSvcReq
    {
        public DeactivationReq(byte[] sessionId) : base()
        {
            this.SessionId = sessionId;
        }

        public override string MethodName => "FocusAttentionDeactivation";

        [ProtoMember(1)]
        public byte[] SessionId { get; set; }
    }
}
