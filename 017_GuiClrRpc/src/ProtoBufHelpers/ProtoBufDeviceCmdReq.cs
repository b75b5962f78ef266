using System.Collections.Generic;
using ProtoBuf;

using GuiClr.App;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    /// <summary>
    /// Asks DeviceMgmt to run commands on one device (move, focus, iris, presets, tours, outputs).
    /// </summary>
    [ProtoContract]
    public class ProtoBufDeviceCmdReq : DeviceMgmtSvcReq
    {
        public ProtoBufDeviceCmdReq(DeviceGid deviceGid, Pb.CmnSys.DeviceCmds.DeviceCmd deviceCmd, bool bResponseRequired)
        {
            DeviceGid = deviceGid;
            DeviceCmds.Add(deviceCmd);
            ResponseRequired = bResponseRequired;
        }

        public override string MethodName => "DeviceCmd";

        [ProtoMember(1)]
        public DeviceGid DeviceGid { get; set; }

        [ProtoMember(2)]
        public List<Pb.CmnSys.DeviceCmds.DeviceCmd> DeviceCmds { get; } = new List<Pb.CmnSys.DeviceCmds.DeviceCmd>();

        [ProtoMember(3)]
        public bool ResponseRequired { get; set; }
    }
}
