/*
 * Defines three protocol-buffer message classes, serialized by protobuf-net under the contract
 * names in their ProtoContract attributes. Each scalar, string or byte-array field sits in a
 * nullable backing field, and null means absent. For such fields the public getter hides absence
 * behind a fallback, the paired ...Specified property reports and toggles presence, and the
 * private ShouldSerialize and Reset methods let the library skip or clear the field through that
 * flag. Nested Uuid and AddrIp fields have no flag and are left out while null. Public setters
 * raise PropertyChanged, and unknown fields read from the wire are kept in an extension object.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
    /// <summary>User Login Event</summary>
    [global::System.Serializable]
    [ProtoContract(Name = @"EventUserLogin")]
    public class EventUserLogin : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 was never set or was absent when read. The getter hides this by
        /// returning 0, so only user_idSpecified tells an explicit 0 apart from a missing id.
        /// </summary>
        private uint? _user_id;
        /// <summary>User unique ID</summary>
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.FixedSize)]
        public uint user_id
        {
            // The nullable is unwrapped here, so callers always get a plain uint and never see
            // null.
            get { return _user_id ?? default(uint); }
            set
            {
                // Assigning any value, 0 included, marks the field present. The event fires even
                // when the new value equals the old one, because nothing compares them.
                _user_id = value;
                OnPropertyChanged(@"user_id");
            }
        }

        /// <summary>
        /// XmlIgnore keeps this flag from being written as an XML element, and Browsable(false)
        /// hides it from property grids. Its only state is whether _user_id is null.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set
            {
                // The branch runs only when the requested state differs from the current one.
                // Example: on a fresh object, setting true stores the getter's fallback 0, so
                // field 1 is then written as a four-byte fixed32 zero. Setting false on a field
                // holding 42 nulls it. Setting the state it already has does nothing, and neither
                // path raises PropertyChanged.
                if (value == (_user_id == null))
                    _user_id = value ? user_id : (uint?) null;
            }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by this naming pattern, so renaming
        /// the property without renaming these breaks the presence check. While the field is null,
        /// field 1 is not written.
        /// </summary>
        private bool ShouldSerializeuser_id() => user_idSpecified;

        /// <summary>
        /// Clearing goes through the Specified setter, so Reset on a field that is already absent
        /// does nothing.
        /// </summary>
        private void Resetuser_id() => user_idSpecified = false;

        /// <summary>
        /// Null marks user_name absent.
        /// </summary>
        private string _user_name;
        /// <summary>User Name</summary>
        [ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Reads yield an empty string when absent, so comparing to empty cannot tell absent
            // from an explicit empty string without user_nameSpecified.
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged(@"user_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set
            {
                // Turning the flag on while absent stores the getter's empty string. That makes an
                // explicit zero-length string, which is then serialized as field 2 with length 0.
                if (value == (_user_name == null))
                    _user_name = value ? user_name : (string) null;
            }
        }

        private bool ShouldSerializeuser_name() => user_nameSpecified;

        private void Resetuser_name() => user_nameSpecified = false;

        /// <summary>
        /// A nested message with no Specified flag. The null reference is what keeps field 3 off
        /// the wire, and DefaultValue(null) states that default. The getter returns null rather
        /// than a fallback object, so callers must check it.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _client_id;
        /// <summary>UUID of Client</summary>
        [ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid client_id
        {
            get { return _client_id; }
            set
            {
                _client_id = value;
                OnPropertyChanged(@"client_id");
            }
        }

        /// <summary>
        /// Same string pattern as user_name, under field 4.
        /// </summary>
        private string _client_name;
        /// <summary>Client Name</summary>
        [ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged(@"client_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set
            {
                if (value == (_client_name == null))
                    _client_name = value ? client_name : (string)null;
            }
        }

        private bool ShouldSerializeclient_name() => client_nameSpecified;

        private void Resetclient_name() => client_nameSpecified = false;

        /// <summary>
        /// Unlike the string fields, the byte-array getter returns the raw field, so readers may
        /// get null.
        /// </summary>
        private byte[] _user_uuid;
        /// <summary>UUID of User</summary>
        [ProtoMember(5, IsRequired = false, Name = @"user_uuid", DataFormat = DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid; }
            set
            {
                _user_uuid = value;
                OnPropertyChanged(@"user_uuid");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set
            {
                // Because user_uuid returns the field itself, setting the flag to true while the
                // array is null stores null again, and the flag stays false. To mark the field
                // present, assign an array, even an empty one.
                if (value == (_user_uuid == null))
                    _user_uuid = value ? user_uuid : (byte[]) null;
            }
        }

        private bool ShouldSerializeuser_uuid() => user_uuidSpecified;

        private void Resetuser_uuid() => user_uuidSpecified = false;

        private string _cloud_user_name;
        /// <summary>Cloud User Name</summary>
        [ProtoMember(6, IsRequired = false, Name = @"cloud_user_name", DataFormat = DataFormat.Default)]
        public string cloud_user_name
        {
            // Falls back to an empty string like the other string fields, for field 6.
            get { return _cloud_user_name ?? ""; }
            set
            {
                _cloud_user_name = value;
                OnPropertyChanged(@"cloud_user_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool cloud_user_nameSpecified
        {
            get { return _cloud_user_name != null; }
            set
            {
                if (value == (_cloud_user_name == null))
                    _cloud_user_name = value ? cloud_user_name : (string)null;
            }
        }

        private bool ShouldSerializecloud_user_name() => cloud_user_nameSpecified;

        private void Resetcloud_user_name() => cloud_user_nameSpecified = false;

        /// <summary>
        /// TwosComplement encodes field 7 as a varint, unlike user_id's fixed four bytes. A value
        /// of 5 takes one byte, 300 takes two (0xAC 0x02), and values from 2^28 up take five.
        /// </summary>
        private uint? _client_type;
        /// <summary>Client Type</summary>
        [ProtoMember(7, IsRequired = false, Name = @"client_type", DataFormat = DataFormat.TwosComplement)]
        public uint client_type
        {
            get { return _client_type ?? default(uint); }
            set
            {
                _client_type = value;
                OnPropertyChanged(@"client_type");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_typeSpecified
        {
            get { return _client_type != null; }
            set
            {
                // Switching on an absent type stores 0, which is then written explicitly as a
                // one-byte varint.
                if (value == (_client_type == null))
                    _client_type = value ? client_type : (uint?) null;
            }
        }

        private bool ShouldSerializeclient_type() => client_typeSpecified;

        private void Resetclient_type() => client_typeSpecified = false;

        /// <summary>
        /// Same presence rule as client_id: null leaves field 8 out, and there is no flag to mark
        /// an empty AddrIp as present.
        /// </summary>
        private Pb.Net.AddrIp _client_ip;
        /// <summary>Client IP</summary>
        [ProtoMember(8, IsRequired = false, Name = @"client_ip", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set
            {
                _client_ip = value;
                OnPropertyChanged(@"client_ip");
            }
        }

        /// <summary>
        /// Field 9 follows the byte-array rules of user_uuid: reads may return null, and the flag
        /// cannot switch on while the array is null.
        /// </summary>
        private byte[] _server_id;
        /// <summary>ID of Server</summary>
        [ProtoMember(9, IsRequired = false, Name = @"server_id", DataFormat = DataFormat.Default)]
        public byte[] server_id
        {
            get { return _server_id; }
            set
            {
                _server_id = value;
                OnPropertyChanged(@"server_id");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool server_idSpecified
        {
            get { return _server_id != null; }
            set
            {
                if (value == (_server_id == null))
                    _server_id = value ? server_id : (byte[]) null;
            }
        }

        private bool ShouldSerializeserver_id() => server_idSpecified;

        private void Resetserver_id() => server_idSpecified = false;

        /// <summary>
        /// A second AddrIp in field 10, separate from client_ip in field 8. It is null when not
        /// sent.
        /// </summary>
        private Pb.Net.AddrIp _client_remote_ip;
        /// <summary>Client Remote IP</summary>
        [ProtoMember(10, IsRequired = false, Name = @"client_remote_ip", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_remote_ip
        {
            get { return _client_remote_ip; }
            set
            {
                _client_remote_ip = value;
                OnPropertyChanged(@"client_remote_ip");
            }
        }
        
        /// <summary>
        /// Raised from each public value setter. The Specified setters and Reset methods do not
        /// raise it, so a change made only through a flag produces no notification.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can intercept notifications. The null-conditional invoke does
        /// nothing when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds fields that protobuf-net reads but this contract does not define, so they are
        /// written back out when the object is serialized again. It stays null until the library
        /// first asks for it to be created.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference. The
        /// helper creates the extension object on demand when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>User Login Event (user, secondary user)</summary>
    [global::System.Serializable]
    [ProtoContract(Name = @"EventUserLoginSecondary")]
    public class EventUserLoginSecondary : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Fields 1, 2, 4 and 5 match EventUserLogin by name and number, but field 3 differs in
        /// type. From field 6 on the numbering also differs: secondary_username takes 6, and
        /// cloud_user_name, client_type and client_ip move to 7, 8 and 9.
        /// </summary>
        private uint? _user_id;
        /// <summary>User unique ID</summary>
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            set
            {
                // Any assignment, including 0, makes field 1 present and raises the event.
                _user_id = value;
                OnPropertyChanged(@"user_id");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set
            {
                // Same toggle as in EventUserLogin: true on an absent id stores 0, false on a
                // present one clears it, and a matching state is a no-op.
                if (value == (_user_id == null))
                    _user_id = value ? user_id : (uint?)null;
            }
        }

        private bool ShouldSerializeuser_id() => user_idSpecified;

        private void Resetuser_id() => user_idSpecified = false;

        private string _user_name;
        /// <summary>User Name</summary>
        [ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Absent reads as an empty string.
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged(@"user_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set
            {
                if (value == (_user_name == null))
                    _user_name = value ? user_name : (string) null;
            }
        }

        private bool ShouldSerializeuser_name() => user_nameSpecified;

        private void Resetuser_name() => user_nameSpecified = false;

        /// <summary>
        /// Here client_id is a byte array rather than the Uuid message used by the other two
        /// classes. It therefore gets a Specified flag and follows the byte-array rules: reads may
        /// return null, and the flag cannot switch on while the array is null.
        /// </summary>
        private byte[] _client_id;
        /// <summary>UUID of Client</summary>
        [ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = DataFormat.Default)]
        public byte[] client_id
        {
            get { return _client_id; }
            set
            {
                _client_id = value;
                OnPropertyChanged(@"client_id");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            set
            {
                // With the array null, this assignment stores null again, so only assigning
                // client_id makes it present.
                if (value == (_client_id == null))
                    _client_id = value ? client_id : (byte[]) null;
            }
        }

        private bool ShouldSerializeclient_id() => client_idSpecified;

        private void Resetclient_id() => client_idSpecified = false;

        private string _client_name;
        /// <summary>Client Name</summary>
        [ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged(@"client_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set
            {
                if (value == (_client_name == null))
                    _client_name = value ? client_name : (string) null;
            }
        }

        private bool ShouldSerializeclient_name() => client_nameSpecified;

        private void Resetclient_name() => client_nameSpecified = false;

        private byte[] _user_uuid;
        /// <summary>UUID of User</summary>
        [ProtoMember(5, IsRequired = false, Name = @"user_uuid", DataFormat = DataFormat.Default)]
        public byte[] user_uuid
        {
            // Returns the raw array, possibly null, with no empty fallback.
            get { return _user_uuid; }
            set
            {
                _user_uuid = value;
                OnPropertyChanged(@"user_uuid");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set
            {
                if (value == (_user_uuid == null))
                    _user_uuid = value ? user_uuid : (byte[]) null;
            }
        }

        private bool ShouldSerializeuser_uuid() => user_uuidSpecified;

        private void Resetuser_uuid() => user_uuidSpecified = false;

        /// <summary>
        /// secondary_username takes field 6, where EventUserLogin puts cloud_user_name. The number,
        /// not the name, identifies the field on the wire, so decoding one message type as the
        /// other would put one value in the other's place.
        /// </summary>
        private string _secondary_username;
        /// <summary>Secondary User Name</summary>
        [ProtoMember(6, IsRequired = false, Name = @"secondary_username", DataFormat = DataFormat.Default)]
        public string secondary_username
        {
            get { return _secondary_username ?? ""; }
            set
            {
                _secondary_username = value;
                OnPropertyChanged(@"secondary_username");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool secondary_usernameSpecified
        {
            get { return _secondary_username != null; }
            set
            {
                // Switching on an absent name stores an empty string, which is then written as a
                // present but empty field 6.
                if (value == (_secondary_username == null))
                    _secondary_username = value ? secondary_username : (string) null;
            }
        }

        private bool ShouldSerializesecondary_username() => secondary_usernameSpecified;

        private void Resetsecondary_username() => secondary_usernameSpecified = false;

        private string _cloud_user_name;
        /// <summary>Cloud User Name</summary>
        [ProtoMember(7, IsRequired = false, Name = @"cloud_user_name", DataFormat = DataFormat.Default)]
        public string cloud_user_name
        {
            get { return _cloud_user_name ?? ""; }
            set
            {
                _cloud_user_name = value;
                OnPropertyChanged(@"cloud_user_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool cloud_user_nameSpecified
        {
            get { return _cloud_user_name != null; }
            set
            {
                if (value == (_cloud_user_name == null))
                    _cloud_user_name = value ? cloud_user_name : (string) null;
            }
        }

        private bool ShouldSerializecloud_user_name() => cloud_user_nameSpecified;

        private void Resetcloud_user_name() => cloud_user_nameSpecified = false;

        /// <summary>
        /// Varint-encoded like client_type in EventUserLogin, but under number 8.
        /// </summary>
        private uint? _client_type;
        /// <summary>Client Type</summary>
        [ProtoMember(8, IsRequired = false, Name = @"client_type", DataFormat = DataFormat.TwosComplement)]
        public uint client_type
        {
            get { return _client_type ?? default(uint); }
            set
            {
                _client_type = value;
                OnPropertyChanged(@"client_type");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_typeSpecified
        {
            get { return _client_type != null; }
            set
            {
                if (value == (_client_type == null))
                    _client_type = value ? client_type : (uint?) null;
            }
        }

        private bool ShouldSerializeclient_type() => client_typeSpecified;

        private void Resetclient_type() => client_typeSpecified = false;

        /// <summary>
        /// Field 9 is the highest number in this contract, which has no server_id or
        /// client_remote_ip.
        /// </summary>
        private Pb.Net.AddrIp _client_ip;
        /// <summary>Client IP</summary>
        [ProtoMember(9, IsRequired = false, Name = @"client_ip", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set
            {
                _client_ip = value;
                OnPropertyChanged(@"client_ip");
            }
        }
        
        /// <summary>
        /// Same notification pattern as EventUserLogin. Each instance keeps its own subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        /// <summary>
        /// Unknown fields are stored per instance, lazily, through the same helper.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>User Login Failure Event</summary>
    [global::System.Serializable]
    [ProtoContract(Name = @"EventUserLoginFailure")]
    public class EventUserLoginFailure : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Fields 1 to 5 keep the EventUserLogin layout, including the Uuid message in field 3.
        /// Later fields differ in type and number: client_ip and client_type are strings here.
        /// </summary>
        private uint? _user_id;
        /// <summary>User unique ID</summary>
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.FixedSize)]
        public uint user_id
        {
            // Falls back to 0 when absent, as in the other classes.
            get { return _user_id ?? default(uint); }
            set
            {
                _user_id = value;
                OnPropertyChanged(@"user_id");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set
            {
                if (value == (_user_id == null))
                    _user_id = value ? user_id : (uint?) null;
            }
        }

        private bool ShouldSerializeuser_id() => user_idSpecified;

        private void Resetuser_id() => user_idSpecified = false;

        private string _user_name;
        /// <summary>User Name</summary>
        [ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Absent reads as an empty string, as in the other classes.
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged(@"user_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set
            {
                if (value == (_user_name == null))
                    _user_name = value ? user_name : (string) null;
            }
        }

        private bool ShouldSerializeuser_name() => user_nameSpecified;

        private void Resetuser_name() => user_nameSpecified = false;

        /// <summary>
        /// Same nested Uuid as in EventUserLogin: null omits field 3, and there is no flag.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _client_id;
        /// <summary>UUID of client</summary>
        [ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid client_id
        {
            get { return _client_id; }
            set
            {
                _client_id = value;
                OnPropertyChanged(@"client_id");
            }
        }

        private string _client_name;
        /// <summary>Client Name</summary>
        [ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged(@"client_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set
            {
                if (value == (_client_name == null))
                    _client_name = value ? client_name : (string) null;
            }
        }

        private bool ShouldSerializeclient_name() => client_nameSpecified;

        private void Resetclient_name() => client_nameSpecified = false;

        private byte[] _user_uuid;
        /// <summary>UUID of User</summary>
        [ProtoMember(5, IsRequired = false, Name = @"user_uuid", DataFormat = DataFormat.Default)]
        public byte[] user_uuid
        {
            // May return null; check user_uuidSpecified or null before use.
            get { return _user_uuid; }
            set
            {
                _user_uuid = value;
                OnPropertyChanged(@"user_uuid");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set
            {
                if (value == (_user_uuid == null))
                    _user_uuid = value ? user_uuid : (byte[]) null;
            }
        }

        private bool ShouldSerializeuser_uuid() => user_uuidSpecified;

        private void Resetuser_uuid() => user_uuidSpecified = false;

        /// <summary>
        /// Unlike the AddrIp fields elsewhere, this client_ip in field 6 is free text and follows
        /// the usual string rule: absent reads as an empty string.
        /// </summary>
        private string _client_ip;
        /// <summary>Client IP</summary>
        [ProtoMember(6, IsRequired = false, Name = @"client_ip", DataFormat = DataFormat.Default)]
        public string client_ip
        {
            get { return _client_ip ?? ""; }
            set
            {
                _client_ip = value;
                OnPropertyChanged(@"client_ip");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_ipSpecified
        {
            get { return _client_ip != null; }
            set
            {
                if (value == (_client_ip == null))
                    _client_ip = value ? client_ip : (string) null;
            }
        }

        private bool ShouldSerializeclient_ip() => client_ipSpecified;

        private void Resetclient_ip() => client_ipSpecified = false;

        /// <summary>
        /// client_type is a string in field 7 here. EventUserLogin has a varint uint under the same
        /// number and name, so the two contracts are not interchangeable on the wire.
        /// </summary>
        private string _client_type;
        /// <summary>Client Type</summary>
        [ProtoMember(7, IsRequired = false, Name = @"client_type", DataFormat = DataFormat.Default)]
        public string client_type
        {
            get { return _client_type ?? ""; }
            set
            {
                _client_type = value;
                OnPropertyChanged(@"client_type");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_typeSpecified
        {
            get { return _client_type != null; }
            set
            {
                // As with the other strings, switching the flag on stores an empty string, and
                // switching it off clears the field without notification.
                if (value == (_client_type == null))
                    _client_type = value ? client_type : (string) null;
            }
        }

        private bool ShouldSerializeclient_type() => client_typeSpecified;

        private void Resetclient_type() => client_typeSpecified = false;

        /// <summary>
        /// primary_username takes field 8, the number that client_type has in
        /// EventUserLoginSecondary.
        /// </summary>
        private string _primary_username;
        /// <summary>Primary User Name</summary>
        [ProtoMember(8, IsRequired = false, Name = @"primary_username", DataFormat = DataFormat.Default)]
        public string primary_username
        {
            get { return _primary_username ?? ""; }
            set
            {
                _primary_username = value;
                OnPropertyChanged(@"primary_username");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool primary_usernameSpecified
        {
            get { return _primary_username != null; }
            set
            {
                if (value == (_primary_username == null))
                    _primary_username = value ? primary_username : (string) null;
            }
        }

        private bool ShouldSerializeprimary_username() => primary_usernameSpecified;

        private void Resetprimary_username() => primary_usernameSpecified = false;

        /// <summary>
        /// cloud_user_name sits at field 9 here, versus 6 in EventUserLogin and 7 in
        /// EventUserLoginSecondary.
        /// </summary>
        private string _cloud_user_name;
        /// <summary>Cloud User Name</summary>
        [ProtoMember(9, IsRequired = false, Name = @"cloud_user_name", DataFormat = DataFormat.Default)]
        public string cloud_user_name
        {
            get { return _cloud_user_name ?? ""; }
            set
            {
                _cloud_user_name = value;
                OnPropertyChanged(@"cloud_user_name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool cloud_user_nameSpecified
        {
            get { return _cloud_user_name != null; }
            set
            {
                if (value == (_cloud_user_name == null))
                    _cloud_user_name = value ? cloud_user_name : (string) null;
            }
        }

        private bool ShouldSerializecloud_user_name() => cloud_user_nameSpecified;

        private void Resetcloud_user_name() => cloud_user_nameSpecified = false;

        /// <summary>
        /// Field 10 follows the same getter and flag rules as user_uuid.
        /// </summary>
        private byte[] _server_id;
        /// <summary>ID of Server</summary>
        [ProtoMember(10, IsRequired = false, Name = @"server_id", DataFormat = DataFormat.Default)]
        public byte[] server_id
        {
            get { return _server_id; }
            set
            {
                _server_id = value;
                OnPropertyChanged(@"server_id");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool server_idSpecified
        {
            get { return _server_id != null; }
            set
            {
                if (value == (_server_id == null))
                    _server_id = value ? server_id : (byte[]) null;
            }
        }

        private bool ShouldSerializeserver_id() => server_idSpecified;

        private void Resetserver_id() => server_idSpecified = false;

        /// <summary>
        /// Field 11 is the highest number in this contract. As a nested message, it is omitted
        /// while null.
        /// </summary>
        private Pb.Net.AddrIp _client_remote_ip;
        /// <summary>Client Remote IP</summary>
        [ProtoMember(11, IsRequired = false, Name = @"client_remote_ip", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_remote_ip
        {
            get { return _client_remote_ip; }
            set
            {
                _client_remote_ip = value;
                OnPropertyChanged(@"client_remote_ip");
            }
        }
        
        /// <summary>
        /// Every public setter in this class, including those of the string-typed client_ip and
        /// client_type, raises this with the property name as its argument.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        /// <summary>
        /// Extension data lives in this instance's private field, so copying another instance's
        /// public properties does not carry over the unknown fields held there.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
