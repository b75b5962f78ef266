/*
 * Builds the DeviceMgmt UnusualMotionLearningReset request, which carries only the target device
 * GID as protobuf field 1.
 */
using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufUnusualMotionLearningResetReq : DeviceMgmtSvcReq
    {
        public ProtoBufUnusualMotionLearningResetReq(DeviceGid deviceGid)
        {
            DeviceGid = deviceGid;
        }

        public override string MethodName => "UnusualMotionLearningReset";

        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }
    }
}
