/*
 * Builds the protobuf request for acknowledging one alarm. The constructor turns the application's
 * alarm identifier into UUID bytes, maps the application's permission enum onto the wire enum and
 * stores the note. The three ProtoMember properties then become fields 1 to 3 of the message. The
 * service and method names come from AlarmsSvcReq and the MethodName override.
 */
using System.Net.Http;
using EagleClr;
using ProtoBuf;
using GuiClr.App;
using Pb.CmnSys;
using Pb.CmnSys.Alarms;

namespace GuiClr.Rpc.Alarms
{
    [ProtoContract]
    public class AcknowledgeAlarmReq
        : AlarmsSvcReq
    {
        public AcknowledgeAlarmReq(AlarmGid alarmGid,
                                   string note,
                                   GuiClr.App.AlarmAcknowledgePermission ackPermission)
        {
            // The alarm's GidAsString is parsed as a UUID string and sent in its byte form.
            AlarmId = Uuid.FromUuidString(alarmGid.GidAsString).ToByteArray();
            AlarmAckPermission = ConvertEnum_(ackPermission);
            Notes = note;
        }

        public override string MethodName => "AcknowledgeAlarm";

        [ProtoMember(1)]
        public byte[] AlarmId { get; set; }

        [ProtoMember(2)]
        public Pb.CmnSys.Alarms.AlarmAcknowledgePermission AlarmAckPermission { get; set; }

        [ProtoMember(3)]
        public string Notes { get; set; }

        private Pb.CmnSys.Alarms.AlarmAcknowledgePermission ConvertEnum_(GuiClr.App.AlarmAcknowledgePermission alarmAcknowledgePermission)
        {
            // Any value other than Normal, Grant or Deny falls through to the UNKNOWN wire value.
            switch (alarmAcknowledgePermission)
            {
                case GuiClr.App.AlarmAcknowledgePermission.Normal:
                    return Pb.CmnSys.Alarms.AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_NORMAL;
                case GuiClr.App.AlarmAcknowledgePermission.Grant:
                    return Pb.CmnSys.Alarms.AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_GRANT;
                case GuiClr.App.AlarmAcknowledgePermission.Deny:
                    return Pb.CmnSys.Alarms.AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_DENY;
            }
            return Pb.CmnSys.Alarms.AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN;
        }
    }
}
