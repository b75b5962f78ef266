/*
 * Builds the DeviceMgmt UnusualActivityLearningReset request, which carries only the target device
 * GID as protobuf field 1.
 */
using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufUnusualActivityLearningResetReq : DeviceMgmtSvcReq
    {
        public ProtoBufUnusualActivityLearningResetReq(DeviceGid deviceGid)
        {
            DeviceGid = deviceGid;
        }

        public override string MethodName => "UnusualActivityLearningReset";

        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }
    }
}
