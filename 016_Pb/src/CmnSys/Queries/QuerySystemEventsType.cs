/*
 * Describes a query for system events of given types. It is made of the shared optional time
 * window, link mode flags and linked-events flag, plus one repeated event type list as field 5.
 * Optional scalars record presence in nullable fields, read as 0 or false when absent, and are
 * written only when their Specified property is true. Scalar setters notify PropertyChanged
 * listeners, but list edits do not.
 */
namespace Pb.CmnSys.Queries
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QuerySystemEventsType")]
    public class QuerySystemEventsType : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Null marks an unset start. The getter reads 0 either way, so use time_beginSpecified to
        /// check.
        /// </summary>
        private ulong? _time_begin;
        private ulong? _time_end;
        private uint? _link_mode_flags;
        private bool? _b_include_linked_events;
        /// <summary>
        /// Never null and never replaced, and deserialization adds to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> _event_types = new global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType>();

        /// <summary>
        /// Uses a fixed 8-byte encoding for the start time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time_begin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong time_begin
        {
            get => _time_begin ?? default;
            set { _time_begin = value; OnPropertyChanged(nameof(time_begin)); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_beginSpecified
        {
            get => _time_begin != null;
            // Only changes presence: true on an unset field stores its default 0, and false clears
            // it. A request matching the current state does nothing.
            set { if (value == (_time_begin == null)) _time_begin = value ? time_begin : (ulong?)null; }
        }

        /// <summary>
        /// Decides whether protobuf-net writes field 1. For example, it is false on a new instance
        /// and true after time_begin = 0.
        /// </summary>
        private bool ShouldSerializetime_begin() => time_beginSpecified;
        private void Resettime_begin() => time_beginSpecified = false;


        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time_end", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong time_end
        {
            get => _time_end ?? default;
            // Raises PropertyChanged on every assignment, including repeats of the same value.
            set { _time_end = value; OnPropertyChanged(nameof(time_end)); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_endSpecified
        {
            get => _time_end != null;
            set { if (value == (_time_end == null)) _time_end = value ? time_end : (ulong?)null; }
        }

        private bool ShouldSerializetime_end() => time_endSpecified;
        private void Resettime_end() => time_endSpecified = false;


        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"link_mode_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint link_mode_flags
        {
            get => _link_mode_flags ?? default;
            // Any flags value, even 0, is stored as present and will be serialized.
            set { _link_mode_flags = value; OnPropertyChanged(nameof(link_mode_flags)); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool link_mode_flagsSpecified
        {
            get => _link_mode_flags != null;
            set { if (value == (_link_mode_flags == null)) _link_mode_flags = value ? link_mode_flags : (uint?)null; }
        }

        private bool ShouldSerializelink_mode_flags() => link_mode_flagsSpecified;
        private void Resetlink_mode_flags() => link_mode_flagsSpecified = false;


        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"b_include_linked_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool b_include_linked_events
        {
            get => _b_include_linked_events ?? default;
            set { _b_include_linked_events = value; OnPropertyChanged(nameof(b_include_linked_events)); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool b_include_linked_eventsSpecified
        {
            get => _b_include_linked_events != null;
            set { if (value == (_b_include_linked_events == null)) _b_include_linked_events = value ? b_include_linked_events : (bool?)null; }
        }

        private bool ShouldSerializeb_include_linked_events() => b_include_linked_eventsSpecified;
        /// <summary>
        /// Drops the stored flag, and the getter then reads false.
        /// </summary>
        private void Resetb_include_linked_events() => b_include_linked_eventsSpecified = false;


        /// <summary>
        /// The field number is 5 here, where the device query uses 6 for its event types. Callers
        /// add to the list, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"event_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> event_types
        { 
            get => _event_types;
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Skips the event when nobody has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Holds fields not declared by this contract, created only when protobuf-net needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit implementation keeps this method off the public surface of the class.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
