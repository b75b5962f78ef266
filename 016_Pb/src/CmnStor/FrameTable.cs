/*
 * Protobuf-net message contracts for a frame table and for a track that owns a list of those
 * tables. Each optional scalar sits in a nullable backing field, where null means absent. Its
 * getter returns a fallback when the field is unset, its setter marks the field present, and a
 * paired Specified property and ShouldSerialize method let the serializer skip unset fields.
 * Repeated fields are read-only lists created up front, which the serializer fills in place.
 * Scalar setters raise PropertyChanged, so UI bindings see assignments, but not list edits.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnStor
{

    /// <summary>
    /// Message with eleven tagged fields. All but coding_depend are repeated, so a table with
    /// nothing added writes only the optional bytes, and only when they are set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FrameTable")]
    public class FrameTable : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The list is created once and has no setter, so it is never null and protobuf-net adds
        /// decoded elements to it. Merging into an existing instance appends to what is already
        /// there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnStor.CountDeltaS32> _seq_numbers = new global::System.Collections.Generic.List<Pb.CmnStor.CountDeltaS32>();
        [global::ProtoBuf.ProtoMember(1, Name = @"seq_numbers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnStor.CountDeltaS32> seq_numbers
        {
            get { return _seq_numbers; }
        }

        /// <summary>
        /// Elements are sub-messages, so each one is written as its own length-delimited record
        /// under tag 2 rather than being packed.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnStor.CountDeltaS32> _timestamps = new global::System.Collections.Generic.List<Pb.CmnStor.CountDeltaS32>();
        [global::ProtoBuf.ProtoMember(2, Name = @"timestamps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnStor.CountDeltaS32> timestamps
        {
            get { return _timestamps; }
        }

        /// <summary>
        /// Raw bytes for tag 3. Null means absent, while a non-null empty array is still written as
        /// a zero-length field.
        /// </summary>
        private byte[] _coding_depend;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"coding_depend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] coding_depend
        {
            // The fallback is also null, so reading an unset value gives null rather than an empty
            // array.
            get { return _coding_depend ?? default(byte[]); }
            // Assigning null makes the field absent again and still raises PropertyChanged.
            set { _coding_depend = value; OnPropertyChanged("coding_depend"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool coding_dependSpecified
        {
            get { return _coding_depend != null; }
            // Acts only when the requested state differs from the current one. Setting false
            // discards the stored bytes, and it raises no PropertyChanged because it writes the
            // field directly.
            set { if (value == (_coding_depend == null)) _coding_depend = value ? this.coding_depend : default(byte[]); }
        }
        /// <summary>
        /// protobuf-net calls this by name convention, so tag 3 is written only while bytes are
        /// held.
        /// </summary>
        private bool ShouldSerializecoding_depend() => coding_dependSpecified;
        private void Resetcoding_depend() => coding_dependSpecified = false;

        /// <summary>
        /// ZigZag maps signed values to small unsigned ones (-1 becomes 1, 3 becomes 6), so small
        /// sizes of either sign take one byte. Packed puts all elements into one length-delimited
        /// record.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _frame_sizes = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"frame_sizes", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> frame_sizes
        {
            get { return _frame_sizes; }
        }

        /// <summary>
        /// Plain varint with packing: 100 takes one byte and 300 takes two. This suits unsigned
        /// values, since none can be negative.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _frame_to_pallet_offsets = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(5, Name = @"frame_to_pallet_offsets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> frame_to_pallet_offsets
        {
            get { return _frame_to_pallet_offsets; }
        }

        /// <summary>
        /// Repeated sub-messages under tag 6, written in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnStor.CountValU32> _frame_to_pallet_ids = new global::System.Collections.Generic.List<Pb.CmnStor.CountValU32>();
        [global::ProtoBuf.ProtoMember(6, Name = @"frame_to_pallet_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnStor.CountValU32> frame_to_pallet_ids
        {
            get { return _frame_to_pallet_ids; }
        }

        private readonly global::System.Collections.Generic.List<Pb.CmnStor.CountValU32> _access_units_per_frame = new global::System.Collections.Generic.List<Pb.CmnStor.CountValU32>();
        [global::ProtoBuf.ProtoMember(7, Name = @"access_units_per_frame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnStor.CountValU32> access_units_per_frame
        {
            get { return _access_units_per_frame; }
        }

        /// <summary>
        /// Signed differences, so ZigZag keeps small negative steps as short as small positive
        /// ones. With plain varint, -1 would cost ten bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _access_unit_length_diffs = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name = @"access_unit_length_diffs", DataFormat = global::ProtoBuf.DataFormat.ZigZag, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> access_unit_length_diffs
        {
            get { return _access_unit_length_diffs; }
        }

        /// <summary>
        /// Unsigned, so plain varint is used, packed like the other numeric lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _access_unit_offset_jumps = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(9, Name = @"access_unit_offset_jumps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> access_unit_offset_jumps
        {
            get { return _access_unit_offset_jumps; }
        }

        /// <summary>
        /// Repeated sub-messages under tag 10, decoded in the order they were written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnStor.CountValS32> _errors = new global::System.Collections.Generic.List<Pb.CmnStor.CountValS32>();
        [global::ProtoBuf.ProtoMember(10, Name = @"errors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnStor.CountValS32> errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// FixedSize writes each value as exactly 8 bytes whatever its size, so three tags make a
        /// 24-byte packed payload. This fits values spread over the whole 64-bit range.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _auth_tags = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(11, Name = @"auth_tags", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<ulong> auth_tags
        {
            get { return _auth_tags; }
        }

        /// <summary>
        /// Holds fields with unknown tags that were read during deserialization, so they are
        /// written back out on re-serialization. It stays null until the library asks with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only the scalar setters call this. List changes and Specified setters raise nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Track header message. Tags 1–6 and 8 are optional scalars, and tag 7 is the list of frame
    /// tables.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Track")]
    public class Track : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means tag 1 was not sent. The getter then reports 0, so read track_idSpecified to
        /// tell "unset" from an explicit 0.
        /// </summary>
        private uint? _track_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"track_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint track_id
        {
            get { return _track_id ?? default(uint); }
            // Any assignment, including 0, makes the field present. Setting track_id = 0 turns
            // track_idSpecified true, and tag 1 is then written with value 0.
            set { _track_id = value; OnPropertyChanged("track_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool track_idSpecified 
        {
            get { return _track_id != null; }
            // Trace: true while unset stores 0, because the getter returns 0 for null. False while
            // set restores null. A request that matches the current state does nothing.
            set { if (value == (_track_id == null)) _track_id = value ? this.track_id : (uint?)null; }
        }
        private bool ShouldSerializetrack_id() => track_idSpecified;
        private void Resettrack_id() => track_idSpecified = false;

        /// <summary>
        /// Same nullable pattern as track_id, under tag 2.
        /// </summary>
        private uint? _num_frames;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num_frames", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint num_frames
        {
            get { return _num_frames ?? default(uint); }
            set { _num_frames = value; OnPropertyChanged("num_frames"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_framesSpecified 
        {
            get { return _num_frames != null; }
            set { if (value == (_num_frames == null)) _num_frames = value ? this.num_frames : (uint?)null; }
        }
        private bool ShouldSerializenum_frames() => num_framesSpecified;
        private void Resetnum_frames() => num_framesSpecified = false;

        /// <summary>
        /// Same nullable pattern, under tag 3.
        /// </summary>
        private uint? _start_seq;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"start_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint start_seq
        {
            get { return _start_seq ?? default(uint); }
            set { _start_seq = value; OnPropertyChanged("start_seq"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_seqSpecified 
        {
            get { return _start_seq != null; }
            set { if (value == (_start_seq == null)) _start_seq = value ? this.start_seq : (uint?)null; }
        }
        private bool ShouldSerializestart_seq() => start_seqSpecified;
        private void Resetstart_seq() => start_seqSpecified = false;

        /// <summary>
        /// FixedSize makes this 8 bytes on the wire whenever present, even for small values.
        /// </summary>
        private ulong? _start_time;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong start_time
        {
            get { return _start_time ?? default(ulong); }
            set { _start_time = value; OnPropertyChanged("start_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified 
        {
            get { return _start_time != null; }
            set { if (value == (_start_time == null)) _start_time = value ? this.start_time : (ulong?)null; }
        }
        private bool ShouldSerializestart_time() => start_timeSpecified;
        private void Resetstart_time() => start_timeSpecified = false;

        /// <summary>
        /// Unlike start_time, this is a varint, so small tick values take fewer bytes.
        /// </summary>
        private ulong? _start_tick;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"start_tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong start_tick
        {
            get { return _start_tick ?? default(ulong); }
            set { _start_tick = value; OnPropertyChanged("start_tick"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_tickSpecified 
        {
            get { return _start_tick != null; }
            set { if (value == (_start_tick == null)) _start_tick = value ? this.start_tick : (ulong?)null; }
        }
        private bool ShouldSerializestart_tick() => start_tickSpecified;
        private void Resetstart_tick() => start_tickSpecified = false;

        /// <summary>
        /// Unsigned varint under tag 6; it reads 0 when unset.
        /// </summary>
        private ulong? _duration;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong duration
        {
            get { return _duration ?? default(ulong); }
            set { _duration = value; OnPropertyChanged("duration"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool durationSpecified 
        {
            get { return _duration != null; }
            set { if (value == (_duration == null)) _duration = value ? this.duration : (ulong?)null; }
        }
        private bool ShouldSerializeduration() => durationSpecified;
        private void Resetduration() => durationSpecified = false;

        /// <summary>
        /// Each FrameTable is serialized as a nested length-delimited message under tag 7, and the
        /// list order is kept.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnStor.FrameTable> _frame_tables = new global::System.Collections.Generic.List<Pb.CmnStor.FrameTable>();
        [global::ProtoBuf.ProtoMember(7, Name = @"frame_tables", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnStor.FrameTable> frame_tables
        {
            get { return _frame_tables; }
        }

        /// <summary>
        /// A nullable enum, so null means tag 8 was absent. The enum is written as its integer
        /// value in varint form.
        /// </summary>
        private Pb.Media.Authentication? _auth_type;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"auth_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.Media.Authentication auth_type
        {
            // An unset value reads as AUTHENTICATION_NONE, which cannot be told apart from an
            // explicitly sent NONE without auth_typeSpecified.
            get { return _auth_type ?? Pb.Media.Authentication.AUTHENTICATION_NONE; }
            set { _auth_type = value; OnPropertyChanged("auth_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool auth_typeSpecified 
        {
            get { return _auth_type != null; }
            // Setting true while unset stores AUTHENTICATION_NONE explicitly, so tag 8 is then
            // written.
            set { if (value == (_auth_type == null)) _auth_type = value ? this.auth_type : (Pb.Media.Authentication?)null; }
        }
        private bool ShouldSerializeauth_type() => auth_typeSpecified;
        private void Resetauth_type() => auth_typeSpecified = false;

        /// <summary>
        /// Keeps unknown tags for round-tripping, created lazily as in FrameTable.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only by the scalar setters above. Edits to frame_tables do not notify.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
