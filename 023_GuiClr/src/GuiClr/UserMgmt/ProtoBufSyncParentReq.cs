using ProtoBuf;

using GuiClr.Rpc;

namespace GuiClr.UserMgmt
{
    /// <summary>
    /// The Users service's SyncParent request: a child site takes the users and groups of its
    /// parent again. It has no fields.
    /// </summary>
    [ProtoContract]
    public class ProtoBufSyncParentReq : IProtoBufRpcRequest
    {
        public string ServiceName => "Users";

        public string MethodName => "SyncParent";
    }
}
