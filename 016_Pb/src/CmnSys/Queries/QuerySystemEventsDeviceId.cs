/*
 * Describes a query for system events from given devices. It shares the time window, link mode
 * flags and linked-events flag of the other system-event queries and adds repeated device ids and
 * event types. Optional scalars keep presence in nullable fields, so unset and explicit zero or
 * false are told apart. The Specified properties, through their ShouldSerialize methods, decide
 * what protobuf-net writes. Only scalar setters raise PropertyChanged.
 */
namespace Pb.CmnSys.Queries
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QuerySystemEventsDeviceId")]
    public class QuerySystemEventsDeviceId : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Null means the start was never set, and the public getter still returns 0 in that case.
        /// </summary>
        private ulong? _time_begin;
        private ulong? _time_end;
        private uint? _link_mode_flags;
        private bool? _b_include_linked_events;
        /// <summary>
        /// Readonly so the list is never null, and deserialization fills this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _device_gids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> _event_types = new global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time_begin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong time_begin
        {
            get => _time_begin ?? default;
            // Setting any value, including the current one, raises PropertyChanged.
            set { _time_begin = value; OnPropertyChanged(nameof(time_begin)); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_beginSpecified
        {
            get => _time_begin != null;
            // Does nothing when the request matches the current state. Turning it on keeps the
            // default 0 as an explicit value, and turning it off discards the stored value.
            set { if (value == (_time_begin == null)) _time_begin = value ? time_begin : (ulong?)null; }
        }

        /// <summary>
        /// Field 1 is written only if this returns true, so a time_begin = 0 set by a caller is
        /// sent while an untouched one is not.
        /// </summary>
        private bool ShouldSerializetime_begin() => time_beginSpecified;
        private void Resettime_begin() => time_beginSpecified = false;


        /// <summary>
        /// Stored as a fixed 8-byte value, the same as time_begin.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time_end", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong time_end
        {
            get => _time_end ?? default;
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
            set { _link_mode_flags = value; OnPropertyChanged(nameof(link_mode_flags)); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool link_mode_flagsSpecified
        {
            get => _link_mode_flags != null;
            // Example: on a new instance, setting link_mode_flagsSpecified = true leaves the
            // getter at 0 but makes field 3 serialize as 0.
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
        /// Returns the flag to absent, after which it reads false and is left off the wire.
        /// </summary>
        private void Resetb_include_linked_events() => b_include_linked_eventsSpecified = false;


        /// <summary>
        /// Uses the Default data format, unlike the TwosComplement event type list below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> device_gids
        { 
            get => _device_gids;
        }

        /// <summary>
        /// An empty list means nothing is written for field 6, and changes to the list raise no
        /// PropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"event_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> event_types
        { 
            get => _event_types;
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Guards against raising the event when there are no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Unknown fields read from the stream are kept here, and the store is created only when
        /// first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
