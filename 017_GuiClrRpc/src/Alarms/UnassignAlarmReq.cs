/*
 * Protobuf request that removes an alarm's assignment, sending only the alarm identifier as UUID
 * bytes in field 1 under method UnassignAlarm.
 */
using ProtoBuf;
using GuiClr.App;
using EagleClr;

namespace GuiClr.Rpc.Alarms
{
    [ProtoContract]
    public class UnassignAlarmReq
        : AlarmsSvcReq
    {
        public UnassignAlarmReq(AlarmGid alarmGid)
        {
            AlarmId = Uuid.FromUuidString(alarmGid.GidAsString).ToByteArray();
        }

        public override string MethodName => "UnassignAlarm";

        [ProtoMember(1)]
        public byte[] AlarmId { get; set; }
    }
}
