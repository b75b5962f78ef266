/*
 * Holds the alarm details for an event creator: an optional alarm identifier in field 1, an
 * optional name in field 2, and two nested trigger-parameter messages in fields 3 and 4. Presence
 * of the identifier and the name is tracked by null, and protobuf-net checks it through the
 * ShouldSerialize methods before writing. The name getter hides absence by substituting an empty
 * string. Each setter raises PropertyChanged; changes inside the nested trigger objects do not.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionRecordDeviceEventCreatorAlarm")]
    public class RuleActionRecordDeviceEventCreatorAlarm : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 is absent. An assigned array, even one of length zero, is present and
        /// is written as a length-delimited bytes field.
        /// </summary>
        private byte[] _alarm_id = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] alarm_id
        {
            get { return _alarm_id; }
            set { _alarm_id = value; OnPropertyChanged("alarm_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_idSpecified
        {
            get => _alarm_id != null;
            set
            {
                if (value == (_alarm_id == null))
                    _alarm_id = value ? this.alarm_id : null;
            }
        }
        private bool ShouldSerializealarm_id() => alarm_idSpecified;
        private void Resetalarm_id() => alarm_idSpecified = false;

        /// <summary>
        /// The alarm_name getter never returns null, because unset reads as an empty string.
        /// alarm_nameSpecified is the only way to see whether field 2 arrived.
        /// </summary>
        private string _alarm_name = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"alarm_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string alarm_name
        {
            get => _alarm_name ?? "";
            set { _alarm_name = value; OnPropertyChanged("alarm_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_nameSpecified
        {
            get => _alarm_name != null;
            // Turning the flag on while the name is unset stores the getter's fallback, so field 2
            // becomes present and is written even though no text was assigned. Turning the flag
            // off sets the field back to null.
            set
            {
                if (value == (_alarm_name == null))
                    _alarm_name = value ? this.alarm_name : null;
            }
        }
        private bool ShouldSerializealarm_name() => alarm_nameSpecified;
        private void Resetalarm_name() => alarm_nameSpecified = false;

        /// <summary>
        /// The start and end trigger parameters are separate RecordTriggerParams objects in fields
        /// 3 and 4. Either one may be null on its own, and null omits that field.
        /// </summary>
        private RecordTriggerParams _start_record_trigger_params = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_record_trigger_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RecordTriggerParams start_record_trigger_params
        {
            get { return _start_record_trigger_params; }
            set { _start_record_trigger_params = value; OnPropertyChanged("start_record_trigger_params"); }
        }

        private RecordTriggerParams _end_record_trigger_params = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_record_trigger_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RecordTriggerParams end_record_trigger_params
        {
            get { return _end_record_trigger_params; }
            set { _end_record_trigger_params = value; OnPropertyChanged("end_record_trigger_params"); }
        }
        /// <summary>
        /// Raised for the four top-level properties only; there is no bubbling from the trigger
        /// parameter objects.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
