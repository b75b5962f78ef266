/*
 * Defines protobuf-net message contracts for access-control data: an identifier made of two
 * strings, connection info (a type, a binary id and nested connection details), a private
 * counterpart that carries a password, and a group with a nested id, a name and an enabled flag.
 * Each scalar field keeps a nullable backing field, so "not set" stays distinct from an empty or
 * zero value. The public getter substitutes a default, the matching Specified property reports
 * whether the backing field is null, and ShouldSerialize uses that so only set fields reach the
 * wire. Every property setter raises PropertyChanged.
 */
using Pb.CmnSys.AccessControl;
using ProtoBuf;
using System;
using System.Collections.Generic;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.AccessControl
{
    /// <summary>
    /// Two optional strings under tags 1 and 2. AccessControlGroup embeds this type as its id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccessControlId")]
    public class AccessControlId : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Null means the field is absent from the message. An empty string means the field is
        /// present but empty.
        /// </summary>
        private string _root_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"root_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string root_id
        {
            // Reading an unset field gives "" rather than null, so callers must check
            // root_idSpecified to tell unset from empty.
            get { return _root_id ?? ""; }
            // Assigning null makes the field unset again. The event fires even when the new value
            // equals the old one.
            set { _root_id = value; OnPropertyChanged(nameof(root_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool root_idSpecified
        {
            get { return _root_id != null; }
            // The condition holds only when the requested state differs from the current one. For
            // example, Specified=true on an unset field stores "" (the getter's fallback), so tag
            // 1 is then written as an empty string. Specified=false on a set field stores null.
            // This setter writes the backing field directly and raises no PropertyChanged.
            set { if (value == (_root_id == null)) _root_id = value ? this.root_id : default(string); }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to emit tag 1, so an unset field is left out
        /// instead of being written with its default.
        /// </summary>
        private bool ShouldSerializeroot_id() => root_idSpecified;
        /// <summary>
        /// Returns the field to the unset state through the Specified setter.
        /// </summary>
        private void Resetroot_id() => root_idSpecified = false;



        /// <summary>
        /// Tag 2 follows the same null-means-absent pattern as root_id.
        /// </summary>
        private string _entity_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"entity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string entity_id
        {
            get { return _entity_id ?? ""; }
            set { _entity_id = value; OnPropertyChanged(nameof(entity_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool entity_idSpecified
        {
            get { return _entity_id != null; }
            set { if (value == (_entity_id == null)) _entity_id = value ? this.entity_id : default(string); }
        }
        private bool ShouldSerializeentity_id() => entity_idSpecified;
        private void Resetentity_id() => entity_idSpecified = false;
        /// <summary>
        /// Holds fields read from the wire whose tags this contract does not declare, so
        /// serializing the object again keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject allocates the store only when createIfMissing is true.
        /// Otherwise it can hand back null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call makes this a no-op when nothing is subscribed. Handlers run
        /// synchronously inside the property setter that triggered them.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Pairs a connection type and a binary id with nested connection details, which sit under tag
    /// 1000 rather than the next free number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccessControlConnectionInfo")]
    public class AccessControlConnectionInfo : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// A nullable enum keeps "absent" separate from an explicitly sent
        /// ACCESS_CONTROL_TYPE_UNKNOWN.
        /// </summary>
        private AccessControlType? _type;
        /// <summary>
        /// TwosComplement encodes the enum's underlying integer as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AccessControlType type
        {
            // An unset field reads as ACCESS_CONTROL_TYPE_UNKNOWN. Setting typeSpecified=true
            // while unset stores that value explicitly, so tag 1 is then written.
            get { return _type ?? AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set { _type = value; OnPropertyChanged(nameof(type)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? this.type : default(AccessControlType?); }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// The setter keeps the caller's array reference, so changing the array after assigning it
        /// also changes this message.
        /// </summary>
        private byte[] _connection_info_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"connection_info_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] connection_info_id
        {
            // Unlike the string fields, there is no fallback, so an unset id reads as null.
            get { return _connection_info_id; }
            set { _connection_info_id = value; OnPropertyChanged(nameof(connection_info_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool connection_info_idSpecified
        {
            get { return _connection_info_id != null; }
            set { if (value == (_connection_info_id == null)) _connection_info_id = value ? this.connection_info_id : default(byte[]); }
        }
        private bool ShouldSerializeconnection_info_id() => connection_info_idSpecified;
        private void Resetconnection_info_id() => connection_info_idSpecified = false;

        /// <summary>
        /// A sub-message has no Specified flag: it is present when non-null and absent when null.
        /// DefaultValue(null) declares null as its default.
        /// </summary>
        private AcmConnectionInfo _acm_connection_info;
        [global::ProtoBuf.ProtoMemberAttribute(1000, IsRequired = false, Name = @"acm_connection_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AcmConnectionInfo acm_connection_info
        {
            get { return _acm_connection_info; }
            set { _acm_connection_info = value; OnPropertyChanged(nameof(acm_connection_info)); }
        }
        /// <summary>
        /// Each contract class keeps its own store of unrecognised fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Carries the binary id under tag 1 and the nested private details under tag 1000, but no type
    /// field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccessControlConnectionInfoPrivate")]
    public class AccessControlConnectionInfoPrivate : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Same reference-holding, null-when-unset byte array as connection_info_id on
        /// AccessControlConnectionInfo.
        /// </summary>
        private byte[] _connection_info_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"connection_info_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] connection_info_id
        {
            get { return _connection_info_id; }
            set { _connection_info_id = value; OnPropertyChanged(nameof(connection_info_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool connection_info_idSpecified
        {
            get { return _connection_info_id != null; }
            set { if (value == (_connection_info_id == null)) _connection_info_id = value ? this.connection_info_id : default(byte[]); }
        }
        private bool ShouldSerializeconnection_info_id() => connection_info_idSpecified;
        private void Resetconnection_info_id() => connection_info_idSpecified = false;

        /// <summary>
        /// Present only when non-null. This wraps the password-only AcmConnectionInfoPrivate.
        /// </summary>
        private AcmConnectionInfoPrivate _acm_connection_info_private;
        [global::ProtoBuf.ProtoMemberAttribute(1000, IsRequired = false, Name = @"acm_connection_info_private", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AcmConnectionInfoPrivate acm_connection_info_private
        {
            get { return _acm_connection_info_private; }
            set { _acm_connection_info_private = value; OnPropertyChanged(nameof(acm_connection_info_private)); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Server name, address, credentials, port and fingerprint under tags 1 to 6.
    /// AccessControlConnectionInfo nests this type at tag 1000.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AcmConnectionInfo")]
    public class AcmConnectionInfo : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// This and the other string fields of this class read as "" when unset and use their
        /// Specified flag for presence.
        /// </summary>
        private string _server_name;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_name
        {
            get { return _server_name ?? ""; }
            set { _server_name = value; OnPropertyChanged(nameof(server_name)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_nameSpecified
        {
            get { return _server_name != null; }
            set { if (value == (_server_name == null)) _server_name = value ? this.server_name : default(string); }
        }
        private bool ShouldSerializeserver_name() => server_nameSpecified;
        private void Resetserver_name() => server_nameSpecified = false;

        private string _server_address;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"server_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_address
        {
            get { return _server_address ?? ""; }
            set { _server_address = value; OnPropertyChanged(nameof(server_address)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_addressSpecified
        {
            get { return _server_address != null; }
            set { if (value == (_server_address == null)) _server_address = value ? this.server_address : default(string); }
        }
        private bool ShouldSerializeserver_address() => server_addressSpecified;
        private void Resetserver_address() => server_addressSpecified = false;

        private string _username;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            get { return _username ?? ""; }
            set { _username = value; OnPropertyChanged(nameof(username)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool usernameSpecified
        {
            get { return _username != null; }
            set { if (value == (_username == null)) _username = value ? this.username : default(string); }
        }
        private bool ShouldSerializeusername() => usernameSpecified;
        private void Resetusername() => usernameSpecified = false;

        private string _password;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password ?? ""; }
            set { _password = value; OnPropertyChanged(nameof(password)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool passwordSpecified
        {
            get { return _password != null; }
            set { if (value == (_password == null)) _password = value ? this.password : default(string); }
        }
        private bool ShouldSerializepassword() => passwordSpecified;
        private void Resetpassword() => passwordSpecified = false;

        /// <summary>
        /// Nullable so that port 0 sent on the wire differs from no port at all.
        /// </summary>
        private uint? _server_port;
        /// <summary>
        /// TwosComplement writes the uint as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"server_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint server_port
        {
            // An unset port reads as 0, so a caller that sees 0 must check server_portSpecified to
            // know whether it was sent.
            get { return _server_port.GetValueOrDefault(); }
            set { _server_port = value; OnPropertyChanged(nameof(server_port)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_portSpecified
        {
            get { return _server_port != null; }
            // Setting server_portSpecified=true while unset stores 0, which is then written under
            // tag 5.
            set { if (value == (_server_port == null)) _server_port = value ? this.server_port : default(uint?); }
        }
        private bool ShouldSerializeserver_port() => server_portSpecified;
        private void Resetserver_port() => server_portSpecified = false;

        private string _server_fingerprint;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"server_fingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_fingerprint
        {
            get { return _server_fingerprint ?? ""; }
            set { _server_fingerprint = value; OnPropertyChanged(nameof(server_fingerprint)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_fingerprintSpecified
        {
            get { return _server_fingerprint != null; }
            set { if (value == (_server_fingerprint == null)) _server_fingerprint = value ? this.server_fingerprint : default(string); }
        }
        private bool ShouldSerializeserver_fingerprint() => server_fingerprintSpecified;
        private void Resetserver_fingerprint() => server_fingerprintSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Holds only a password under tag 1. The tag is independent of the password tag 4 in
    /// AcmConnectionInfo, because each message numbers its own fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AcmConnectionInfoPrivate")]
    public class AcmConnectionInfoPrivate : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private string _password;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password ?? ""; }
            set { _password = value; OnPropertyChanged(nameof(password)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool passwordSpecified
        {
            get { return _password != null; }
            set { if (value == (_password == null)) _password = value ? this.password : default(string); }
        }
        private bool ShouldSerializepassword() => passwordSpecified;
        private void Resetpassword() => passwordSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Combines a nested AccessControlId, a display name and an enabled flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccessControlGroup")]
    public class AccessControlGroup : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// A sub-message whose presence is null versus non-null, so no Specified pair is needed.
        /// </summary>
        private AccessControlId _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AccessControlId id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged(nameof(id)); }
        }

        /// <summary>
        /// Same string pattern: reads "" when unset, with nameSpecified reporting presence.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged(nameof(name)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? this.name : default(string); }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        /// <summary>
        /// Nullable so that an explicit false can be told apart from a missing flag.
        /// </summary>
        private bool? _enabled;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enabled
        {
            // An unset flag reads as false, identical to an explicit false unless enabledSpecified
            // is checked.
            get { return _enabled.GetValueOrDefault(); }
            set { _enabled = value; OnPropertyChanged(nameof(enabled)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool enabledSpecified
        {
            get { return _enabled != null; }
            // Setting enabledSpecified=true while unset stores false explicitly, so tag 3 is then
            // written as false.
            set { if (value == (_enabled == null)) _enabled = value ? this.enabled : default(bool?); }
        }
        private bool ShouldSerializeenabled() => enabledSpecified;
        private void Resetenabled() => enabledSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
