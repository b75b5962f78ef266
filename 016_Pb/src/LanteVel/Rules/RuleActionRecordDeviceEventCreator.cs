/*
 * Selects which kind of event the record action creates, using an optional enum in field 1 and the
 * alarm details message in field 100. The enum has a single member, ALARM with value 0, so the
 * getter's fallback and an explicit value read the same. Only typeSpecified shows whether field 1
 * was actually set. The nested alarm payload is independent of the type field and is written
 * whenever it is non-null.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionRecordDeviceEventCreator")]
    public class RuleActionRecordDeviceEventCreator : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private RuleActionRecordDeviceEventCreator.EventCreatorType? _type = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RuleActionRecordDeviceEventCreator.EventCreatorType type
        {
            get {
                // The pattern match unwraps the nullable. When it is null, control falls through
                // to the ALARM default.
                if (_type is RuleActionRecordDeviceEventCreator.EventCreatorType value) return value;
                return RuleActionRecordDeviceEventCreator.EventCreatorType.EVENT_CREATOR_TYPE_ALARM;
            }
            set { _type = value; OnPropertyChanged("type"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get => _type.HasValue;
            set
            {
                // Example: when type is unset, typeSpecified = true stores ALARM (0) explicitly,
                // so field 1 is then written with the value 0. Setting the flag to false clears it
                // back to null.
                if (value == !_type.HasValue)
                    _type = value ? new RuleActionRecordDeviceEventCreator.EventCreatorType?(type) : null;
            }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// Field 100 holds the alarm details as a nested message; null omits the field entirely.
        /// </summary>
        private RuleActionRecordDeviceEventCreatorAlarm _rule_action_record_device_event_creator_alarm = null;
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"rule_action_record_device_event_creator_alarm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RuleActionRecordDeviceEventCreatorAlarm rule_action_record_device_event_creator_alarm
        {
            get { return _rule_action_record_device_event_creator_alarm; }
            set { _rule_action_record_device_event_creator_alarm = value; OnPropertyChanged("rule_action_record_device_event_creator_alarm"); }
        }

        /// <summary>
        /// Members map to wire values through ProtoEnum's Value, so a member's number, not its
        /// declaration order, is what gets written.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EventCreatorType")]
        public enum EventCreatorType
        {

            [global::ProtoBuf.ProtoEnum(Name=@"EVENT_CREATOR_TYPE_ALARM", Value=0)]
            EVENT_CREATOR_TYPE_ALARM = 0,
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
