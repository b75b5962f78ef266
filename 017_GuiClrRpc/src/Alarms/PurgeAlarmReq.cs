/*
 * Protobuf request to purge one alarm, carrying only the alarm identifier converted from its UUID
 * string into bytes as field 1.
 */
using ProtoBuf;
using GuiClr.App;
using EagleClr;

namespace GuiClr.Rpc.Alarms
{
    [ProtoContract]
    public class PurgeAlarmReq
        : AlarmsSvcReq
    {
        public PurgeAlarmReq(AlarmGid alarmGid)
        {
            AlarmId = Uuid.FromUuidString(alarmGid.GidAsString).ToByteArray();
        }

        public override string MethodName => "PurgeAlarm";

        [ProtoMember(1)]
        public byte[] AlarmId { get; set; }
    }
}
