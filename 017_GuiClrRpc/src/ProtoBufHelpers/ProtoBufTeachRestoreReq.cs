/*
 * Builds the DeviceMgmt TeachRestore request, whose only payload is the target device GID in field
 * 1.
 */
using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufTeachRestoreReq : DeviceMgmtSvcReq
    {
        public ProtoBufTeachRestoreReq(DeviceGid deviceGid)
        {
            DeviceGid = deviceGid;
        }

        public override string MethodName => "TeachRestore";

        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }
    }
}
