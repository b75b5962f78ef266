using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    /// <summary>
    /// Asks DeviceMgmt to take over a PTZ lock that another session holds.
    /// </summary>
    [ProtoContract]
    public class ProtoBufPtzOverrideReq : DeviceMgmtSvcReq
    {
        public ProtoBufPtzOverrideReq(DeviceGid deviceGid)
        {
            DeviceGid = deviceGid;
        }

        public override string MethodName => "PtzOverride";

        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }
    }
}
