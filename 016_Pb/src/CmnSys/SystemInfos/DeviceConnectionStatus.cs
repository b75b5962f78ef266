/*
 * Five protobuf-net message contracts describe device connection status, connection properties
 * with nested advanced settings, firmware upgrade progress and rule parameters. Each optional
 * field lives in a nullable or reference backing field, and null there means "absent". The public
 * property hides that null behind a default, and a companion Specified property reads and toggles
 * presence. ShouldSerialize and Reset methods, named the way protobuf-net and
 * System.ComponentModel look for, let serializers skip absent fields. Assigning a property raises
 * INotifyPropertyChanged. The IExtensible plumbing keeps wire fields that the contract does not
 * declare.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Collections;
using global::System.ComponentModel;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

namespace Pb.CmnSys.SystemInfos
{
    /// <summary>
    /// Carries optional fields under tags 1 to 5. Tag numbers, not property names, identify fields
    /// in the protobuf encoding, so changing one breaks reading of data that is already encoded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceConnectionStatus")]
    public class DeviceConnectionStatus : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null in any of these fields means the value was never set or was not on the wire. The
        /// Specified and ShouldSerialize members read exactly this, while the public getters never
        /// return null for it.
        /// </summary>
        private Pb.CmnSys.SystemInfos.DeviceConnectionState? _connection_state;
        private uint? _error_flags;
        private string _app_endpoint;
        private long? _start_time;
        private bool? _connectable;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"connection_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.SystemInfos.DeviceConnectionState connection_state
        {
            // An unset field reads as the UNKNOWN member, so a value explicitly set or received as
            // UNKNOWN looks the same here. Only connection_stateSpecified tells the two apart.
            get { return _connection_state ?? Pb.CmnSys.SystemInfos.DeviceConnectionState.DEVICE_CONNECTION_STATE_UNKNOWN; }
            // The setter stores the value and raises PropertyChanged every time, even if the same
            // value was already held. A non-nullable value cannot clear the field, so clearing
            // goes through connection_stateSpecified = false.
            set { _connection_state = value; OnPropertyChanged("connection_state"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool connection_stateSpecified
        {
            get { return _connection_state != null; }
            // Acts only when the requested presence differs from the current one. If the field is
            // null and true is assigned, true == true, so the getter's UNKNOWN is stored and the
            // field becomes present with that value. If the field is set and false is assigned,
            // false == false, so it becomes null. Assigning true to a set field gives true ==
            // false, so nothing changes. This setter never raises PropertyChanged.
            set { if (value == (_connection_state == null)) _connection_state = value ? connection_state : (Pb.CmnSys.SystemInfos.DeviceConnectionState?)null; }
        }
        /// <summary>
        /// Lets the serializer write field 1 only when it is present, so an unset field is left out
        /// rather than written as UNKNOWN.
        /// </summary>
        private bool ShouldSerializeconnection_state() { return connection_stateSpecified; }
        /// <summary>
        /// Clears through the Specified setter, so resetting raises no PropertyChanged.
        /// </summary>
        private void Resetconnection_state() { connection_stateSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint error_flags
        {
            // Unset reads as 0. A flags value of 0 that was actually received is only
            // distinguishable through error_flagsSpecified.
            get { return _error_flags ?? default(uint); }
            set { _error_flags = value; OnPropertyChanged("error_flags"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool error_flagsSpecified
        {
            get { return _error_flags != null; }
            // Marking an unset field present stores 0, which the getter supplies.
            set { if (value == (_error_flags == null)) _error_flags = value ? error_flags : (uint?)null; }
        }
        private bool ShouldSerializeerror_flags() { return error_flagsSpecified; }
        private void Reseterror_flags() { error_flagsSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"app_endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string app_endpoint
        {
            // Unset reads as an empty string. Assigning "" marks the field present, so it is
            // written as an empty string, whereas assigning null clears it and still raises
            // PropertyChanged.
            get { return _app_endpoint ?? ""; }
            set { _app_endpoint = value; OnPropertyChanged("app_endpoint"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool app_endpointSpecified
        {
            get { return _app_endpoint != null; }
            // Marking an unset string present stores "" from the getter, not null.
            set { if (value == (_app_endpoint == null)) _app_endpoint = value ? app_endpoint : (string)null; }
        }
        private bool ShouldSerializeapp_endpoint() { return app_endpointSpecified; }
        private void Resetapp_endpoint() { app_endpointSpecified = false; }

        /// <summary>
        /// TwosComplement on a long means a plain varint with no zigzag step. A negative start_time
        /// is sign-extended and takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long start_time
        {
            get { return _start_time ?? default(long); }
            set { _start_time = value; OnPropertyChanged("start_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
            get { return _start_time != null; }
            set { if (value == (_start_time == null)) _start_time = value ? start_time : (long?)null; }
        }
        private bool ShouldSerializestart_time() { return start_timeSpecified; }
        private void Resetstart_time() { start_timeSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"connectable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool connectable
        {
            // Unset reads as false, the same as an explicit false. connectableSpecified separates
            // them.
            get { return _connectable ?? default(bool); }
            set { _connectable = value; OnPropertyChanged("connectable"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool connectableSpecified
        {
            get { return _connectable != null; }
            set { if (value == (_connectable == null)) _connectable = value ? connectable : (bool?)null; }
        }
        private bool ShouldSerializeconnectable() { return connectableSpecified; }
        private void Resetconnectable() { connectableSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual, so a derived class can observe or suppress notifications. Every property setter
        /// in this class goes through here.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate first, so a handler that unsubscribes on another thread between
            // the check and the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Starts null. protobuf-net fills it with fields whose tags this class does not declare,
        /// so they can be written back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to the library helper, which creates the store on demand when createIfMissing
        /// is true and otherwise may hand back null if nothing has been kept yet.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Holds one optional bool under tag 1. It appears as field 6 of DeviceConnectionProperties.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AdvancedConnectionSettings")]
    public class AdvancedConnectionSettings : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private bool? _force_use_media1;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"force_use_media1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool force_use_media1
        {
            // Unset reads as false, identical to an explicit false unless
            // force_use_media1Specified is checked.
            get { return _force_use_media1 ?? default(bool); }
            set { _force_use_media1 = value; OnPropertyChanged("force_use_media1"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool force_use_media1Specified
        {
            get { return _force_use_media1 != null; }
            // Same presence rules as the other Specified setters: true on an unset field stores
            // false and marks it present, and false clears it, all without raising
            // PropertyChanged.
            set { if (value == (_force_use_media1 == null)) _force_use_media1 = value ? force_use_media1 : (bool?)null; }
        }
        private bool ShouldSerializeforce_use_media1() { return force_use_media1Specified; }
        private void Resetforce_use_media1() { force_use_media1Specified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            // Same delegate copy as in the other classes, guarding against a concurrent
            // unsubscribe.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Combines five optional scalar fields with presence tracking and one nested message at tag 6
    /// that has no Specified companion.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceConnectionProperties")]
    public class DeviceConnectionProperties : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _failover_level;
        private uint? _priority;
        private bool? _is_active;
        private bool? _reliable_transport;
        private Pb.CmnSys.SystemInfos.DeviceEncryptionMode? _encryption_mode;
        private Pb.CmnSys.SystemInfos.AdvancedConnectionSettings _advanced_connection_settings;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failover_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint failover_level
        {
            // Unset reads as 0. Nothing here bounds failover_level, so any uint is stored and
            // serialized as given.
            get { return _failover_level ?? default(uint); }
            set { _failover_level = value; OnPropertyChanged("failover_level"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool failover_levelSpecified
        {
            get { return _failover_level != null; }
            set { if (value == (_failover_level == null)) _failover_level = value ? failover_level : (uint?)null; }
        }
        private bool ShouldSerializefailover_level() { return failover_levelSpecified; }
        private void Resetfailover_level() { failover_levelSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint priority
        {
            // Unset reads as 0. Like failover_level, priority is not range-checked.
            get { return _priority ?? default(uint); }
            set { _priority = value; OnPropertyChanged("priority"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool prioritySpecified
        {
            get { return _priority != null; }
            set { if (value == (_priority == null)) _priority = value ? priority : (uint?)null; }
        }
        private bool ShouldSerializepriority() { return prioritySpecified; }
        private void Resetpriority() { prioritySpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_active
        {
            // Unset reads as false. is_activeSpecified distinguishes an explicit false.
            get { return _is_active ?? default(bool); }
            set { _is_active = value; OnPropertyChanged("is_active"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool is_activeSpecified
        {
            get { return _is_active != null; }
            set { if (value == (_is_active == null)) _is_active = value ? is_active : (bool?)null; }
        }
        private bool ShouldSerializeis_active() { return is_activeSpecified; }
        private void Resetis_active() { is_activeSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reliable_transport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool reliable_transport
        {
            // Unset reads as false, the same as an explicit false.
            get { return _reliable_transport ?? default(bool); }
            set { _reliable_transport = value; OnPropertyChanged("reliable_transport"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool reliable_transportSpecified
        {
            get { return _reliable_transport != null; }
            set { if (value == (_reliable_transport == null)) _reliable_transport = value ? reliable_transport : (bool?)null; }
        }
        private bool ShouldSerializereliable_transport() { return reliable_transportSpecified; }
        private void Resetreliable_transport() { reliable_transportSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"encryption_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.SystemInfos.DeviceEncryptionMode encryption_mode
        {
            // Unset reads as DEVICE_ENCRYPTION_MODE_UNKNOWN, not whatever member has the
            // underlying value 0.
            get { return _encryption_mode ?? Pb.CmnSys.SystemInfos.DeviceEncryptionMode.DEVICE_ENCRYPTION_MODE_UNKNOWN; }
            set { _encryption_mode = value; OnPropertyChanged("encryption_mode"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool encryption_modeSpecified
        {
            get { return _encryption_mode != null; }
            // Marking an unset field present stores DEVICE_ENCRYPTION_MODE_UNKNOWN from the
            // getter.
            set { if (value == (_encryption_mode == null)) _encryption_mode = value ? encryption_mode : (Pb.CmnSys.SystemInfos.DeviceEncryptionMode?)null; }
        }
        private bool ShouldSerializeencryption_mode() { return encryption_modeSpecified; }
        private void Resetencryption_mode() { encryption_modeSpecified = false; }

        /// <summary>
        /// A reference-typed nested message, so presence is simply non-null and there is no
        /// Specified, ShouldSerialize or Reset member. DefaultValue(null) tells ComponentModel that
        /// null is the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"advanced_connection_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.SystemInfos.AdvancedConnectionSettings advanced_connection_settings
        {
            // Unlike the scalar properties, this returns null when unset, so callers must
            // null-check before reading force_use_media1.
            get { return _advanced_connection_settings; }
            // Fires only when the reference is replaced. Changing a field on the existing nested
            // object raises that object's own PropertyChanged, not this one.
            set { _advanced_connection_settings = value; OnPropertyChanged("advanced_connection_settings"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Keeps undeclared wire fields for this message, in the same way as in the other classes.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Holds six optional fields under tags 1 to 6, tracked for presence in the same way as the
    /// classes above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirmwareUpgradeStatus")]
    public class FirmwareUpgradeStatus : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.SystemInfos.FirmwareUpgradeState? _firmware_upgrade_state;
        private uint? _version;
        private uint? _subVersion;
        private long? _timestamp;
        private uint? _progress;
        private int? _error;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"firmware_upgrade_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.SystemInfos.FirmwareUpgradeState firmware_upgrade_state
        {
            // Unset reads as FIRMWARE_UPGRADE_STATE_UNKNOWN. firmware_upgrade_stateSpecified
            // separates that from an explicit UNKNOWN.
            get { return _firmware_upgrade_state ?? Pb.CmnSys.SystemInfos.FirmwareUpgradeState.FIRMWARE_UPGRADE_STATE_UNKNOWN; }
            set { _firmware_upgrade_state = value; OnPropertyChanged("firmware_upgrade_state"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool firmware_upgrade_stateSpecified
        {
            get { return _firmware_upgrade_state != null; }
            set { if (value == (_firmware_upgrade_state == null)) _firmware_upgrade_state = value ? firmware_upgrade_state : (Pb.CmnSys.SystemInfos.FirmwareUpgradeState?)null; }
        }
        private bool ShouldSerializefirmware_upgrade_state() { return firmware_upgrade_stateSpecified; }
        private void Resetfirmware_upgrade_state() { firmware_upgrade_stateSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
            // Unset reads as 0 for version. subVersion below is independent, and either can be
            // present without the other.
            get { return _version ?? default(uint); }
            set { _version = value; OnPropertyChanged("version"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            set { if (value == (_version == null)) _version = value ? version : (uint?)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"subVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint subVersion
        {
            // Unset reads as 0. The property name is camelCase and matches the wire Name, so
            // renaming it changes only the C# side, not the tag.
            get { return _subVersion ?? default(uint); }
            set { _subVersion = value; OnPropertyChanged("subVersion"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool subVersionSpecified
        {
            get { return _subVersion != null; }
            set { if (value == (_subVersion == null)) _subVersion = value ? subVersion : (uint?)null; }
        }
        private bool ShouldSerializesubVersion() { return subVersionSpecified; }
        private void ResetsubVersion() { subVersionSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long timestamp
        {
            // Unset reads as 0. As with start_time, a negative timestamp becomes a ten-byte
            // varint.
            get { return _timestamp ?? default(long); }
            set { _timestamp = value; OnPropertyChanged("timestamp"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            set { if (value == (_timestamp == null)) _timestamp = value ? timestamp : (long?)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint progress
        {
            // Unset reads as 0. No upper bound is applied, so a value above any expected maximum
            // is stored and sent unchanged.
            get { return _progress ?? default(uint); }
            set { _progress = value; OnPropertyChanged("progress"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool progressSpecified
        {
            get { return _progress != null; }
            set { if (value == (_progress == null)) _progress = value ? progress : (uint?)null; }
        }
        private bool ShouldSerializeprogress() { return progressSpecified; }
        private void Resetprogress() { progressSpecified = false; }

        /// <summary>
        /// Signed with TwosComplement, so an error of -1 is sign-extended to 64 bits and written as
        /// a ten-byte varint, while small positive codes take one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            // Unset reads as 0, so a missing error and an explicit 0 look the same unless
            // errorSpecified is checked.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Marking an unset error present stores 0.
            set { if (value == (_error == null)) _error = value ? error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            // Same guarded invocation, shared by all six setters.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Every field is an optional string under tags 1 to 6. Values, limits and defaults are kept as
    /// text, and this class neither parses them nor checks them against type or each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParameter")]
    public class RuleParameter : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private string _name;
        private string _type;
        private string _min_value;
        private string _max_value;
        private string _default_value;
        private string _valid_values;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Unset reads as "". Because a null assignment clears presence, name = null and
            // nameSpecified = false both leave field 1 out of the encoding.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Marking an unset name present stores "", so an empty name is then serialized.
            set { if (value == (_name == null)) _name = value ? name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string type
        {
            // The type text is stored as given; nothing here maps it to a .NET type or checks the
            // other fields against it.
            get { return _type ?? ""; }
            set { _type = value; OnPropertyChanged("type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? type : (string)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"min_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string min_value
        {
            // min_value and max_value are independent strings, so no ordering between them is
            // enforced here.
            get { return _min_value ?? ""; }
            set { _min_value = value; OnPropertyChanged("min_value"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool min_valueSpecified
        {
            get { return _min_value != null; }
            set { if (value == (_min_value == null)) _min_value = value ? min_value : (string)null; }
        }
        private bool ShouldSerializemin_value() { return min_valueSpecified; }
        private void Resetmin_value() { min_valueSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string max_value
        {
            get { return _max_value ?? ""; }
            set { _max_value = value; OnPropertyChanged("max_value"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool max_valueSpecified
        {
            get { return _max_value != null; }
            set { if (value == (_max_value == null)) _max_value = value ? max_value : (string)null; }
        }
        private bool ShouldSerializemax_value() { return max_valueSpecified; }
        private void Resetmax_value() { max_valueSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"default_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string default_value
        {
            // default_value is not compared with min_value, max_value or valid_values in this
            // class.
            get { return _default_value ?? ""; }
            set { _default_value = value; OnPropertyChanged("default_value"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool default_valueSpecified
        {
            get { return _default_value != null; }
            set { if (value == (_default_value == null)) _default_value = value ? default_value : (string)null; }
        }
        private bool ShouldSerializedefault_value() { return default_valueSpecified; }
        private void Resetdefault_value() { default_valueSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"valid_values", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string valid_values
        {
            // The whole list is held as one string; this class neither splits nor validates it.
            get { return _valid_values ?? ""; }
            set { _valid_values = value; OnPropertyChanged("valid_values"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool valid_valuesSpecified
        {
            get { return _valid_values != null; }
            // Same toggle rules as the other string fields: true on an unset field stores "", and
            // false clears it.
            set { if (value == (_valid_values == null)) _valid_values = value ? valid_values : (string)null; }
        }
        private bool ShouldSerializevalid_values() { return valid_valuesSpecified; }
        private void Resetvalid_values() { valid_valuesSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            // Same delegate copy, protecting against a handler removed concurrently.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extension storage for RuleParameter, created lazily like the others, so undeclared tags
        /// survive a read and write cycle.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
