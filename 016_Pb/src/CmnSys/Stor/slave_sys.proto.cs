/*
 * Defines two protobuf-net message contracts, an event record with timing, id, type, payload bytes
 * and a continuation flag, and a reference to a data file by volume and file identifiers plus a
 * name. Optional scalar fields keep a nullable backing field, so "absent" and "set to the default"
 * stay distinct. Each such field's Specified property, ShouldSerialize and Reset methods all read
 * or write that backing field. Value setters raise PropertyChanged, but toggling a Specified flag
 * writes the backing field directly and raises nothing. Unknown wire fields are kept in a lazily
 * created extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Stor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"EventDesc")]
    public class EventDesc : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field was never set or read from the wire, and ShouldSerializestart_time
        /// then returns false, so the field is left out of the output.
        /// </summary>
        private ulong? _start_time;
        /// <summary>
        /// FixedSize writes all eight bytes whatever the value, rather than a variable-length
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong start_time
        {
            // An absent value reads as 0, so callers must check start_timeSpecified to tell
            // absence from a real zero.
            get => _start_time ?? default(ulong);
            set { _start_time = value; this.OnPropertyChanged("start_time"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool start_timeSpecified
        {
            get => _start_time != null;
            // Only acts when the requested state differs from the current one. For example,
            // setting true while the field is null stores the getter's fallback, 0, making the
            // field present. Setting false while it holds 5 clears it. Requests that match the
            // current state are ignored.
            set { if (value == (_start_time == null)) _start_time = value ? this.start_time : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether to write field 1.
        /// </summary>
        private bool ShouldSerializestart_time() => start_timeSpecified;
        /// <summary>
        /// Clearing through the Specified setter keeps the reset path identical to a caller setting
        /// the flag false.
        /// </summary>
        private void Resetstart_time() => start_timeSpecified = false;
        private ulong? _duration;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong duration
        {
            get => _duration ?? default(ulong);
            set { _duration = value; this.OnPropertyChanged("duration"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool durationSpecified
        {
            get => _duration != null;
            set { if (value == (_duration == null)) _duration = value ? this.duration : (ulong?)null; }
        }
        private bool ShouldSerializeduration() => durationSpecified;
        private void Resetduration() => durationSpecified = false;
        private long? _event_id;
        /// <summary>
        /// ZigZag keeps small negative ids short on the wire: -1 encodes as 1, 1 as 2 and -2 as 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"event_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long event_id
        {
            get => _event_id ?? default(long);
            set { _event_id = value; this.OnPropertyChanged("event_id"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool event_idSpecified
        {
            get => _event_id != null;
            set { if (value == (_event_id == null)) _event_id = value ? this.event_id : (long?)null; }
        }
        private bool ShouldSerializeevent_id() => event_idSpecified;
        private void Resetevent_id() => event_idSpecified = false;
        private Pb.CmnSys.Events.EventType? _type;
        /// <summary>
        /// TwosComplement writes the enum's integer value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.Events.EventType type
        {
            // An absent type reads as EVENT_UNKNOWN rather than the enum's zero value, while
            // typeSpecified still reports false.
            get => _type ?? Pb.CmnSys.Events.EventType.EVENT_UNKNOWN;
            set { _type = value; this.OnPropertyChanged("type"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool typeSpecified
        {
            get => _type != null;
            set { if (value == (_type == null)) _type = value ? this.type : (Pb.CmnSys.Events.EventType?)null; }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;
        /// <summary>
        /// The array reference is stored as given, so later changes the caller makes to the array
        /// show through this property.
        /// </summary>
        private byte[] _metric;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"metric", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] metric
        {
            get => _metric ?? default(byte[]);
            set { _metric = value; this.OnPropertyChanged("metric"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool metricSpecified
        {
            get => _metric != null;
            set { if (value == (_metric == null)) _metric = value ? this.metric : (byte[])null; }
        }
        private bool ShouldSerializemetric() => metricSpecified;
        private void Resetmetric() => metricSpecified = false;
        private bool? _continuation;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"continuation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool continuation
        {
            get => _continuation ?? default(bool);
            set { _continuation = value; this.OnPropertyChanged("continuation"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool continuationSpecified
        {
            get => _continuation != null;
            // Same toggle rule as the other optional fields: setting true while absent stores
            // false as a present value.
            set { if (value == (_continuation == null)) _continuation = value ? this.continuation : (bool?)null; }
        }
        private bool ShouldSerializecontinuation() => continuationSpecified;
        private void Resetcontinuation() => continuationSpecified = false;
        /// <summary>
        /// Holds fields whose numbers this contract does not declare, so they survive a read
        /// followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call lets setters run when no one has subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        /// <summary>
        /// Creates the extension store on first use only when createIfMissing is true, and
        /// otherwise may return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"DataFileRef")]
    public class DataFileRef : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Message-typed fields carry no Specified pair. A null reference alone marks them absent,
        /// and DefaultValue(null) matches that.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _volume_uuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"volume_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid volume_uuid
        {
            get { return _volume_uuid; }
            set { _volume_uuid = value; this.OnPropertyChanged("volume_uuid"); }
        }
        private Pb.Legacy.Eagle.Uuid _file_uuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"file_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid file_uuid
        {
            get { return _file_uuid; }
            set { _file_uuid = value; this.OnPropertyChanged("file_uuid"); }
        }
        private string _file_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"file_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string file_name
        {
            // An absent name reads as the getter's fallback, so use file_nameSpecified to tell
            // absence from a present value.
            get { return _file_name ?? ""; }
            set { _file_name = value; this.OnPropertyChanged("file_name"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool file_nameSpecified
        {
            get { return _file_name != null; }
            // Setting true while the name is null stores the getter's fallback as a present value,
            // and setting false clears it.
            set { if (value == (_file_name == null)) _file_name = value ? this.file_name : null; }
        }
        private bool ShouldSerializefile_name() => file_nameSpecified;
        private void Resetfile_name() => file_nameSpecified = false;

        /// <summary>
        /// Keeps this message's unknown fields apart from those of any EventDesc.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
