/*
 * Describes a query for system events filtered by category, as a protobuf-net message with an
 * optional time window, link mode flags, a linked-events flag and two repeated lists. Each
 * optional scalar sits in a nullable field so the message can tell unset from an explicit zero or
 * false. The getter hides this difference, while the Specified property and ShouldSerialize method
 * expose it to the serializer. Scalar setters raise PropertyChanged, but list edits and Specified
 * changes do not.
 */
namespace Pb.CmnSys.Queries
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QuerySystemEventsCategory")]
    public class QuerySystemEventsCategory : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Null means absent, and the getter then reads 0, so only time_beginSpecified tells an
        /// unset start from an explicit 0.
        /// </summary>
        private ulong? _time_begin;
        private ulong? _time_end;
        private uint? _link_mode_flags;
        private bool? _b_include_linked_events;
        /// <summary>
        /// Created up front and never replaced, so the list is never null and protobuf-net adds
        /// decoded items to this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventCategory> _categories = new global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventCategory>();
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> _filtered_types = new global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType>();

        /// <summary>
        /// FixedSize writes the time as a fixed 8-byte value instead of a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time_begin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong time_begin
        {
            get => _time_begin ?? default;
            // Any assignment, even 0, marks the field present and raises PropertyChanged.
            set { _time_begin = value; OnPropertyChanged(nameof(time_begin)); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_beginSpecified
        {
            get => _time_begin != null;
            // Acts only when presence would change. Setting true on an absent field stores the
            // default 0 as an explicit value, and setting false clears it to null; neither raises
            // PropertyChanged.
            set { if (value == (_time_begin == null)) _time_begin = value ? time_begin : (ulong?)null; }
        }

        /// <summary>
        /// protobuf-net finds this by name and writes field 1 only when it returns true. For
        /// example, a new instance skips the field, but after time_begin = 0 it is written.
        /// </summary>
        private bool ShouldSerializetime_begin() => time_beginSpecified;
        private void Resettime_begin() => time_beginSpecified = false;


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
        /// TwosComplement sends the flags as a plain varint, and only when they are set.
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
        private void Resetb_include_linked_events() => b_include_linked_eventsSpecified = false;


        /// <summary>
        /// Get-only repeated field: callers fill it with Add, and an empty list writes nothing to
        /// the stream.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"categories", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventCategory> categories
        { 
            get => _categories;
        }

        [global::ProtoBuf.ProtoMember(6, Name = @"filtered_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> filtered_types
        { 
            get => _filtered_types;
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null check lets setters run when no one has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Holds fields this contract does not declare, so a decoded message can carry them back
        /// out when written.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passing createIfMissing as false lets protobuf-net query the store without allocating
        /// one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
