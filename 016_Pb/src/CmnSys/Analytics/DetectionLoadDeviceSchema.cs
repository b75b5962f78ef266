/*
 * Describes a device schema as three keyed lists: one maps a string key to a media codec, and two
 * map a string key to a RangeUint, one list for resolutions and one for frame rates. Each list
 * holds nested entry messages whose key is field 1 and whose value is field 2. That is the layout
 * protobuf uses on the wire for a map with string keys, so these lists can carry such maps. The
 * outer class only exposes the lists, while all scalar state and change notification live in the
 * two entry types.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace Pb.CmnSys.Analytics
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DetectionLoadDeviceSchema")]
    public partial class DetectionLoadDeviceSchema : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public DetectionLoadDeviceSchema() {}
        
        /// <summary>
        /// The reference is readonly and never null. The List keeps entries in arrival order and
        /// does not reject two entries with the same key, so any lookup by key has to choose
        /// between duplicates itself.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringMediaCodingEntry> _supported_codecs = new global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringMediaCodingEntry>();
        [global::ProtoBuf.ProtoMember(1, Name=@"supported_codecs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringMediaCodingEntry> supported_codecs
        {
            get { return _supported_codecs; }
        }
  
        /// <summary>
        /// Field 2. Each entry pairs a key with a RangeUint whose bounds are not interpreted here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringRangeUintEntry> _resolution_ranges = new global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringRangeUintEntry>();
        [global::ProtoBuf.ProtoMember(2, Name=@"resolution_ranges", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringRangeUintEntry> resolution_ranges
        {
            get { return _resolution_ranges; }
        }
  
        /// <summary>
        /// Field 3 uses the same entry type as resolution_ranges, so resolution and frame-rate
        /// entries differ only by which list holds them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringRangeUintEntry> _framerate_ranges = new global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringRangeUintEntry>();
        [global::ProtoBuf.ProtoMember(3, Name=@"framerate_ranges", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Analytics.DetectionLoadDeviceSchema.StringRangeUintEntry> framerate_ranges
        {
            get { return _framerate_ranges; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// No member of this class calls OnPropertyChanged, since all three properties are
        /// getter-only. Only entry setters raise events, and they do so on each entry's own
        /// PropertyChanged.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StringMediaCodingEntry")]
        public partial class StringMediaCodingEntry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            public StringMediaCodingEntry() {}
            
            private string _key;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string key
            {
                // An unset key reads as an empty string, so keySpecified is the only way to tell a
                // missing key from an explicit "".
                get { return _key ?? ""; }
                set { _key = value; OnPropertyChanged("key"); }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool keySpecified
            {
                get { return _key != null; }
                // Flipping the flag to true on an unset key stores "", so the key is then written
                // as an empty string. Flipping it to false clears the key. Setting the flag to its
                // current state changes nothing.
                set { if (value == (_key == null)) _key = value ? this.key : null; }
            }
            private bool ShouldSerializekey() { return keySpecified; }
            private void Resetkey() { keySpecified = false; }
            
            private Pb.Media.MediaCoding? _codec;
            /// <summary>
            /// TwosComplement writes the enum's integer value as a varint.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"codec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public Pb.Media.MediaCoding codec
            {
                // Falls back to MEDIA_CODING_UNKNOWN when unset, so a caller reading only codec
                // sees unknown both for a missing value and for an explicit unknown.
                get { return _codec ?? Pb.Media.MediaCoding.MEDIA_CODING_UNKNOWN; }
                set { _codec = value; OnPropertyChanged("codec"); }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool codecSpecified
            {
                get { return _codec != null; }
                // Trace: with codec unset, codecSpecified = true makes true == (null == null)
                // hold, so _codec becomes MEDIA_CODING_UNKNOWN and is serialized. A later
                // codecSpecified = false makes false == false hold, so it goes back to null.
                set { if (value == (_codec == null)) _codec = value ? this.codec : (Pb.Media.MediaCoding?)null; }
            }
            private bool ShouldSerializecodec() { return codecSpecified; }
            private void Resetcodec() { codecSpecified = false; }
        
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName) {
                if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StringRangeUintEntry")]
        public partial class StringRangeUintEntry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            public StringRangeUintEntry() {}
            
            private string _key;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string key
            {
                get { return _key ?? ""; }
                set { _key = value; OnPropertyChanged("key"); }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool keySpecified
            {
                get { return _key != null; }
                set { if (value == (_key == null)) _key = value ? this.key : null; }
            }
            private bool ShouldSerializekey() { return keySpecified; }
            private void Resetkey() { keySpecified = false; }
            
            /// <summary>
            /// There is no Specified pair for the range, so presence is just a non-null reference.
            /// An entry without a range reads back null rather than an empty range.
            /// </summary>
            private Pb.Eagle.RangeUint _range;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"range", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Pb.Eagle.RangeUint range
            {
                get { return _range; }
                set { _range = value; OnPropertyChanged("range"); }
            }
        
            /// <summary>
            /// Each entry keeps its own undeclared fields, so extra fields on a single entry
            /// survive a round trip separately from the outer message.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName) {
                if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
