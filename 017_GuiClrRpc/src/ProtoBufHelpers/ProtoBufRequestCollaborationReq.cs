using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    /// <summary>
    /// Asks another operator's login session to join a shared view session.
    /// </summary>
    [ProtoContract]
    public class ProtoBufRequestCollaborationReq : SharedViewSvcReq
    {
        public override string MethodName => "RequestCollaboration";

        [ProtoMember(1)]
        public LoginSessionGid SendToLoginSession { get; set; }

        [ProtoMember(2)]
        public string UserMessage { get; set; }

        [ProtoMember(3)]
        public SharedViewSessionGid SharedViewSessionGid { get; set; }

        [ProtoMember(4)]
        public string SavedViewName { get; set; }

        [ProtoMember(5)]
        public string RequestingUserName { get; set; }

        [ProtoMember(6)]
        public string RequestingMachineName { get; set; }
    }
}
