/*
 * Describes a query for system events by start time, carrying only the shared time window, link
 * mode flags and linked-events flag, with no repeated fields. Each value is optional: a nullable
 * field records whether it was set, and the getter returns 0 or false when it was not.
 * ShouldSerialize lets protobuf-net skip unset fields. Setters raise PropertyChanged, but changing
 * a Specified flag does not.
 */
namespace Pb.CmnSys.Queries
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QuerySystemEventsStartTime")]
    public class QuerySystemEventsStartTime : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Nullable so that absence is kept apart from an explicit 0.
        /// </summary>
        private ulong? _time_begin;
        private ulong? _time_end;
        private uint? _link_mode_flags;
        private bool? _b_include_linked_events;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time_begin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong time_begin
        {
            get => _time_begin ?? default;
            // Assignment always marks the field present, even when the value is 0.
            set { _time_begin = value; OnPropertyChanged(nameof(time_begin)); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_beginSpecified
        {
            get => _time_begin != null;
            // Compares the request with current presence and acts only on a change. For example,
            // setting true on a fresh instance stores 0, and setting false resets the field to
            // null.
            set { if (value == (_time_begin == null)) _time_begin = value ? time_begin : (ulong?)null; }
        }

        /// <summary>
        /// protobuf-net calls this by name before writing field 1.
        /// </summary>
        private bool ShouldSerializetime_begin() => time_beginSpecified;
        private void Resettime_begin() => time_beginSpecified = false;


        /// <summary>
        /// FixedSize gives a fixed 8-byte encoding whatever the time value.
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


        /// <summary>
        /// Encoded as a varint via TwosComplement, and zero is sent only if it was explicitly set.
        /// </summary>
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
            set { if (value == (_link_mode_flags == null)) _link_mode_flags = value ? link_mode_flags : (uint?)null; }
        }

        private bool ShouldSerializelink_mode_flags() => link_mode_flagsSpecified;
        private void Resetlink_mode_flags() => link_mode_flagsSpecified = false;


        /// <summary>
        /// An explicit false is sent and an unset flag is not, though both read as false.
        /// </summary>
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
        /// Resets through the Specified setter, so the value is dropped and the getter falls back
        /// to false.
        /// </summary>
        private void Resetb_include_linked_events() => b_include_linked_eventsSpecified = false;


        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only the scalar setters call this, passing the property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// A lazily created store for unknown fields, kept so they are not lost between a read and
        /// a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
