/*
 * Defines the protobuf-net message contracts for system events: a server found to be incompatible,
 * a hardware error carrying SNMP trap details, a lost server connection, a cluster network failure
 * being detected or resolved, and a field-less central station test message. Every class follows
 * the same scheme: each optional scalar or string sits in a nullable backing field, a getter turns
 * null into a default, and a companion Specified flag plus ShouldSerialize/Reset methods report
 * and control whether the field is present on the wire. Each property setter raises
 * PropertyChanged, and unknown wire fields are kept in a per-instance extension object, so a
 * message can be read and written back without losing data. EventSystemHardwareError holds its
 * bindings as a list of SnmpVariableBindings messages.
 */
namespace Pb.CmnSys.Events {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Message contract that pairs the remote server's identity and version with the local version
    /// and several protocol numbers. Field numbers start at 5, and any numbered field that arrives
    /// but is not declared here is kept in the extension object, not dropped.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventSystemServerIncompatible")]
    public class EventSystemServerIncompatible : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        /// <summary>
        /// Raises PropertyChanged with the given name; with no subscribers it does nothing. It is
        /// virtual, so a subclass can intercept notifications for every property of this message.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Nested message reference; null means the field is absent, and protobuf-net writes
        /// nothing for a null member, so this field has no Specified companion.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _server_uuid;
        /// <summary>
        /// DefaultValue(null) tells tools that honour DefaultValueAttribute that null is the unset
        /// state; the wire tag is 5.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid server_uuid {
            get { return _server_uuid; }
            // Raises PropertyChanged on every assignment, even when the new value equals the old
            // one, so listeners must tolerate repeated notifications.
            set {
                _server_uuid = value;
                this.OnPropertyChanged("server_uuid");
            }
        }
        
        private string _server_name;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_name {
            // Never returns null: an unset name reads as "". Code that must tell "absent" from
            // "sent as empty" has to check server_nameSpecified, not compare with "".
            get { return _server_name ?? ""; }
            set {
                _server_name = value;
                this.OnPropertyChanged("server_name");
            }
        }
        /// <summary>
        /// XmlIgnore stops XmlSerializer from writing the flag as its own element, while the
        /// Specified suffix still lets XmlSerializer use it to decide whether server_name is
        /// emitted; Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_nameSpecified {
            get { return _server_name != null; }
            // Acts only when the requested state differs from the current one. Example: on a fresh
            // instance, setting true stores this.server_name, which is "", so the field becomes
            // present and empty; setting false nulls the field. Neither branch raises
            // PropertyChanged, because it writes the backing field directly.
            set {
                if (value == (_server_name == null))
                    _server_name = value ? this.server_name : (string)null;
            }
        }
        /// <summary>
        /// Found by name through the ShouldSerialize convention, so the field is written only while
        /// the backing value is non-null.
        /// </summary>
        private bool ShouldSerializeserver_name() { return server_nameSpecified; }
        /// <summary>
        /// Reset convention used by designers and serializers; it clears the field back to absent
        /// by setting the Specified flag to false.
        /// </summary>
        private void Resetserver_name() { server_nameSpecified = false; }
        
        /// <summary>
        /// Remote side's version message, tag 7; like server_uuid, null means absent.
        /// </summary>
        private Pb.Legacy.Eagle.Version _server_version;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Version server_version {
            get { return _server_version; }
            set {
                _server_version = value;
                this.OnPropertyChanged("server_version");
            }
        }
        
        /// <summary>
        /// Local side's version message, tag 8, kept in the same message so a receiver can compare
        /// both versions without another lookup.
        /// </summary>
        private Pb.Legacy.Eagle.Version _local_version;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"local_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Version local_version {
            get { return _local_version; }
            set {
                _local_version = value;
                this.OnPropertyChanged("local_version");
            }
        }
        
        private int? _protocol_type;
        /// <summary>
        /// TwosComplement writes a plain varint, so a small non-negative value such as 3 takes one
        /// byte, but any negative int is sign-extended and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"protocol_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int protocol_type {
            // An absent value reads as 0, the same as an explicit 0; only protocol_typeSpecified
            // tells the two apart.
            get { return _protocol_type ?? default(int); }
            set {
                _protocol_type = value;
                this.OnPropertyChanged("protocol_type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool protocol_typeSpecified {
            get { return _protocol_type != null; }
            // Example: with _protocol_type null, setting true compares true with true and stores
            // new int?(0), so field 9 is then written as 0. With _protocol_type 7, setting true
            // compares true with false and leaves 7 unchanged; setting false stores null, after
            // which the getter returns 0.
            set {
                if (value == (_protocol_type == null))
                    _protocol_type = value ? new int?(this.protocol_type) : default(int?);
            }
        }
        private bool ShouldSerializeprotocol_type() { return protocol_typeSpecified; }
        private void Resetprotocol_type() { protocol_typeSpecified = false; }
        
        private uint? _server_protocol_version;
        /// <summary>
        /// For a uint, TwosComplement is an ordinary unsigned varint: 300 is written as two bytes,
        /// and values at or above 2^28 take five.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"server_protocol_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint server_protocol_version {
            get { return _server_protocol_version ?? default(uint); }
            set {
                _server_protocol_version = value;
                this.OnPropertyChanged("server_protocol_version");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_protocol_versionSpecified {
            get { return _server_protocol_version != null; }
            set {
                // Same presence toggle as protocol_typeSpecified: turning it on while unset stores
                // 0, and turning it off drops the value.
                if (value == (_server_protocol_version == null))
                    _server_protocol_version = value ? new uint?(this.server_protocol_version) : default(uint?);
            }
        }
        private bool ShouldSerializeserver_protocol_version() { return server_protocol_versionSpecified; }
        private void Resetserver_protocol_version() { server_protocol_versionSpecified = false; }
        
        private uint? _server_protocol_compat_ver;
        /// <summary>
        /// Tag 11, encoded and defaulted like server_protocol_version; an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"server_protocol_compat_ver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint server_protocol_compat_ver {
            get { return _server_protocol_compat_ver ?? default(uint); }
            set {
                _server_protocol_compat_ver = value;
                this.OnPropertyChanged("server_protocol_compat_ver");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_protocol_compat_verSpecified {
            get { return _server_protocol_compat_ver != null; }
            set {
                if (value == (_server_protocol_compat_ver == null))
                    _server_protocol_compat_ver = value ? new uint?(this.server_protocol_compat_ver) : default(uint?);
            }
        }
        private bool ShouldSerializeserver_protocol_compat_ver() { return server_protocol_compat_verSpecified; }
        private void Resetserver_protocol_compat_ver() { server_protocol_compat_verSpecified = false; }
        
        private uint? _local_protocol_min_work_ver;
        /// <summary>
        /// Tag 12, the last declared field of this message, again an unsigned varint that reads as
        /// 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"local_protocol_min_work_ver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint local_protocol_min_work_ver {
            get { return _local_protocol_min_work_ver ?? default(uint); }
            set {
                _local_protocol_min_work_ver = value;
                this.OnPropertyChanged("local_protocol_min_work_ver");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool local_protocol_min_work_verSpecified {
            get { return _local_protocol_min_work_ver != null; }
            set {
                if (value == (_local_protocol_min_work_ver == null))
                    _local_protocol_min_work_ver = value ? new uint?(this.local_protocol_min_work_ver) : default(uint?);
            }
        }
        private bool ShouldSerializelocal_protocol_min_work_ver() { return local_protocol_min_work_verSpecified; }
        private void Resetlocal_protocol_min_work_ver() { local_protocol_min_work_verSpecified = false; }
        
        /// <summary>
        /// Field-like event; the OnPropertyChanged methods read it, and no other member of this
        /// class raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Created only on demand by GetExtensionObject, so a message without unknown fields
        /// carries no extension storage.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls to store or replay unknown
        /// fields. With createIfMissing false it can return null while nothing is stored; with true
        /// it creates and keeps the extension object in extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Key/value pair of strings used as an element of EventSystemHardwareError.variable_binding;
    /// both fields are optional and use tags 1 and 2.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"SnmpVariableBindings")]
    public class SnmpVariableBindings : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        private string _key;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key {
            // Returns "" while unset, so an element with only val set still yields a non-null key.
            get { return _key ?? ""; }
            set {
                _key = value;
                this.OnPropertyChanged("key");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool keySpecified {
            get { return _key != null; }
            set {
                // Turning the flag on while _key is null stores "", making an empty key present on
                // the wire; turning it off removes it. Neither branch raises PropertyChanged.
                if (value == (_key == null))
                    _key = value ? this.key : (string)null;
            }
        }
        private bool ShouldSerializekey() { return keySpecified; }
        private void Resetkey() { keySpecified = false; }
        
        private string _val;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string val {
            // Same fallback as key: an absent val reads as "".
            get { return _val ?? ""; }
            set {
                _val = value;
                this.OnPropertyChanged("val");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified {
            get { return _val != null; }
            set {
                // Same toggle as keySpecified, applied to val.
                if (value == (_val == null))
                    _val = value ? this.val : (string)null;
            }
        }
        private bool ShouldSerializeval() { return valSpecified; }
        private void Resetval() { valSpecified = false; }
        
        public event PropertyChangedEventHandler PropertyChanged;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Message describing a hardware fault: a signed severity, a text description, two string
    /// identifiers, and a repeated list of SnmpVariableBindings. Declared tags run from 8 to 12.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventSystemHardwareError")]
    public class EventSystemHardwareError : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        /// <summary>
        /// Raises PropertyChanged for scalar and string setters only; changes to the
        /// variable_binding list raise nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        private int? _severity;
        /// <summary>
        /// Signed varint at tag 8: a negative severity costs ten bytes on the wire, while small
        /// non-negative values take one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"severity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int severity {
            get { return _severity ?? default(int); }
            set {
                _severity = value;
                this.OnPropertyChanged("severity");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool severitySpecified {
            get { return _severity != null; }
            set {
                // Example: on a fresh instance, setting severitySpecified to true stores 0 and
                // marks the field present; setting it back to false removes it, and the getter
                // then returns 0 again.
                if (value == (_severity == null))
                    _severity = value ? new int?(this.severity) : default(int?);
            }
        }
        private bool ShouldSerializeseverity() { return severitySpecified; }
        private void Resetseverity() { severitySpecified = false; }
        
        private string _description;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description {
            // An absent description reads as "", so callers can append to it without null checks.
            get { return _description ?? ""; }
            set {
                _description = value;
                this.OnPropertyChanged("description");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified {
            get { return _description != null; }
            set {
                if (value == (_description == null))
                    _description = value ? this.description : (string)null;
            }
        }
        private bool ShouldSerializedescription() { return descriptionSpecified; }
        private void Resetdescription() { descriptionSpecified = false; }
        
        private string _snmp_trap_oid;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"snmp_trap_oid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string snmp_trap_oid {
            // Tag 10, optional string with the same "" fallback and presence rules as description.
            get { return _snmp_trap_oid ?? ""; }
            set {
                _snmp_trap_oid = value;
                this.OnPropertyChanged("snmp_trap_oid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool snmp_trap_oidSpecified {
            get { return _snmp_trap_oid != null; }
            set {
                if (value == (_snmp_trap_oid == null))
                    _snmp_trap_oid = value ? this.snmp_trap_oid : (string)null;
            }
        }
        private bool ShouldSerializesnmp_trap_oid() { return snmp_trap_oidSpecified; }
        private void Resetsnmp_trap_oid() { snmp_trap_oidSpecified = false; }
        
        private string _snmp_object_oid;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"snmp_object_oid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string snmp_object_oid {
            // Tag 11, optional string handled exactly like snmp_trap_oid.
            get { return _snmp_object_oid ?? ""; }
            set {
                _snmp_object_oid = value;
                this.OnPropertyChanged("snmp_object_oid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool snmp_object_oidSpecified {
            get { return _snmp_object_oid != null; }
            set {
                if (value == (_snmp_object_oid == null))
                    _snmp_object_oid = value ? this.snmp_object_oid : (string)null;
            }
        }
        private bool ShouldSerializesnmp_object_oid() { return snmp_object_oidSpecified; }
        private void Resetsnmp_object_oid() { snmp_object_oidSpecified = false; }
        
        /// <summary>
        /// Readonly and created with the instance, so the list is never null; protobuf-net adds
        /// decoded elements to this same instance, and callers fill it with Add instead of
        /// replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Events.SnmpVariableBindings> _variable_binding = new global::System.Collections.Generic.List<Pb.CmnSys.Events.SnmpVariableBindings>();
        /// <summary>
        /// Repeated message field: each element is written as its own tag-12 record in list order,
        /// and an empty list writes nothing, so no Specified flag is needed.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"variable_binding", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Events.SnmpVariableBindings> variable_binding {
            // Getter only; adding or removing elements does not raise PropertyChanged, so
            // observers of this message do not see list changes.
            get { return _variable_binding; }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Message reporting that the connection to a server was lost: the server's identity message,
    /// its name and an error code, with tags 8 to 10.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventSystemServerConnectionLost")]
    public class EventSystemServerConnectionLost : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Nested message reference at tag 8; null means absent, as with the other message-typed
        /// fields in this namespace.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _disconnected_server_uuid;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"disconnected_server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid disconnected_server_uuid {
            get { return _disconnected_server_uuid; }
            set {
                _disconnected_server_uuid = value;
                this.OnPropertyChanged("disconnected_server_uuid");
            }
        }
        
        private string _disconnected_server_name;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"disconnected_server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string disconnected_server_name {
            // Returns "" while unset; use disconnected_server_nameSpecified to find out whether a
            // name was actually sent.
            get { return _disconnected_server_name ?? ""; }
            set {
                _disconnected_server_name = value;
                this.OnPropertyChanged("disconnected_server_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool disconnected_server_nameSpecified {
            get { return _disconnected_server_name != null; }
            set {
                // Presence toggle: turning it on while unset stores "", turning it off clears the
                // name; no change notification is raised.
                if (value == (_disconnected_server_name == null))
                    _disconnected_server_name = value ? this.disconnected_server_name : (string)null;
            }
        }
        private bool ShouldSerializedisconnected_server_name() { return disconnected_server_nameSpecified; }
        private void Resetdisconnected_server_name() { disconnected_server_nameSpecified = false; }
        
        private int? _error;
        /// <summary>
        /// FixedSize encodes the error as four bytes every time (sfixed32), so -1 costs four bytes
        /// rather than the ten a varint would use, and 1 also costs four.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public int error {
            // An absent error reads as 0, so a code of 0 and a missing code look the same unless
            // errorSpecified is checked.
            get { return _error ?? default(int); }
            set {
                _error = value;
                this.OnPropertyChanged("error");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified {
            get { return _error != null; }
            set {
                // On while unset stores 0 as an explicit error code; off drops the field, so
                // nothing is written at tag 10.
                if (value == (_error == null))
                    _error = value ? new int?(this.error) : default(int?);
            }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }
        
        public event PropertyChangedEventHandler PropertyChanged;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Message sent when a cluster network failure is detected, naming both the reporting server
    /// and the failed server. Unlike the other messages, server identities here are raw byte
    /// arrays, not nested messages, so code moving identities between these events must convert
    /// between the two forms.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventSystemClusterNetworkFailureDetected")]
    public class EventSystemClusterNetworkFailureDetected : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Raw bytes at tag 8, written as one length-delimited field; the array is stored as given,
        /// so later changes to the caller's array are visible here.
        /// </summary>
        private byte[] _self_server_uuid;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"self_server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] self_server_uuid {
            // No fallback for byte arrays: an unset value reads as null, so callers must check for
            // null before using it.
            get { return _self_server_uuid; }
            set {
                _self_server_uuid = value;
                this.OnPropertyChanged("self_server_uuid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool self_server_uuidSpecified {
            get { return _self_server_uuid != null; }
            set {
                // Turning the flag off nulls the array and drops the field; the byte-array getter
                // has no non-null default to fall back on.
                if (value == (_self_server_uuid == null))
                    _self_server_uuid = value ? this.self_server_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializeself_server_uuid() { return self_server_uuidSpecified; }
        private void Resetself_server_uuid() { self_server_uuidSpecified = false; }
        
        private string _self_server_name;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"self_server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string self_server_name {
            // An absent name reads as ""; self_server_nameSpecified shows whether one was sent.
            get { return _self_server_name ?? ""; }
            set {
                _self_server_name = value;
                this.OnPropertyChanged("self_server_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool self_server_nameSpecified {
            get { return _self_server_name != null; }
            set {
                if (value == (_self_server_name == null))
                    _self_server_name = value ? this.self_server_name : (string)null;
            }
        }
        private bool ShouldSerializeself_server_name() { return self_server_nameSpecified; }
        private void Resetself_server_name() { self_server_nameSpecified = false; }
        
        private byte[] _failed_server_uuid;
        /// <summary>
        /// Raw identity bytes of the failed server at tag 10, stored and read under the same rules
        /// as self_server_uuid.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"failed_server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] failed_server_uuid {
            get { return _failed_server_uuid; }
            set {
                _failed_server_uuid = value;
                this.OnPropertyChanged("failed_server_uuid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool failed_server_uuidSpecified {
            get { return _failed_server_uuid != null; }
            set {
                if (value == (_failed_server_uuid == null))
                    _failed_server_uuid = value ? this.failed_server_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializefailed_server_uuid() { return failed_server_uuidSpecified; }
        private void Resetfailed_server_uuid() { failed_server_uuidSpecified = false; }
        
        private string _failed_server_name;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"failed_server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string failed_server_name {
            // Name of the failed server; reads as "" when absent.
            get { return _failed_server_name ?? ""; }
            set {
                _failed_server_name = value;
                this.OnPropertyChanged("failed_server_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool failed_server_nameSpecified {
            get { return _failed_server_name != null; }
            set {
                if (value == (_failed_server_name == null))
                    _failed_server_name = value ? this.failed_server_name : (string)null;
            }
        }
        private bool ShouldSerializefailed_server_name() { return failed_server_nameSpecified; }
        private void Resetfailed_server_name() { failed_server_nameSpecified = false; }
        
        private int? _error;
        /// <summary>
        /// Fixed four-byte encoding at tag 12, as in EventSystemServerConnectionLost, where the
        /// same error field uses tag 10.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public int error {
            get { return _error ?? default(int); }
            set {
                _error = value;
                this.OnPropertyChanged("error");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified {
            // Presence is carried by the nullable backing field alone; the int getter cannot tell
            // unset from 0.
            get { return _error != null; }
            set {
                if (value == (_error == null))
                    _error = value ? new int?(this.error) : default(int?);
            }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }
        
        public event PropertyChangedEventHandler PropertyChanged;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Counterpart of EventSystemClusterNetworkFailureDetected for a resolved failure: the same
    /// self fields at tags 8 and 9, then the resolved server's identity and name at tags 10 and 11,
    /// and no error code.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventSystemClusterNetworkFailureResolved")]
    public class EventSystemClusterNetworkFailureResolved : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Raw identity bytes of the reporting server; null means the field is absent.
        /// </summary>
        private byte[] _self_server_uuid;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"self_server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] self_server_uuid {
            get { return _self_server_uuid; }
            set {
                _self_server_uuid = value;
                this.OnPropertyChanged("self_server_uuid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool self_server_uuidSpecified {
            get { return _self_server_uuid != null; }
            set {
                if (value == (_self_server_uuid == null))
                    _self_server_uuid = value ? this.self_server_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializeself_server_uuid() { return self_server_uuidSpecified; }
        private void Resetself_server_uuid() { self_server_uuidSpecified = false; }
        
        private string _self_server_name;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"self_server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string self_server_name {
            // An unset name reads as ""; only self_server_nameSpecified tells absent from empty.
            get { return _self_server_name ?? ""; }
            set {
                _self_server_name = value;
                this.OnPropertyChanged("self_server_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool self_server_nameSpecified {
            get { return _self_server_name != null; }
            set {
                if (value == (_self_server_name == null))
                    _self_server_name = value ? this.self_server_name : (string)null;
            }
        }
        private bool ShouldSerializeself_server_name() { return self_server_nameSpecified; }
        private void Resetself_server_name() { self_server_nameSpecified = false; }
        
        private byte[] _resolved_server_uuid;
        /// <summary>
        /// Identity bytes of the server whose failure was resolved, at tag 10, stored as given.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"resolved_server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] resolved_server_uuid {
            get { return _resolved_server_uuid; }
            set {
                _resolved_server_uuid = value;
                this.OnPropertyChanged("resolved_server_uuid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool resolved_server_uuidSpecified {
            get { return _resolved_server_uuid != null; }
            set {
                if (value == (_resolved_server_uuid == null))
                    _resolved_server_uuid = value ? this.resolved_server_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializeresolved_server_uuid() { return resolved_server_uuidSpecified; }
        private void Resetresolved_server_uuid() { resolved_server_uuidSpecified = false; }
        
        private string _resolved_server_name;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"resolved_server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string resolved_server_name {
            // Returns "" when no name was received.
            get { return _resolved_server_name ?? ""; }
            set {
                _resolved_server_name = value;
                this.OnPropertyChanged("resolved_server_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool resolved_server_nameSpecified {
            get { return _resolved_server_name != null; }
            set {
                // Turning the flag on while unset stores "", so an empty name is then written;
                // turning it off removes the field.
                if (value == (_resolved_server_name == null))
                    _resolved_server_name = value ? this.resolved_server_name : (string)null;
            }
        }
        private bool ShouldSerializeresolved_server_name() { return resolved_server_nameSpecified; }
        private void Resetresolved_server_name() { resolved_server_nameSpecified = false; }
        
        public event PropertyChangedEventHandler PropertyChanged;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Message with no declared fields: it encodes to an empty payload unless the extension object
    /// holds unknown fields from an earlier read.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventSystemCentralStationTestMessage")]
    public class EventSystemCentralStationTestMessage : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        /// <summary>
        /// Kept for the shared INotifyPropertyChanged shape; with no properties, nothing in this
        /// class calls it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Present to satisfy INotifyPropertyChanged; no member of this class raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only place this message keeps data: any fields that arrive on the wire are stored here
        /// and written again when the message is serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
