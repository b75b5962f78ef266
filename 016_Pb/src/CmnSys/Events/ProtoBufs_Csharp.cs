/*
 * Defines three protobuf-net message contracts for user events. Each one stores its fields in
 * nullable backing fields, so decoded data can tell a field that was absent from one that was set
 * to its default. Getters hide that difference: an absent scalar or string reads as 0, an empty
 * string or the enum's unknown member. The matching ...Specified flags and the
 * ShouldSerialize/Reset methods expose and clear presence for serializers. Every data setter
 * stores the value and then raises PropertyChanged with the field's wire name. Nested message
 * fields count as present when they are non-null, and wire fields with undeclared tags go to a
 * lazily created extension object.
 */
namespace Pb.CmnSys.Events
{
    /// <summary>
    /// The field tags below, not property names or order, decide the wire layout. A tag must never
    /// be reused for a different field, or old data will decode into the wrong property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserDeviceFailover")]
    public class EventUserDeviceFailover : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field was not on the wire or was never assigned. It is the only state
        /// user_idSpecified reads, so the flag cannot drift out of step with the value.
        /// </summary>
        private uint? _user_id;

        /// <summary>
        /// FixedSize writes this uint as a 4-byte fixed32 instead of a varint. An id of 1 still
        /// costs four bytes, but very large ids never grow past four.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            // An absent id reads as 0, so this getter cannot tell absent from an explicit 0. Use
            // user_idSpecified for that.
            get { return _user_id ?? default(uint); }
            set
            {
                // Any assignment marks the field present, including 0 or the value it already
                // holds. No comparison with the old value is made, so the notification below fires
                // every time.
                _user_id = value;
                OnPropertyChanged("user_id");
            }
        }

        /// <summary>
        /// The presence flag describes the field rather than carrying data. It is kept out of XML
        /// output and designer property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // The body runs only when the requested state differs from the current one. Example:
            // with the field null, setting true stores this.user_id, which is 0, so 0 becomes
            // present. With the field at 5, setting true does nothing. Setting false stores null.
            // No PropertyChanged is raised either way.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }

        /// <summary>
        /// protobuf-net skips a member whose ShouldSerialize-named method returns false. An unset
        /// id is therefore left off the wire rather than sent as 0.
        /// </summary>
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        /// <summary>
        /// Clears presence through the flag, so the value is discarded without a change
        /// notification.
        /// </summary>
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // The getter turns null into an empty string, so callers never need a null check.
            // Presence is still reported only by user_nameSpecified.
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged("user_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            // Turning the flag on for an absent name stores an empty string. That empty string is
            // then written as a zero-length field.
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }

        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        /// <summary>
        /// This nested message has no Specified flag or ShouldSerialize method, so presence is just
        /// whether the reference is non-null.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _client_id;

        /// <summary>
        /// DefaultValue(null) marks null as this property's default for ComponentModel-aware tools
        /// and serializers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid client_id
        {
            // Returns the stored reference itself. Changes made through it alter this message
            // without any PropertyChanged notification.
            get { return _client_id; }
            set { _client_id = value;
            OnPropertyChanged("client_id");
            }
        }

        private string _client_name;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged("client_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }

        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        private string _device_id;

        /// <summary>
        /// Same presence rules as user_name: null is absent and reads as an empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set
            {
                _device_id = value;
                OnPropertyChanged("device_id");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }

        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        private string _device_name;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_name
        {
            get { return _device_name ?? ""; }
            set
            {
                _device_name = value;
                OnPropertyChanged("device_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_nameSpecified
        {
            get { return _device_name != null; }
            set { if (value == (_device_name == null)) _device_name = value ? this.device_name : (string)null; }
        }

        private bool ShouldSerializedevice_name() { return device_nameSpecified; }
        private void Resetdevice_name() { device_nameSpecified = false; }

        /// <summary>
        /// Like client_id, presence here depends only on whether the reference is null.
        /// </summary>
        private Gid _device_gid;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value;
            OnPropertyChanged("device_gid");
            }
        }

        private byte[] _user_uuid;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            // The null-coalescing has no effect, so an absent uuid reads as null rather than an
            // empty array. Unlike the string fields, callers must null-check it. The getter hands
            // back the stored array, so writing into it changes the message silently.
            get { return _user_uuid ?? null; }
            set
            {
                _user_uuid = value;
                OnPropertyChanged("user_uuid");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            // Setting the flag true on an absent uuid assigns this.user_uuid, which is still null,
            // so the field stays absent. Only setting false has any effect here.
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }

        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private Pb.Net.AddrIp _client_ip;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            // No Specified flag exists for this field; assign null to leave it off the wire.
            get { return _client_ip; }
            set { _client_ip = value;
            OnPropertyChanged("client_ip");
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can intercept notifications. Handlers run synchronously before the
        /// setter returns, and nothing happens when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Holds wire fields whose tags this class does not declare. protobuf-net keeps them here
        /// so they can be written out again on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation, so the extension store is reachable only through
        /// IExtensible. With createIfMissing false, the result can be null when nothing was stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 1 to 8 match EventUserDeviceFailover field for field. Tag 9 here is endpoint_uri, and
    /// client_ip moves to tag 10, so code handling both messages must not assume client_ip shares a
    /// tag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserDeviceChangeEndpoint")]
    public class EventUserDeviceChangeEndpoint : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _user_id;

        /// <summary>
        /// Fixed32 encoding, as in the failover message, so both contracts encode user_id
        /// identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            set
            {
                _user_id = value;
                OnPropertyChanged("user_id");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }

        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged("user_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }

        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private Pb.Legacy.Eagle.Uuid _client_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid client_id
        {
            get { return _client_id; }
            set { _client_id = value;
            OnPropertyChanged("client_id");
            }
        }

        private string _client_name;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged("client_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }

        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        private string _device_id;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set
            {
                _device_id = value;
                OnPropertyChanged("device_id");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }

        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        private string _device_name;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_name
        {
            get { return _device_name ?? ""; }
            set
            {
                _device_name = value;
                OnPropertyChanged("device_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_nameSpecified
        {
            get { return _device_name != null; }
            set { if (value == (_device_name == null)) _device_name = value ? this.device_name : (string)null; }
        }

        private bool ShouldSerializedevice_name() { return device_nameSpecified; }
        private void Resetdevice_name() { device_nameSpecified = false; }

        private Gid _device_gid;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value;
            OnPropertyChanged("device_gid");
            }
        }

        private byte[] _user_uuid;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            // An absent uuid reads as null, never an empty array.
            get { return _user_uuid ?? null; }
            set
            {
                _user_uuid = value;
                OnPropertyChanged("user_uuid");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            // Setting true while absent is a no-op in effect, since the getter yields null and
            // null is stored back.
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }

        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private string _endpoint_uri;

        /// <summary>
        /// Unlike the other string fields, this one exists only in this contract; an absent uri
        /// reads as an empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "endpoint_uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string endpoint_uri
        {
            get { return _endpoint_uri ?? ""; }
            set
            {
                _endpoint_uri = value;
                OnPropertyChanged("endpoint_uri");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool endpoint_uriSpecified
        {
            get { return _endpoint_uri != null; }
            // Turning the flag on for a missing uri stores an empty string, so the message then
            // carries an explicitly empty uri.
            set { if (value == (_endpoint_uri == null)) _endpoint_uri = value ? this.endpoint_uri : (string)null; }
        }

        private bool ShouldSerializeendpoint_uri() { return endpoint_uriSpecified; }
        private void Resetendpoint_uri() { endpoint_uriSpecified = false; }

        private Pb.Net.AddrIp _client_ip;

        /// <summary>
        /// Tag 10 here against 9 in EventUserDeviceFailover. Decoding matches tag numbers, not
        /// names.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value;
            OnPropertyChanged("client_ip");
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same synchronous, no-subscriber-safe notification as the other contracts.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Per-instance store for unrecognized fields, separate from the declared properties.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// After the shared user and client fields at tags 1 to 4, this contract adds watchlist data at
    /// tags 5 to 11. It places client_ip at tag 12 and has no device fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserLicensePlateWatchlist")]
    public class EventUserLicensePlateWatchlist : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _user_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            set
            {
                _user_id = value;
                OnPropertyChanged("user_id");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }

        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged("user_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }

        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private Pb.Legacy.Eagle.Uuid _client_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid client_id
        {
            get { return _client_id; }
            set { _client_id = value;
            OnPropertyChanged("client_id");
            }
        }

        private string _client_name;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged("client_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }

        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        /// <summary>
        /// Nullable enum, so an absent change type can be told apart from one explicitly set to
        /// DB_CHANGE_TYPE_UNKNOWN.
        /// </summary>
        private DbChangeType? _change_type;

        /// <summary>
        /// TwosComplement writes the enum's integer value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DbChangeType change_type
        {
            // Absent reads as DB_CHANGE_TYPE_UNKNOWN. The Specified setter also stores that member
            // when presence is switched on for an absent field.
            get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
            set
            {
                _change_type = value;
                OnPropertyChanged("change_type");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool change_typeSpecified
        {
            get { return _change_type != null; }
            // Switching presence on stores DB_CHANGE_TYPE_UNKNOWN explicitly, so that member is
            // then written to the wire.
            set { if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null; }
        }

        private bool ShouldSerializechange_type() { return change_typeSpecified; }
        private void Resetchange_type() { change_typeSpecified = false; }

        private string _license_plate;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "license_plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string license_plate
        {
            // The plate text reads as an empty string when absent; check license_plateSpecified to
            // tell it from a sent empty plate.
            get { return _license_plate ?? ""; }
            set
            {
                _license_plate = value;
                OnPropertyChanged("license_plate");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool license_plateSpecified
        {
            get { return _license_plate != null; }
            set { if (value == (_license_plate == null)) _license_plate = value ? this.license_plate : (string)null; }
        }

        private bool ShouldSerializelicense_plate() { return license_plateSpecified; }
        private void Resetlicense_plate() { license_plateSpecified = false; }

        /// <summary>
        /// Nullable float, so a confidence of 0.0 and a missing reading stay distinct through
        /// confidenceSpecified.
        /// </summary>
        private float? _confidence;

        /// <summary>
        /// Protobuf floats always use the 32-bit fixed wire type, so FixedSize matches it and each
        /// value costs four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float confidence
        {
            // Example: a message without tag 7 reads 0 here, the same as one carrying 0.0f. Only
            // the Specified flag separates the two.
            get { return _confidence ?? default(float); }
            set
            {
                _confidence = value;
                OnPropertyChanged("confidence");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            // Switching presence on for a missing reading stores 0.0f, which is then serialized as
            // an explicit zero.
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
        }

        private bool ShouldSerializeconfidence() { return confidenceSpecified; }
        private void Resetconfidence() { confidenceSpecified = false; }

        private byte[] _user_uuid;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid ?? null; }
            set
            {
                _user_uuid = value;
                OnPropertyChanged("user_uuid");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }

        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private uint? _event_type;

        /// <summary>
        /// Unlike user_id, this uint uses TwosComplement, which is a varint. A value such as 3
        /// takes one byte, and values of 2^28 or more take five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint event_type
        {
            get { return _event_type ?? default(uint); }
            set
            {
                _event_type = value;
                OnPropertyChanged("event_type");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool event_typeSpecified
        {
            get { return _event_type != null; }
            // Setting true on an absent event type stores 0 explicitly; setting false drops
            // whatever was stored.
            set { if (value == (_event_type == null)) _event_type = value ? this.event_type : (uint?)null; }
        }

        private bool ShouldSerializeevent_type() { return event_typeSpecified; }
        private void Resetevent_type() { event_typeSpecified = false; }

        private string _watchlist_name;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "watchlist_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string watchlist_name
        {
            // An absent watchlist name reads as an empty string, like the other string fields.
            get { return _watchlist_name ?? ""; }
            set
            {
                _watchlist_name = value;
                OnPropertyChanged("watchlist_name");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool watchlist_nameSpecified
        {
            get { return _watchlist_name != null; }
            set { if (value == (_watchlist_name == null)) _watchlist_name = value ? this.watchlist_name : (string)null; }
        }

        private bool ShouldSerializewatchlist_name() { return watchlist_nameSpecified; }
        private void Resetwatchlist_name() { watchlist_nameSpecified = false; }

        private uint? _license_plate_change_number;

        /// <summary>
        /// Encoded as a varint like event_type, so a change number of 300 fits in two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"license_plate_change_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint license_plate_change_number
        {
            // Absent reads as 0, which is indistinguishable from a sent 0 without
            // license_plate_change_numberSpecified.
            get { return _license_plate_change_number ?? default(uint); }
            set
            {
                _license_plate_change_number = value;
                OnPropertyChanged("license_plate_change_number");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool license_plate_change_numberSpecified
        {
            get { return _license_plate_change_number != null; }
            // Turning presence on for a missing number stores 0, which is then sent as an explicit
            // zero.
            set { if (value == (_license_plate_change_number == null)) _license_plate_change_number = value ? this.license_plate_change_number : (uint?)null; }
        }

        private bool ShouldSerializelicense_plate_change_number() { return license_plate_change_numberSpecified; }
        private void Resetlicense_plate_change_number() { license_plate_change_numberSpecified = false; }

        private Pb.Net.AddrIp _client_ip;

        /// <summary>
        /// Tag 12 in this contract, and presence is again just a non-null reference.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value;
            OnPropertyChanged("client_ip");
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raised with the wire field name passed by each setter, not a name derived from the
            // caller.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Filled only when decoding meets undeclared tags or a caller asks for creation.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Delegates to protobuf-net, which creates the store on first request when createIfMissing
        /// is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
