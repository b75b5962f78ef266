using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    /// <summary>
    /// Asks DeviceMgmt to lock or unlock the PTZ control of one device for this session.
    /// </summary>
    [ProtoContract]
    public class ProtoBufPtzLockReq : DeviceMgmtSvcReq
    {
        public ProtoBufPtzLockReq(DeviceGid deviceGid, bool bLock)
        {
            DeviceGid = deviceGid;
            Lock = bLock;
        }

        public override string MethodName => "PtzLock";

        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }

        [ProtoMember(2)]
        public bool Lock { get; set; }
    }
}
