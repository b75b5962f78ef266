/*
 * Builds the DeviceMgmt SelfLearningReset request, which carries only the GID of the target device
 * in field 1.
 */
using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    [ProtoContract]
    public class ProtoBufSelfLearningResetReq : DeviceMgmtSvcReq
    {
        public ProtoBufSelfLearningResetReq(DeviceGid deviceGid)
        {
            DeviceGid = deviceGid;
        }

        public override string MethodName => "SelfLearningReset";

        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }
    }
}
