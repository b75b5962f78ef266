/*
 * Describes a record action with three optional 64-bit timing values in fields 2 to 4 and an
 * optional nested event creator message in field 5. Each timing value sits in a nullable long:
 * null means absent, and the getter substitutes 0. The Specified pair and the ShouldSerialize and
 * Reset methods let protobuf-net skip unset values. The creator is held by reference, so null
 * omits field 5. Replacing the creator raises PropertyChanged here, while edits inside the nested
 * object raise events only on that object.
 */
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionRecordDevice")]
    public class RuleActionRecordDevice : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Field numbering starts at 2, so any field 1 in incoming data maps to no property and is
        /// kept in the extension object. An unset max_duration reads as 0 yet stays absent on the
        /// wire.
        /// </summary>
        private long? _max_duration = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long max_duration
        {
            get => _max_duration ?? default(long);
            set { _max_duration = value; OnPropertyChanged("max_duration"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_durationSpecified
        {
            get => _max_duration != null;
            // Example: with max_duration unset, max_durationSpecified = true stores 0 and field 2
            // is then written as 0. Setting max_duration = 5 directly also marks the field
            // present, because the setter fills the nullable.
            set
            {
                if (value == (_max_duration == null))
                    _max_duration = value ? this.max_duration : (long?)null;
            }
        }
        private bool ShouldSerializemax_duration() => max_durationSpecified;
        private void Resetmax_duration() => max_durationSpecified = false;

        private long? _execution_delay = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long execution_delay
        {
            get => _execution_delay ?? default(long);
            set { _execution_delay = value; OnPropertyChanged("execution_delay"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool execution_delaySpecified
        {
            get => _execution_delay != null;
            set
            {
                // The same toggle rule applies to the delay in field 3 and the stop delay in field
                // 4. Each of them tracks presence independently, so one can be present while
                // another is absent.
                if (value == (_execution_delay == null))
                    _execution_delay = value ? this.execution_delay : (long?)null;
            }
        }
        private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
        private void Resetexecution_delay() => execution_delaySpecified = false;

        private long? _stop_delay = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stop_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long stop_delay
        {
            get => _stop_delay ?? default(long);
            set { _stop_delay = value; OnPropertyChanged("stop_delay"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stop_delaySpecified
        {
            get => _stop_delay != null;
            set
            {
                if (value == (_stop_delay == null))
                    _stop_delay = value ? this.stop_delay : (long?)null;
            }
        }
        private bool ShouldSerializestop_delay() => stop_delaySpecified;
        private void Resetstop_delay() => stop_delaySpecified = false;

        /// <summary>
        /// DefaultValue(null) marks null as the default for component-model tools. protobuf-net
        /// writes field 5 only when a creator object is assigned, and writes it as a
        /// length-prefixed nested message.
        /// </summary>
        private RuleActionRecordDeviceEventCreator _event_creator = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"event_creator", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RuleActionRecordDeviceEventCreator event_creator
        {
            get { return _event_creator; }
            set { _event_creator = value; OnPropertyChanged("event_creator"); }
        }
        /// <summary>
        /// Raised only by the four setters in this class; it does not forward events from the
        /// nested creator.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
