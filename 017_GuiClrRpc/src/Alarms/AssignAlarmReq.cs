/*
 * Protobuf request that assigns an alarm to a user. Both identifiers are parsed from their
 * GidAsString form as UUIDs and sent as byte arrays in fields 1 and 2.
 */
using System.Net.Http;
using ProtoBuf;
using GuiClr.App;
using GuiClr.Rpc.ProtoBufHelpers;
using Pb.CmnSys;
using Pb.CmnSys.Alarms;
using EagleClr;

namespace GuiClr.Rpc.Alarms
{
    [ProtoContract]
    public class AssignAlarmReq
        : AlarmsSvcReq
    {
        public AssignAlarmReq(AlarmGid alarmGid,
                              UserGid userGid)
        {
            AlarmId = Uuid.FromUuidString(alarmGid.GidAsString).ToByteArray();
            UserId = Uuid.FromUuidString(userGid.GidAsString).ToByteArray();
        }

        public override string MethodName => "AssignAlarm";

        [ProtoMember(1)]
        public byte[] AlarmId { get; set; }

        [ProtoMember(2)]
        public byte[] UserId { get; set; }
    }
}
