/*
 * Builds the DeviceMgmt TeachApply request, whose only payload is the target device GID in field
 * 1.
 */
using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufTeachApplyReq : DeviceMgmtSvcReq
    {
        public ProtoBufTeachApplyReq(DeviceGid deviceGid)
        {
            DeviceGid = deviceGid;
        }

        public override string MethodName => "TeachApply";

        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }
    }
}
