#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnStor
{

    /// <summary>
    /// No field sets IsRequired, so decoding a message that lacks any of them leaves that backing
    /// value null instead of failing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PalletDesc")]
    public class PalletDesc : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field was never set or was cleared; any assigned value, including 0,
        /// counts as present and will be written.
        /// </summary>
        private uint? _id;
        /// <summary>
        /// TwosComplement writes the number as a plain varint, so small values take few bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id { get { return _id ?? default; } set { _id = value; OnPropertyChanged("id"); } }
        /// <summary>
        /// The setter only acts when the requested state differs from the current one. True on an
        /// unset field stores the getter's 0, and false on a set field drops the value. It writes
        /// the backing field directly, so neither change raises PropertyChanged.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified { get { return _id != null; } set { if (value == (_id == null)) _id = value ? this.id : (uint?)null; } }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by name, so they must keep the
        /// exact property name; they let the serializer skip unset fields and clear a field on
        /// reset.
        /// </summary>
        private bool ShouldSerializeid() => idSpecified;
        private void Resetid() => idSpecified = false;

        private uint? _size;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint size { get { return _size ?? default; } set { _size = value; OnPropertyChanged("size"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sizeSpecified { get { return _size != null; } set { if (value == (_size == null)) _size = value ? this.size : (uint?)null; } }
        private bool ShouldSerializesize() => sizeSpecified;
        private void Resetsize() => sizeSpecified = false;

        /// <summary>
        /// offset and recording_id are 64-bit, unlike the other six fields, so values above
        /// uint.MaxValue are kept intact.
        /// </summary>
        private ulong? _offset;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong offset { get { return _offset ?? default; } set { _offset = value; OnPropertyChanged("offset"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool offsetSpecified { get { return _offset != null; } set { if (value == (_offset == null)) _offset = value ? this.offset : (ulong?)null; } }
        private bool ShouldSerializeoffset() => offsetSpecified;
        private void Resetoffset() => offsetSpecified = false;

        private ulong? _recording_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"recording_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong recording_id { get { return _recording_id ?? default; } set { _recording_id = value; OnPropertyChanged("recording_id"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool recording_idSpecified { get { return _recording_id != null; } set { if (value == (_recording_id == null)) _recording_id = value ? this.recording_id : (ulong?)null; } }
        private bool ShouldSerializerecording_id() => recording_idSpecified;
        private void Resetrecording_id() => recording_idSpecified = false;

        private uint? _fragment_id;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"fragment_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fragment_id { get { return _fragment_id ?? default; } set { _fragment_id = value; OnPropertyChanged("fragment_id"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fragment_idSpecified { get { return _fragment_id != null; } set { if (value == (_fragment_id == null)) _fragment_id = value ? this.fragment_id : (uint?)null; } }
        private bool ShouldSerializefragment_id() => fragment_idSpecified;
        private void Resetfragment_id() => fragment_idSpecified = false;

        private uint? _track_id;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"track_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint track_id { get { return _track_id ?? default; } set { _track_id = value; OnPropertyChanged("track_id"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool track_idSpecified { get { return _track_id != null; } set { if (value == (_track_id == null)) _track_id = value ? this.track_id : (uint?)null; } }
        private bool ShouldSerializetrack_id() => track_idSpecified;
        private void Resettrack_id() => track_idSpecified = false;

        private uint? _tier_id;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tier_id { get { return _tier_id ?? default; } set { _tier_id = value; OnPropertyChanged("tier_id"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tier_idSpecified { get { return _tier_id != null; } set { if (value == (_tier_id == null)) _tier_id = value ? this.tier_id : (uint?)null; } }
        private bool ShouldSerializetier_id() => tier_idSpecified;
        private void Resettier_id() => tier_idSpecified = false;

        private uint? _file_index;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"file_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint file_index { get { return _file_index ?? default; } set { _file_index = value; OnPropertyChanged("file_index"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool file_indexSpecified { get { return _file_index != null; } set { if (value == (_file_index == null)) _file_index = value ? this.file_index : (uint?)null; } }
        private bool ShouldSerializefile_index() => file_indexSpecified;
        private void Resetfile_index() => file_indexSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised on every public set, even when the new value equals the old one; with no
        /// subscribers it does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Created lazily by protobuf-net's Extensible helper when createIfMissing is true. It
        /// holds fields with any number other than 1 to 8, so they are written back when the
        /// message is encoded again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
