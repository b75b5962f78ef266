/*
 * Defines seven protobuf-net message types for access-control events: disconnection, event service
 * offline and restored, certificate validation failure, newly trusted certificate, and input
 * activated and deactivated. Each one carries an access-control type at tag 1 and a system Gid at
 * tag 2. The certificate messages add a server address and fingerprint, the trusted-certificate
 * message also adds user and client identity, and the input messages add a second Gid. Optional
 * enum, string and byte fields keep a nullable backing field, and presence is exposed through the
 * Specified, ShouldSerialize and Reset members that serializers look for. Every public setter
 * raises PropertyChanged, and tags a contract does not declare are kept in a per-instance
 * extension store.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using Pb.CmnSys.AccessControl;

namespace Pb.CmnSys.Events
{
    /// <summary>
    /// Serializable opts the type into .NET runtime serialization as well; the ProtoContract name
    /// fixes the message name protobuf-net reports, so renaming the class does not change it.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "EventAccessControlDisconnected")]
    public class EventAccessControlDisconnected : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means never set or cleared; the nullable backing is what lets a present value equal
        /// to the enum default be told apart from an absent one.
        /// </summary>
        private AccessControlType? _access_control_type;

        /// <summary>
        /// Tag 1 is the field's wire identity; changing it would make already encoded messages
        /// decode this value into another or unknown field. TwosComplement writes the enum as an
        /// ordinary varint rather than zigzag.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "access_control_type", DataFormat = DataFormat.TwosComplement)]
        public AccessControlType access_control_type
        {
            // Absent reads as ACCESS_CONTROL_TYPE_UNKNOWN, so this getter cannot tell an absent
            // type from an explicit UNKNOWN; access_control_typeSpecified can.
            get { return _access_control_type ?? AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set
            {
                // Any assignment, including ACCESS_CONTROL_TYPE_UNKNOWN, makes the field present,
                // so it is then written on serialization even though the getter returns the same
                // value as before.
                _access_control_type = value;
                // Raised on every assignment, even when the new value equals the old one, because
                // no equality check is made first.
                OnPropertyChanged(nameof(access_control_type));
            }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
        /// grids, leaving only the value property visible there.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool access_control_typeSpecified
        {
            // True exactly when a value is stored; an explicitly assigned UNKNOWN still counts as
            // present.
            get { return _access_control_type != null; }
            // Acts only when the requested state differs from the current one. If the field is
            // unset, setting true stores the getter's default, ACCESS_CONTROL_TYPE_UNKNOWN. If it
            // is set, setting false clears it to null. The field is written directly, so no
            // PropertyChanged is raised.
            set { if (value == (_access_control_type == null)) _access_control_type = value ? (this.access_control_type) : (AccessControlType?)null; }
        }
        /// <summary>
        /// Follows protobuf-net's ShouldSerialize{Member} convention and is consulted on write, so
        /// an unset type is left out of the encoded message entirely.
        /// </summary>
        private bool ShouldSerializeaccess_control_type()
        {
            return access_control_typeSpecified;
        }
        /// <summary>
        /// Follows protobuf-net's Reset{Member} convention and returns the value to absent by going
        /// through the presence setter.
        /// </summary>
        private void Resetaccess_control_type()
        {
            access_control_typeSpecified = false;
        }
        /// <summary>
        /// A reference type with no separate presence flag: null is the absent state, and the
        /// getter returns it as is, so readers must handle a missing Gid.
        /// </summary>
        private Gid _access_control_system_gid;
        /// <summary>
        /// DefaultValue(null) matches the absence rule above; a null Gid reference is skipped when
        /// the message is written.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "access_control_system_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            // Assigning null clears the Gid and still raises PropertyChanged.
            set
            {
                _access_control_system_gid = value;
                OnPropertyChanged(nameof(access_control_system_gid));
            }
        }

        /// <summary>
        /// Fired from every public property setter; the presence setters and Reset methods change
        /// state without firing it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual, so subclasses can intercept notifications; the null-conditional invoke makes it
        /// a no-op when nothing is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// protobuf-net calls this to read or store fields whose tags this contract does not
        /// declare; the store is created lazily, only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Holds unknown fields captured during deserialization so they can be written back out,
        /// letting data for tags not declared here survive a round trip through this type.
        /// </summary>
        private IExtension extensionObject;
    }

    /// <summary>
    /// Declares the same fields at the same tags as EventAccessControlDisconnected, so the encoded
    /// bytes of the two are interchangeable; only the contract name and the class the reader picks
    /// tell them apart.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "EventAccessControlEventServiceOffline")]
    public class EventAccessControlEventServiceOffline : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable for the same reason as in the other messages: it separates absent from an
        /// explicit ACCESS_CONTROL_TYPE_UNKNOWN.
        /// </summary>
        private AccessControlType? _access_control_type;

        [ProtoMember(1, IsRequired = false, Name = "access_control_type", DataFormat = DataFormat.TwosComplement)]
        public AccessControlType access_control_type
        {
            // Returns UNKNOWN when nothing was decoded or assigned for tag 1.
            get { return _access_control_type ?? AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set
            {
                _access_control_type = value;
                OnPropertyChanged(nameof(access_control_type));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool access_control_typeSpecified
        {
            get { return _access_control_type != null; }
            // Setting true on an unset field stores ACCESS_CONTROL_TYPE_UNKNOWN instead of leaving
            // it absent; setting false while unset changes nothing.
            set { if (value == (_access_control_type == null)) _access_control_type = value ? (this.access_control_type) : (AccessControlType?)null; }
        }
        /// <summary>
        /// A false result keeps tag 1 out of the written bytes.
        /// </summary>
        private bool ShouldSerializeaccess_control_type()
        {
            return access_control_typeSpecified;
        }
        private void Resetaccess_control_type()
        {
            access_control_typeSpecified = false;
        }
        /// <summary>
        /// A null Gid means the system is not identified in this message.
        /// </summary>
        private Gid _access_control_system_gid;
        [ProtoMember(2, IsRequired = false, Name = "access_control_system_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set
            {
                _access_control_system_gid = value;
                OnPropertyChanged(nameof(access_control_system_gid));
            }
        }

        /// <summary>
        /// Not raised by Resetaccess_control_type or by the Specified setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gives protobuf-net access to this instance's own store of undeclared tags.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }

    /// <summary>
    /// Field layout is identical to the offline message, so data decoded with either class yields
    /// the same type and Gid.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "EventAccessControlEventServiceRestored")]
    public class EventAccessControlEventServiceRestored : IExtensible, INotifyPropertyChanged
    {
        private AccessControlType? _access_control_type;

        [ProtoMember(1, IsRequired = false, Name = "access_control_type", DataFormat = DataFormat.TwosComplement)]
        public AccessControlType access_control_type
        {
            // Reading never yields null; absence shows only through access_control_typeSpecified.
            get { return _access_control_type ?? AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set
            {
                _access_control_type = value;
                OnPropertyChanged(nameof(access_control_type));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool access_control_typeSpecified
        {
            get { return _access_control_type != null; }
            // Same one-way guard: a repeated true or a repeated false leaves the stored value
            // untouched.
            set { if (value == (_access_control_type == null)) _access_control_type = value ? (this.access_control_type) : (AccessControlType?)null; }
        }
        private bool ShouldSerializeaccess_control_type()
        {
            return access_control_typeSpecified;
        }
        private void Resetaccess_control_type()
        {
            access_control_typeSpecified = false;
        }
        /// <summary>
        /// Tag 2 sub-message; the getter returns null when absent, with no substitute default.
        /// </summary>
        private Gid _access_control_system_gid;
        [ProtoMember(2, IsRequired = false, Name = "access_control_system_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set
            {
                _access_control_system_gid = value;
                OnPropertyChanged(nameof(access_control_system_gid));
            }
        }

        /// <summary>
        /// Raised even when an assignment leaves the value unchanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }

    /// <summary>
    /// Adds two optional strings at tags 3 and 4 on top of the common type and system Gid.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "EventAccessControlCertValidationFailed")]
    public class EventAccessControlCertValidationFailed : IExtensible, INotifyPropertyChanged
    {
        private AccessControlType? _access_control_type;

        [ProtoMember(1, IsRequired = false, Name = "access_control_type", DataFormat = DataFormat.TwosComplement)]
        public AccessControlType access_control_type
        {
            get { return _access_control_type ?? AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set
            {
                _access_control_type = value;
                OnPropertyChanged(nameof(access_control_type));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool access_control_typeSpecified
        {
            get { return _access_control_type != null; }
            // Setting true on an unset field makes UNKNOWN present, and it is then serialized.
            set { if (value == (_access_control_type == null)) _access_control_type = value ? (this.access_control_type) : (AccessControlType?)null; }
        }
        private bool ShouldSerializeaccess_control_type()
        {
            return access_control_typeSpecified;
        }
        private void Resetaccess_control_type()
        {
            access_control_typeSpecified = false;
        }
        private Gid _access_control_system_gid;
        [ProtoMember(2, IsRequired = false, Name = "access_control_system_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set
            {
                _access_control_system_gid = value;
                OnPropertyChanged(nameof(access_control_system_gid));
            }
        }
        /// <summary>
        /// Null means absent; an empty string stored explicitly counts as present.
        /// </summary>
        private string _server_address;
        [ProtoMember(3, IsRequired = false, Name = "server_address", DataFormat = DataFormat.Default)]
        public string server_address
        {
            // Absent reads as "", so an empty address and a missing one look the same here;
            // server_addressSpecified distinguishes them.
            get { return _server_address ?? ""; }
            set
            {
                // Assigning null clears presence; assigning "" marks the field present, and it is
                // written as a zero-length string.
                _server_address = value;
                OnPropertyChanged(nameof(server_address));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool server_addressSpecified
        {
            get { return _server_address != null; }
            // Setting true on an unset address stores "", so an empty string is then encoded;
            // setting false discards any stored text.
            set { if (value == (_server_address == null)) _server_address = value ? (this.server_address) : null; }
        }
        /// <summary>
        /// Keeps an absent address off the wire while still writing an explicitly empty one.
        /// </summary>
        private bool ShouldSerializeserver_address()
        {
            return server_addressSpecified;
        }
        private void Resetserver_address()
        {
            server_addressSpecified = false;
        }
        /// <summary>
        /// Uses the same nullable-string scheme as server_address under tag 4; the getter does no
        /// validation or formatting of the fingerprint text.
        /// </summary>
        private string _server_fingerprint;
        [ProtoMember(4, IsRequired = false, Name = "server_fingerprint", DataFormat = DataFormat.Default)]
        public string server_fingerprint
        {
            // Returns "" when no fingerprint was received or assigned.
            get { return _server_fingerprint ?? ""; }
            set
            {
                _server_fingerprint = value;
                OnPropertyChanged(nameof(server_fingerprint));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool server_fingerprintSpecified
        {
            get { return _server_fingerprint != null; }
            // Setting true while unset makes "" present; setting true while set keeps the current
            // text.
            set { if (value == (_server_fingerprint == null)) _server_fingerprint = value ? (this.server_fingerprint) : null; }
        }
        private bool ShouldSerializeserver_fingerprint()
        {
            return server_fingerprintSpecified;
        }
        private void Resetserver_fingerprint()
        {
            server_fingerprintSpecified = false;
        }

        /// <summary>
        /// Notifications cover all four public properties but not their Specified flags.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }

    /// <summary>
    /// Repeats the certificate message's tags 1 to 4 with the same types, then adds user identity
    /// at tags 5 and 6 and client identity at tags 7 and 8.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "EventAccessControlNewCertTrusted")]
    public class EventAccessControlNewCertTrusted : IExtensible, INotifyPropertyChanged
    {
        private AccessControlType? _access_control_type;

        [ProtoMember(1, IsRequired = false, Name = "access_control_type", DataFormat = DataFormat.TwosComplement)]
        public AccessControlType access_control_type
        {
            get { return _access_control_type ?? AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set
            {
                _access_control_type = value;
                OnPropertyChanged(nameof(access_control_type));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool access_control_typeSpecified
        {
            get { return _access_control_type != null; }
            // Setting true on an unset field stores UNKNOWN and marks it present; setting false
            // clears it.
            set { if (value == (_access_control_type == null)) _access_control_type = value ? (this.access_control_type) : (AccessControlType?)null; }
        }
        private bool ShouldSerializeaccess_control_type()
        {
            return access_control_typeSpecified;
        }
        private void Resetaccess_control_type()
        {
            access_control_typeSpecified = false;
        }
        private Gid _access_control_system_gid;
        [ProtoMember(2, IsRequired = false, Name = "access_control_system_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set
            {
                _access_control_system_gid = value;
                OnPropertyChanged(nameof(access_control_system_gid));
            }
        }
        private string _server_address;
        [ProtoMember(3, IsRequired = false, Name = "server_address", DataFormat = DataFormat.Default)]
        public string server_address
        {
            // Absent reads as "", as in the certificate validation message.
            get { return _server_address ?? ""; }
            set
            {
                _server_address = value;
                OnPropertyChanged(nameof(server_address));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool server_addressSpecified
        {
            get { return _server_address != null; }
            set { if (value == (_server_address == null)) _server_address = value ? (this.server_address) : null; }
        }
        private bool ShouldSerializeserver_address()
        {
            return server_addressSpecified;
        }
        private void Resetserver_address()
        {
            server_addressSpecified = false;
        }
        private string _server_fingerprint;
        [ProtoMember(4, IsRequired = false, Name = "server_fingerprint", DataFormat = DataFormat.Default)]
        public string server_fingerprint
        {
            // Empty when no fingerprint is present; check server_fingerprintSpecified to tell the
            // two apart.
            get { return _server_fingerprint ?? ""; }
            set
            {
                _server_fingerprint = value;
                OnPropertyChanged(nameof(server_fingerprint));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool server_fingerprintSpecified
        {
            get { return _server_fingerprint != null; }
            set { if (value == (_server_fingerprint == null)) _server_fingerprint = value ? (this.server_fingerprint) : null; }
        }
        private bool ShouldSerializeserver_fingerprint()
        {
            return server_fingerprintSpecified;
        }
        private void Resetserver_fingerprint()
        {
            server_fingerprintSpecified = false;
        }
        /// <summary>
        /// Byte-array fields get no substitute default, so absent reads as null rather than as an
        /// empty array.
        /// </summary>
        private byte[] _user_uuid;
        [ProtoMember(5, IsRequired = false, Name = "user_uuid", DataFormat = DataFormat.Default)]
        public byte[] user_uuid
        {
            // Returns the stored array reference itself, null included; the array is not copied,
            // so changes a caller makes to the returned array alter this message.
            get { return _user_uuid ?? (null); }
            set
            {
                // Stores the caller's array reference without copying it, so later changes to that
                // array show up here and in what gets serialized.
                _user_uuid = value;
                OnPropertyChanged(nameof(user_uuid));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            // Presence is simply non-null; a zero-length array counts as present and is written.
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? (this.user_uuid) : null; }
        }
        private bool ShouldSerializeuser_uuid()
        {
            // Skips tag 5 on write when no array is stored.
            return user_uuidSpecified;
        }
        private void Resetuser_uuid()
        {
            user_uuidSpecified = false;
        }
        /// <summary>
        /// Tag 6 string with the usual rule: null is absent and "" is present.
        /// </summary>
        private string _user_name;
        [ProtoMember(6, IsRequired = false, Name = "user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Absent reads as "", so user_nameSpecified is needed to tell a missing name from an
            // empty one.
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged(nameof(user_name));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            // Setting true while unset makes "" present; setting false clears the stored name.
            set { if (value == (_user_name == null)) _user_name = value ? (this.user_name) : null; }
        }
        private bool ShouldSerializeuser_name()
        {
            return user_nameSpecified;
        }
        private void Resetuser_name()
        {
            user_nameSpecified = false;
        }
        /// <summary>
        /// Tag 7 bytes; like user_uuid, null is the only absent state.
        /// </summary>
        private byte[] _client_id;
        [ProtoMember(7, IsRequired = false, Name = "client_id", DataFormat = DataFormat.Default)]
        public byte[] client_id
        {
            // Hands back the stored reference without copying it, or null when absent.
            get { return _client_id ?? (null); }
            set
            {
                _client_id = value;
                OnPropertyChanged(nameof(client_id));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
            // A zero-length array still counts as present.
            get { return _client_id != null; }
            set { if (value == (_client_id == null)) _client_id = value ? (this.client_id) : null; }
        }
        private bool ShouldSerializeclient_id()
        {
            return client_idSpecified;
        }
        private void Resetclient_id()
        {
            client_idSpecified = false;
        }
        /// <summary>
        /// Tag 8 string; null backing means absent.
        /// </summary>
        private string _client_name;
        [ProtoMember(8, IsRequired = false, Name = "client_name", DataFormat = DataFormat.Default)]
        public string client_name
        {
            // Returns "" when absent.
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged(nameof(client_name));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            // Setting true while unset stores ""; setting false discards the stored text.
            set { if (value == (_client_name == null)) _client_name = value ? (this.client_name) : null; }
        }
        private bool ShouldSerializeclient_name()
        {
            return client_nameSpecified;
        }
        private void Resetclient_name()
        {
            client_nameSpecified = false;
        }

        /// <summary>
        /// Each of the eight public setters raises this, but the Specified setters and Reset
        /// methods do not.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }

    /// <summary>
    /// Beyond the common two fields, adds a second Gid at tag 3.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "EventAccessControlInputActivated")]
    public class EventAccessControlInputActivated : IExtensible, INotifyPropertyChanged
    {
        private AccessControlType? _access_control_type;

        [ProtoMember(1, IsRequired = false, Name = "access_control_type", DataFormat = DataFormat.TwosComplement)]
        public AccessControlType access_control_type
        {
            // UNKNOWN stands in for an absent type here too.
            get { return _access_control_type ?? AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set
            {
                _access_control_type = value;
                OnPropertyChanged(nameof(access_control_type));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool access_control_typeSpecified
        {
            get { return _access_control_type != null; }
            // Setting true on an unset field stores UNKNOWN; the change raises no notification.
            set { if (value == (_access_control_type == null)) _access_control_type = value ? (this.access_control_type) : (AccessControlType?)null; }
        }
        private bool ShouldSerializeaccess_control_type()
        {
            return access_control_typeSpecified;
        }
        private void Resetaccess_control_type()
        {
            access_control_typeSpecified = false;
        }
        private Gid _access_control_system_gid;
        [ProtoMember(2, IsRequired = false, Name = "access_control_system_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set
            {
                _access_control_system_gid = value;
                OnPropertyChanged(nameof(access_control_system_gid));
            }
        }
        /// <summary>
        /// Null means absent and is not written, following the same rule as the system Gid.
        /// </summary>
        private Gid _external_event_gid;
        [ProtoMember(3, IsRequired = false, Name = "external_event_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid external_event_gid
        {
            // Returns null when no external event Gid is set.
            get { return _external_event_gid; }
            set
            {
                _external_event_gid = value;
                OnPropertyChanged(nameof(external_event_gid));
            }
        }

        /// <summary>
        /// Raised by each of the three property setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }

    /// <summary>
    /// Declares the same fields and tags as EventAccessControlInputActivated, so the encoded bytes
    /// cannot tell the two apart.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "EventAccessControlInputDeactivated")]
    public class EventAccessControlInputDeactivated : IExtensible, INotifyPropertyChanged
    {
        private AccessControlType? _access_control_type;

        [ProtoMember(1, IsRequired = false, Name = "access_control_type", DataFormat = DataFormat.TwosComplement)]
        public AccessControlType access_control_type
        {
            get { return _access_control_type ?? AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set
            {
                _access_control_type = value;
                OnPropertyChanged(nameof(access_control_type));
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool access_control_typeSpecified
        {
            get { return _access_control_type != null; }
            // Changes state only when the request differs from current presence; setting true
            // while unset stores UNKNOWN.
            set { if (value == (_access_control_type == null)) _access_control_type = value ? (this.access_control_type) : (AccessControlType?)null; }
        }
        private bool ShouldSerializeaccess_control_type()
        {
            return access_control_typeSpecified;
        }
        private void Resetaccess_control_type()
        {
            access_control_typeSpecified = false;
        }
        private Gid _access_control_system_gid;
        [ProtoMember(2, IsRequired = false, Name = "access_control_system_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set
            {
                _access_control_system_gid = value;
                OnPropertyChanged(nameof(access_control_system_gid));
            }
        }
        /// <summary>
        /// Tag 3 Gid; a null reference is skipped when the message is written.
        /// </summary>
        private Gid _external_event_gid;
        [ProtoMember(3, IsRequired = false, Name = "external_event_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid external_event_gid
        {
            get { return _external_event_gid; }
            set
            {
                _external_event_gid = value;
                OnPropertyChanged(nameof(external_event_gid));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Exposes this instance's store of fields whose tags the contract does not declare, so
        /// they can be carried through re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }
}
