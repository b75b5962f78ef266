/*
 * Defines two protobuf-net message contracts for a device connection request. The request carries
 * a list of endpoint strings, an API type, username and password, failover and priority numbers,
 * parent and sibling Gid values, a device id to replace, two flags and a nested
 * AdvancedConnectionSettings message. Each optional scalar sits in a nullable field, so a message
 * can tell "never set" apart from "set to the default", and the serializer writes a field only
 * when its ShouldSerialize method says it is set. Every property setter raises PropertyChanged.
 * Wire fields that the contract does not declare are kept in the extension object, so they survive
 * a read followed by a rewrite.
 */
namespace Pb.Rpc.SvcDeviceMgmt
{
    using global::System;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    /// <summary>
    /// Nested message carried in field 12 of ConnectIpReq. With its one flag unset and no extension
    /// data, an instance serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AdvancedConnectionSettings")]
    public class AdvancedConnectionSettings : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the flag was never set or was reset. The getter then reports false, but the
        /// serializer skips the field, so a receiver sees it as absent rather than as false.
        /// </summary>
        private bool? _force_use_media1;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"force_use_media1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool force_use_media1
        {
            get => _force_use_media1 ?? default(bool);
            // Assigning any value, false included, marks the field present. PropertyChanged fires
            // on every assignment, even when the value is the same as before.
            set { _force_use_media1 = value; OnPropertyChanged(nameof(force_use_media1)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool force_use_media1Specified
        {
            get => _force_use_media1 != null;
            // Acts only when the requested state differs from the current one. Turning it on for
            // an unset field stores the getter's default, so the wire then carries an explicit
            // false; turning it off clears the field. The backing field is written directly, so no
            // PropertyChanged is raised here.
            set { if (value == (_force_use_media1 == null)) _force_use_media1 = value ? this.force_use_media1 : (bool?)null; }
        }
        /// <summary>
        /// protobuf-net finds the ShouldSerialize and Reset methods by the member name after the
        /// prefix, so they must be renamed together with the property for the serializer to keep
        /// finding them.
        /// </summary>
        private bool ShouldSerializeforce_use_media1() => force_use_media1Specified;
        private void Resetforce_use_media1() => force_use_media1Specified = false;

        /// <summary>
        /// Holds fields read from the wire that this contract does not declare. It stays null until
        /// protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a subclass can react to notifications. When there are no subscribers, the
        /// null-conditional call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ConnectIpReq")]
    public class ConnectIpReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Repeated field 1. The list is created once and never replaced, so callers and the
        /// deserializer add to it in place. Each string is written as its own field-1 entry in list
        /// order, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _appEndpoints = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"appEndpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> appEndpoints => _appEndpoints;

        private int? _deviceApiType;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value such as -1 takes ten bytes on
        /// the wire while 1 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"deviceApiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int deviceApiType
        {
            get => _deviceApiType ?? default(int);
            set { _deviceApiType = value; OnPropertyChanged(nameof(deviceApiType)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deviceApiTypeSpecified
        {
            get => _deviceApiType != null;
            set { if (value == (_deviceApiType == null)) _deviceApiType = value ? this.deviceApiType : (int?)null; }
        }
        private bool ShouldSerializedeviceApiType() => deviceApiTypeSpecified;
        private void ResetdeviceApiType() => deviceApiTypeSpecified = false;

        private string _username;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            // An unset username reads as an empty string, so use usernameSpecified, not the value,
            // to tell an absent field from an empty one. Assigning null through the setter clears
            // the field.
            get => _username ?? "";
            set { _username = value; OnPropertyChanged(nameof(username)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool usernameSpecified
        {
            get => _username != null;
            set { if (value == (_username == null)) _username = value ? this.username : null; }
        }
        private bool ShouldSerializeusername() => usernameSpecified;
        private void Resetusername() => usernameSpecified = false;

        private string _password;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get => _password ?? "";
            set { _password = value; OnPropertyChanged(nameof(password)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool passwordSpecified
        {
            get => _password != null;
            set { if (value == (_password == null)) _password = value ? this.password : null; }
        }
        private bool ShouldSerializepassword() => passwordSpecified;
        private void Resetpassword() => passwordSpecified = false;

        private uint? _failoverLevel;
        /// <summary>
        /// For this unsigned field the varint holds the value as is. For example, 300 becomes the
        /// key byte 0x28 (field 5 shifted left by three, wire type 0) followed by the bytes 0xAC
        /// 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"failoverLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint failoverLevel
        {
            get => _failoverLevel ?? default(uint);
            set { _failoverLevel = value; OnPropertyChanged(nameof(failoverLevel)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool failoverLevelSpecified
        {
            get => _failoverLevel != null;
            set { if (value == (_failoverLevel == null)) _failoverLevel = value ? this.failoverLevel : (uint?)null; }
        }
        private bool ShouldSerializefailoverLevel() => failoverLevelSpecified;
        private void ResetfailoverLevel() => failoverLevelSpecified = false;

        private uint? _priority;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint priority
        {
            get => _priority ?? default(uint);
            set { _priority = value; OnPropertyChanged(nameof(priority)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool prioritySpecified
        {
            get => _priority != null;
            set { if (value == (_priority == null)) _priority = value ? this.priority : (uint?)null; }
        }
        private bool ShouldSerializepriority() => prioritySpecified;
        private void Resetpriority() => prioritySpecified = false;

        private global::Pb.CmnSys.Gid _parent_gid;
        /// <summary>
        /// Message-typed fields have no Specified flag: null means absent and is not written.
        /// DefaultValue(null) records that null is the default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"parent_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid parent_gid
        {
            get => _parent_gid;
            set { _parent_gid = value; OnPropertyChanged(nameof(parent_gid)); }
        }

        /// <summary>
        /// Follows the same null-means-absent rule as parent_gid. The two values are separate
        /// fields 7 and 8, and nothing here checks one against the other.
        /// </summary>
        private global::Pb.CmnSys.Gid _sibling_gid;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"sibling_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid sibling_gid
        {
            get => _sibling_gid;
            set { _sibling_gid = value; OnPropertyChanged(nameof(sibling_gid)); }
        }

        private string _device_id_to_be_replaced;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"device_id_to_be_replaced", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id_to_be_replaced
        {
            get => _device_id_to_be_replaced ?? "";
            set { _device_id_to_be_replaced = value; OnPropertyChanged(nameof(device_id_to_be_replaced)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_id_to_be_replacedSpecified
        {
            // Turning this on for an unset id stores an empty string, which is then written as a
            // present, zero-length field.
            get => _device_id_to_be_replaced != null;
            set { if (value == (_device_id_to_be_replaced == null)) _device_id_to_be_replaced = value ? this.device_id_to_be_replaced : null; }
        }
        private bool ShouldSerializedevice_id_to_be_replaced() => device_id_to_be_replacedSpecified;
        private void Resetdevice_id_to_be_replaced() => device_id_to_be_replacedSpecified = false;

        private bool? _reliable_transport;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"reliable_transport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool reliable_transport
        {
            get => _reliable_transport ?? default(bool);
            set { _reliable_transport = value; OnPropertyChanged(nameof(reliable_transport)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reliable_transportSpecified
        {
            get => _reliable_transport != null;
            set { if (value == (_reliable_transport == null)) _reliable_transport = value ? this.reliable_transport : (bool?)null; }
        }
        private bool ShouldSerializereliable_transport() => reliable_transportSpecified;
        private void Resetreliable_transport() => reliable_transportSpecified = false;

        private bool? _use_credentials_to_initialize;
        /// <summary>
        /// Like the other flags, reading false does not show whether false was sent; only
        /// use_credentials_to_initializeSpecified tells the two cases apart.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"use_credentials_to_initialize", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool use_credentials_to_initialize
        {
            get => _use_credentials_to_initialize ?? default(bool);
            set { _use_credentials_to_initialize = value; OnPropertyChanged(nameof(use_credentials_to_initialize)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool use_credentials_to_initializeSpecified
        {
            get => _use_credentials_to_initialize != null;
            set { if (value == (_use_credentials_to_initialize == null)) _use_credentials_to_initialize = value ? this.use_credentials_to_initialize : (bool?)null; }
        }
        private bool ShouldSerializeuse_credentials_to_initialize() => use_credentials_to_initializeSpecified;
        private void Resetuse_credentials_to_initialize() => use_credentials_to_initializeSpecified = false;

        private AdvancedConnectionSettings _advanced_connection_settings;
        /// <summary>
        /// Assigning an instance marks field 12 present even if none of its own fields is set. It
        /// is then written as a zero-length nested message, which a reader receives as an object
        /// rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"advanced_connection_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AdvancedConnectionSettings advanced_connection_settings
        {
            get => _advanced_connection_settings;
            set { _advanced_connection_settings = value; OnPropertyChanged(nameof(advanced_connection_settings)); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IExtensible
        /// reference. The field is passed by ref so the helper can create and store the extension
        /// on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
