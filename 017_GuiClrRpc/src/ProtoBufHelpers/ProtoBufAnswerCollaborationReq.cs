using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    /// <summary>
    /// Answers a request to join a shared view session.
    /// </summary>
    [ProtoContract]
    public class ProtoBufAnswerCollaborationReq : SharedViewSvcReq
    {
        public override string MethodName => "AnswerCollaboration";

        [ProtoMember(1)]
        public bool Accepted { get; set; }

        [ProtoMember(2)]
        public SharedViewSessionGid SharedViewSessionGid { get; set; }

        [ProtoMember(3)]
        public LoginSessionGid RespondToLoginSession { get; set; }

        [ProtoMember(4)]
        public string RespondingUserName { get; set; }

        [ProtoMember(5)]
        public string RespondingMachineName { get; set; }
    }
}
