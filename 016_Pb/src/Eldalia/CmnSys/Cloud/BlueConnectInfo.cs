/*
 * Declares protobuf-net message classes: a connection-status record, a pair of unsigned counts, a
 * pair of strings, and a spec that holds a type string, a list of the string pairs and an optional
 * nested counts message. Every optional scalar is kept in a nullable or reference field, and null
 * means the field is absent from the wire. Getters hide that by returning 0, false or an empty
 * string, while the matching Specified property and ShouldSerialize method expose presence and
 * decide what is written. Each property setter raises PropertyChanged. Fields with numbers a class
 * does not declare are kept in a lazily created extension object so they survive a round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.Cloud
{

    #region Messages
    /// <summary>
    /// Message with eleven optional fields numbered 1 to 11; apart from server_gid, each has a
    /// Specified flag so a reader can tell an explicitly sent zero, false or empty value from one
    /// never sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BlueConnectInfo")]
    public class BlueConnectInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 was not set or not received; any non-null value, even 0, is written
        /// on serialization.
        /// </summary>
        private int? _state;
        /// <summary>
        /// TwosComplement sends the int as a plain varint, so small positive values take one byte
        /// but a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            // An absent field reads as 0, so a caller cannot tell absence from an explicit 0
            // without checking stateSpecified.
            get { return _state ?? (int)0; }
            // Assigning any value, 0 included, makes the field present, and PropertyChanged fires
            // even when the value is unchanged.
            set { _state = value; OnPropertyChanged("state"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stateSpecified
        {
            // Presence is read straight from the backing field, so it becomes true as soon as the
            // state setter runs.
            get { return _state != null; }
            set
            {
                // Acts only when the request differs from the current presence: true on an absent
                // field stores the getter's default 0 and so makes it present, and false on a
                // present field drops the value back to null. Equal requests do nothing, and
                // neither branch raises PropertyChanged.
                if (value == (_state == null))
                    _state = value ? this.state : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize methods by name and skips field 1 when this returns
        /// false, so an absent state is left out rather than written as 0.
        /// </summary>
        private bool ShouldSerializestate() => stateSpecified;
        /// <summary>
        /// Follows the component-model Reset naming convention; it clears presence, so the previous
        /// value is lost rather than kept.
        /// </summary>
        private void Resetstate() => stateSpecified = false;

        /// <summary>
        /// Nested message with no Specified flag; a null reference is its only form of absence and
        /// is left out of the output.
        /// </summary>
        private Gid _server_gid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"server_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid server_gid
        {
            get { return _server_gid; }
            set { _server_gid = value; OnPropertyChanged("server_gid"); }
        }

        private int? _claim_type;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"claim_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int claim_type
        {
            get { return _claim_type ?? (int)0; }
            set { _claim_type = value; OnPropertyChanged("claim_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool claim_typeSpecified
        {
            get { return _claim_type != null; }
            set
            {
                if (value == (_claim_type == null))
                    _claim_type = value ? this.claim_type : (int?)null;
            }
        }
        private bool ShouldSerializeclaim_type() => claim_typeSpecified;
        private void Resetclaim_type() => claim_typeSpecified = false;

        /// <summary>
        /// Unlike the numeric and string fields, no default is substituted: an absent value reads
        /// as null. Presence follows the array reference itself, so assigning any array, even an
        /// empty one, marks field 4 as present.
        /// </summary>
        private byte[] _capabilities;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"capabilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] capabilities
        {
            get { return _capabilities; }
            // The array is stored by reference, so later edits to its contents by the caller
            // change what gets serialized without raising PropertyChanged.
            set { _capabilities = value; OnPropertyChanged("capabilities"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool capabilitiesSpecified
        {
            get { return _capabilities != null; }
            set
            {
                if (value == (_capabilities == null))
                    _capabilities = value ? this.capabilities : (byte[])null;
            }
        }
        private bool ShouldSerializecapabilities() => capabilitiesSpecified;
        private void Resetcapabilities() => capabilitiesSpecified = false;

        /// <summary>
        /// Nullable bool, so an explicit false can be told apart from absence even though the
        /// getter reports false for both.
        /// </summary>
        private bool? _is_cloud_talker;
        /// <summary>
        /// Whenever present, the bool is written as a one-byte varint holding 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"is_cloud_talker", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_cloud_talker
        {
            get { return _is_cloud_talker ?? (bool)false; }
            set { _is_cloud_talker = value; OnPropertyChanged("is_cloud_talker"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_cloud_talkerSpecified
        {
            get { return _is_cloud_talker != null; }
            set
            {
                if (value == (_is_cloud_talker == null))
                    _is_cloud_talker = value ? this.is_cloud_talker : (bool?)null;
            }
        }
        private bool ShouldSerializeis_cloud_talker() => is_cloud_talkerSpecified;
        private void Resetis_cloud_talker() => is_cloud_talkerSpecified = false;

        private bool? _reachable;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"reachable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool reachable
        {
            get { return _reachable ?? (bool)false; }
            set { _reachable = value; OnPropertyChanged("reachable"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reachableSpecified
        {
            get { return _reachable != null; }
            set
            {
                if (value == (_reachable == null))
                    _reachable = value ? this.reachable : (bool?)null;
            }
        }
        private bool ShouldSerializereachable() => reachableSpecified;
        private void Resetreachable() => reachableSpecified = false;

        private bool? _connected;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"connected", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool connected
        {
            get { return _connected ?? (bool)false; }
            set { _connected = value; OnPropertyChanged("connected"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool connectedSpecified
        {
            get { return _connected != null; }
            set
            {
                if (value == (_connected == null))
                    _connected = value ? this.connected : (bool?)null;
            }
        }
        private bool ShouldSerializeconnected() => connectedSpecified;
        private void Resetconnected() => connectedSpecified = false;

        private string _region;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"region", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string region
        {
            // An absent region reads as an empty string. Setting null makes the field absent
            // again, while setting an empty string keeps it present and sends a zero-length field.
            get { return _region ?? ""; }
            set { _region = value; OnPropertyChanged("region"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool regionSpecified
        {
            get { return _region != null; }
            set
            {
                if (value == (_region == null))
                    _region = value ? this.region : (string)null;
            }
        }
        private bool ShouldSerializeregion() => regionSpecified;
        private void Resetregion() => regionSpecified = false;

        private string _wep_version;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"wep_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string wep_version
        {
            get { return _wep_version ?? ""; }
            set { _wep_version = value; OnPropertyChanged("wep_version"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool wep_versionSpecified
        {
            get { return _wep_version != null; }
            set
            {
                if (value == (_wep_version == null))
                    _wep_version = value ? this.wep_version : (string)null;
            }
        }
        private bool ShouldSerializewep_version() => wep_versionSpecified;
        private void Resetwep_version() => wep_versionSpecified = false;

        private ulong? _last_connected_time;
        /// <summary>
        /// For a ulong, TwosComplement is a plain unsigned varint: values up to 127 take one byte,
        /// and the largest values take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"last_connected_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong last_connected_time
        {
            get { return _last_connected_time ?? (ulong)0; }
            set { _last_connected_time = value; OnPropertyChanged("last_connected_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_connected_timeSpecified
        {
            get { return _last_connected_time != null; }
            set
            {
                if (value == (_last_connected_time == null))
                    _last_connected_time = value ? this.last_connected_time : (ulong?)null;
            }
        }
        private bool ShouldSerializelast_connected_time() => last_connected_timeSpecified;
        private void Resetlast_connected_time() => last_connected_timeSpecified = false;

        private bool? _acs_reachable;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"acs_reachable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool acs_reachable
        {
            get { return _acs_reachable ?? (bool)false; }
            set { _acs_reachable = value; OnPropertyChanged("acs_reachable"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acs_reachableSpecified
        {
            get { return _acs_reachable != null; }
            set
            {
                if (value == (_acs_reachable == null))
                    _acs_reachable = value ? this.acs_reachable : (bool?)null;
            }
        }
        private bool ShouldSerializeacs_reachable() => acs_reachableSpecified;
        private void Resetacs_reachable() => acs_reachableSpecified = false;
        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Raised synchronously on the caller's thread by each property setter. The Specified
        /// setters do not raise it, and changes made inside the object held in server_gid are not
        /// reported here.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers, the null-conditional call does nothing; because the method is
        /// virtual, a subclass can override it to see every assignment.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        #endregion
        /// <summary>
        /// Holds fields received under numbers this contract does not declare; it stays null until
        /// protobuf-net asks for it to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member: protobuf-net asks with createIfMissing true when it must
        /// store unknown fields while reading, and with false when it is only checking for them, so
        /// a message without unknown fields allocates nothing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pair of optional unsigned counts. Both read as 0 when absent, so a consumer must check the
    /// Specified flags to tell an unset count from a count of 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DataSegmentRateLimit")]
    public class DataSegmentRateLimit : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A uint with TwosComplement is an unsigned varint, so a count of 300, which needs 9 bits,
        /// is written in two bytes.
        /// </summary>
        private uint? _count;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count ?? (uint)0; }
            set { _count = value; OnPropertyChanged("count"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool countSpecified
        {
            get { return _count != null; }
            set
            {
                if (value == (_count == null))
                    _count = value ? this.count : (uint?)null;
            }
        }
        private bool ShouldSerializecount() => countSpecified;
        private void Resetcount() => countSpecified = false;

        /// <summary>
        /// Field 2 uses the same nullable presence scheme as count; nothing links the two, so
        /// either may be present without the other.
        /// </summary>
        private uint? _window_seconds;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"window_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint window_seconds
        {
            get { return _window_seconds ?? (uint)0; }
            set { _window_seconds = value; OnPropertyChanged("window_seconds"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool window_secondsSpecified
        {
            get { return _window_seconds != null; }
            set
            {
                if (value == (_window_seconds == null))
                    _window_seconds = value ? this.window_seconds : (uint?)null;
            }
        }
        private bool ShouldSerializewindow_seconds() => window_secondsSpecified;
        private void Resetwindow_seconds() => window_secondsSpecified = false;
        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two optional strings, each reading as empty when absent; in this file, instances appear only
    /// inside DataSegmentSpec.sub_segment_specs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DataSubSegmentSpec")]
    public class DataSubSegmentSpec : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _sub_segment_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"sub_segment_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sub_segment_id
        {
            get { return _sub_segment_id ?? ""; }
            set { _sub_segment_id = value; OnPropertyChanged("sub_segment_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sub_segment_idSpecified
        {
            get { return _sub_segment_id != null; }
            set
            {
                if (value == (_sub_segment_id == null))
                    _sub_segment_id = value ? this.sub_segment_id : (string)null;
            }
        }
        private bool ShouldSerializesub_segment_id() => sub_segment_idSpecified;
        private void Resetsub_segment_id() => sub_segment_idSpecified = false;

        /// <summary>
        /// The hash is held as text; nothing here computes it or compares it with sub_segment_id.
        /// </summary>
        private string _sub_segment_hash;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"sub_segment_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sub_segment_hash
        {
            get { return _sub_segment_hash ?? ""; }
            set { _sub_segment_hash = value; OnPropertyChanged("sub_segment_hash"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sub_segment_hashSpecified
        {
            get { return _sub_segment_hash != null; }
            set
            {
                if (value == (_sub_segment_hash == null))
                    _sub_segment_hash = value ? this.sub_segment_hash : (string)null;
            }
        }
        private bool ShouldSerializesub_segment_hash() => sub_segment_hashSpecified;
        private void Resetsub_segment_hash() => sub_segment_hashSpecified = false;
        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Aggregate message made of a type string, a repeated list of DataSubSegmentSpec entries and
    /// an optional nested DataSegmentRateLimit.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DataSegmentSpec")]
    public class DataSegmentSpec : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _segment_type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"segment_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string segment_type
        {
            get { return _segment_type ?? ""; }
            set { _segment_type = value; OnPropertyChanged("segment_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool segment_typeSpecified
        {
            get { return _segment_type != null; }
            set
            {
                if (value == (_segment_type == null))
                    _segment_type = value ? this.segment_type : (string)null;
            }
        }
        private bool ShouldSerializesegment_type() => segment_typeSpecified;
        private void Resetsegment_type() => segment_typeSpecified = false;

        /// <summary>
        /// Created once and never replaced. protobuf-net appends decoded items to this same list,
        /// so deserializing into an existing instance adds entries rather than overwriting them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DataSubSegmentSpec> _sub_segment_specs = new global::System.Collections.Generic.List<DataSubSegmentSpec>();
        /// <summary>
        /// Repeated field: each element is written as its own length-delimited entry under number
        /// 2. An empty list writes nothing, so empty and absent cannot be told apart after a round
        /// trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"sub_segment_specs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DataSubSegmentSpec> sub_segment_specs
        {
            // Read-only property: callers edit the list in place, and such edits never raise
            // PropertyChanged.
            get { return _sub_segment_specs; }
        }

        /// <summary>
        /// Null means no rate limit was sent. An assigned instance is shared by reference, so later
        /// edits to its count or window_seconds are serialized with this spec.
        /// </summary>
        private DataSegmentRateLimit _rate_limit;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"rate_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DataSegmentRateLimit rate_limit
        {
            get { return _rate_limit; }
            set { _rate_limit = value; OnPropertyChanged("rate_limit"); }
        }
        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion

}
