/*
 * Defines protobuf-net message classes for an entity, a site's health, a device build and a device
 * platform. Each optional scalar sits in a nullable or reference backing field, where null means
 * the field is absent from the message. Public getters return a fallback when the field is absent.
 * The matching Specified, ShouldSerialize and Reset members report or clear that presence, so
 * protobuf-net writes only fields that are present. Property setters raise PropertyChanged, and
 * each class keeps an extension object that protobuf-net uses for fields it does not recognize.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.SystemInfos
{
    /// <summary>
    /// Message with tags 1–7, 15, 16 and sub-message tags 100–108. The class itself does not limit
    /// how many of the 100–108 sub-messages are set at once.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EntityInfo")]
    public class EntityInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
    
        /// <summary>
        /// Null means the field is absent. Any non-null string, including an empty one, counts as
        /// present and is serialized.
        /// </summary>
        private string _deprecated_device_id;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deprecated_device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string deprecated_device_id
        {
            // Absent reads as an empty string, so the getter cannot tell absent from empty; use
            // deprecated_device_idSpecified for that.
            get { return _deprecated_device_id ?? ""; }
            // Assigning null here also clears presence, and it still raises PropertyChanged.
            set { _deprecated_device_id = value; OnPropertyChanged("deprecated_device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_device_idSpecified
        {
            get { return _deprecated_device_id != null; }
            // Acts only when the requested state differs from the current one. Setting true while
            // the field is null stores the getter's fallback "", so the field becomes present and
            // empty. Setting false while it holds a value nulls it. The other two cases do
            // nothing, and no case raises PropertyChanged.
            set { if (value == (_deprecated_device_id == null))_deprecated_device_id = value ? this.deprecated_device_id : null; }
        }
        /// <summary>
        /// protobuf-net checks ShouldSerialize{Name} before writing a member, so an absent field is
        /// skipped on the wire.
        /// </summary>
        private bool ShouldSerializedeprecated_device_id() { return deprecated_device_idSpecified; }
        /// <summary>
        /// Clears the field through the Specified setter, so it is absent afterwards and raises no
        /// change event.
        /// </summary>
        private void Resetdeprecated_device_id() { deprecated_device_idSpecified = false; }
    
        /// <summary>
        /// Null means absent. A stored 0 is still present and is written, unlike a plain uint
        /// default.
        /// </summary>
        private uint? _logical_id;
        
        /// <summary>
        /// TwosComplement writes a plain varint. For a uint this needs one byte for 0–127 and up to
        /// five bytes for large values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint logical_id
        {
            // Absent reads as 0, the same as a stored 0; only logical_idSpecified distinguishes
            // the two.
            get { return _logical_id ?? default(uint); }
            set { _logical_id = value; OnPropertyChanged("logical_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool logical_idSpecified
        {
            get { return _logical_id != null; }
            // For example, on a new instance, logical_idSpecified = true stores 0 and marks the
            // field present, so a 0 is then serialized.
            set { if (value == (_logical_id == null))_logical_id = value ? this.logical_id : (uint?)null; }
        }
        private bool ShouldSerializelogical_id() { return logical_idSpecified; }
        private void Resetlogical_id() { logical_idSpecified = false; }
    
        /// <summary>
        /// Sub-message with no Specified companion: null means absent, and any assigned instance is
        /// written even if all its fields are empty.
        /// </summary>
        private DeviceUserStrings _user_strings;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_strings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DeviceUserStrings user_strings
        {
            get { return _user_strings; }
            set { _user_strings = value; OnPropertyChanged("user_strings"); }
        }
    
        /// <summary>
        /// Null means absent; both true and false count as present once set.
        /// </summary>
        private bool? _enabled;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enabled
        {
            // Absent reads as false, the same as an explicit false.
            get { return _enabled ?? default(bool); }
            set { _enabled = value; OnPropertyChanged("enabled"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool enabledSpecified
        {
            get { return _enabled != null; }
            // Setting true on an absent field stores false and marks it present.
            set { if (value == (_enabled == null))_enabled = value ? this.enabled : (bool?)null; }
        }
        private bool ShouldSerializeenabled() { return enabledSpecified; }
        private void Resetenabled() { enabledSpecified = false; }
    
        /// <summary>
        /// Reference-typed sub-message, so presence is simply whether it is null.
        /// </summary>
        private Gid _gid;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }
    
        /// <summary>
        /// Tag 6, nullable like logical_id, and absent reads as 0.
        /// </summary>
        private uint? _index;
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint index
        {
            get { return _index ?? default(uint); }
            set { _index = value; OnPropertyChanged("index"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool indexSpecified
        {
            get { return _index != null; }
            // Setting true on an absent field stores 0 as a present value.
            set { if (value == (_index == null))_index = value ? this.index : (uint?)null; }
        }
        private bool ShouldSerializeindex() { return indexSpecified; }
        private void Resetindex() { indexSpecified = false; }
    
        /// <summary>
        /// Null means absent, and absent reads as false.
        /// </summary>
        private bool? _paused;
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"paused", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool paused
        {
            get { return _paused ?? default(bool); }
            set { _paused = value; OnPropertyChanged("paused"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pausedSpecified
        {
            get { return _paused != null; }
            // Same toggle rule as the other Specified setters: it only switches between null and
            // the getter's fallback value.
            set { if (value == (_paused == null))_paused = value ? this.paused : (bool?)null; }
        }
        private bool ShouldSerializepaused() { return pausedSpecified; }
        private void Resetpaused() { pausedSpecified = false; }
    
        /// <summary>
        /// Nullable enum: null means absent, and any enum value, including ENTITY_TYPE_UNKNOWN,
        /// counts as present once assigned.
        /// </summary>
        private global::Pb.CmnSys.SystemInfos.EntityType? _entity_type;
        
        /// <summary>
        /// The enum is sent as a varint of its underlying number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"entity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.CmnSys.SystemInfos.EntityType entity_type
        {
            // Absent reads as ENTITY_TYPE_UNKNOWN, which is also what entity_typeSpecified = true
            // would store.
            get { return _entity_type ?? global::Pb.CmnSys.SystemInfos.EntityType.ENTITY_TYPE_UNKNOWN; }
            set { _entity_type = value; OnPropertyChanged("entity_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool entity_typeSpecified
        {
            get { return _entity_type != null; }
            // Casting null to the nullable enum type lets the conditional expression compile with
            // one branch typed as the enum.
            set { if (value == (_entity_type == null))_entity_type = value ? this.entity_type : (global::Pb.CmnSys.SystemInfos.EntityType?)null; }
        }
        private bool ShouldSerializeentity_type() { return entity_typeSpecified; }
        private void Resetentity_type() { entity_typeSpecified = false; }
    
        /// <summary>
        /// Sub-message at tag 16, absent when null.
        /// </summary>
        private LocationInfo _location_info;
        
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"location_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LocationInfo location_info
        {
            get { return _location_info; }
            set { _location_info = value; OnPropertyChanged("location_info"); }
        }
    
        /// <summary>
        /// First of nine sub-message properties at tags 100–108, each absent when null and
        /// independent of the others.
        /// </summary>
        private EntityInfoCamera _entity_info_camera;
        
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"entity_info_camera", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoCamera entity_info_camera
        {
            get { return _entity_info_camera; }
            set { _entity_info_camera = value; OnPropertyChanged("entity_info_camera"); }
        }
    
        private EntityInfoDigitalInput _entity_info_digital_input;
        
        /// <summary>
        /// Tag 101; same null-means-absent rule as the other sub-message properties.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"entity_info_digital_input", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoDigitalInput entity_info_digital_input
        {
            get { return _entity_info_digital_input; }
            set { _entity_info_digital_input = value; OnPropertyChanged("entity_info_digital_input"); }
        }
    
        private EntityInfoDigitalOutput _entity_info_digital_output;
        
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"entity_info_digital_output", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoDigitalOutput entity_info_digital_output
        {
            get { return _entity_info_digital_output; }
            set { _entity_info_digital_output = value; OnPropertyChanged("entity_info_digital_output"); }
        }
    
        private EntityInfoMicrophone _entity_info_microphone;
        
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"entity_info_microphone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoMicrophone entity_info_microphone
        {
            get { return _entity_info_microphone; }
            set { _entity_info_microphone = value; OnPropertyChanged("entity_info_microphone"); }
        }
    
        private EntityInfoPtz _entity_info_ptz;
        
        /// <summary>
        /// Tag 104; same pattern as the other sub-messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"entity_info_ptz", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoPtz entity_info_ptz
        {
            get { return _entity_info_ptz; }
            set { _entity_info_ptz = value; OnPropertyChanged("entity_info_ptz"); }
        }
    
        private EntityInfoSerialPort _entity_info_serial_port;
        
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"entity_info_serial_port", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoSerialPort entity_info_serial_port
        {
            get { return _entity_info_serial_port; }
            set { _entity_info_serial_port = value; OnPropertyChanged("entity_info_serial_port"); }
        }
    
        private EntityInfoSpeaker _entity_info_speaker;
        
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"entity_info_speaker", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoSpeaker entity_info_speaker
        {
            get { return _entity_info_speaker; }
            set { _entity_info_speaker = value; OnPropertyChanged("entity_info_speaker"); }
        }
    
        private EntityInfoAnalyticChannel _entity_info_analytic_channel;
        
        /// <summary>
        /// Tag 107; same pattern as the other sub-messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"entity_info_analytic_channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoAnalyticChannel entity_info_analytic_channel
        {
            get { return _entity_info_analytic_channel; }
            set { _entity_info_analytic_channel = value; OnPropertyChanged("entity_info_analytic_channel"); }
        }
    
        private EntityInfoPresenceDetector _entity_info_presence_detector;
        
        /// <summary>
        /// Tag 108, the last sub-message field of EntityInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"entity_info_presence_detector", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityInfoPresenceDetector entity_info_presence_detector
        {
            get { return _entity_info_presence_detector; }
            set { _entity_info_presence_detector = value; OnPropertyChanged("entity_info_presence_detector"); }
        }
    
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by every property setter in this class with the property's name as written, but
        /// not by the Specified setters or the Reset methods.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual, so a subclass can intercept or add notifications. It does nothing when there
        /// are no subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Starts out null. protobuf-net's Extensible helper creates it only when asked with
        /// createIfMissing true, and uses it for fields this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. It hands the field by reference to the helper, so a
        /// lazily created object is stored back here.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Message with three optional fields: a numeric state, a name and a sub-message identifier.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SiteHealthInfo")]
    public class SiteHealthInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
    
        /// <summary>
        /// Null means absent, and absent reads as 0. The class gives the number no meaning beyond
        /// being a uint.
        /// </summary>
        private uint? _site_health_state;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"site_health_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint site_health_state
        {
            get { return _site_health_state ?? default(uint); }
            set { _site_health_state = value; OnPropertyChanged("site_health_state"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool site_health_stateSpecified
        {
            get { return _site_health_state != null; }
            // Setting true on an absent state stores 0 as a present value; setting false nulls it.
            set { if (value == (_site_health_state == null))_site_health_state = value ? this.site_health_state : (uint?)null; }
        }
        private bool ShouldSerializesite_health_state() { return site_health_stateSpecified; }
        private void Resetsite_health_state() { site_health_stateSpecified = false; }
    
        /// <summary>
        /// Null means absent, and absent reads as "", which is indistinguishable from an empty name
        /// without site_nameSpecified.
        /// </summary>
        private string _site_name;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"site_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string site_name
        {
            get { return _site_name ?? ""; }
            set { _site_name = value; OnPropertyChanged("site_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool site_nameSpecified
        {
            get { return _site_name != null; }
            // Setting true on an absent name stores "" as a present value.
            set { if (value == (_site_name == null))_site_name = value ? this.site_name : null; }
        }
        private bool ShouldSerializesite_name() { return site_nameSpecified; }
        private void Resetsite_name() { site_nameSpecified = false; }
    
        /// <summary>
        /// Sub-message at tag 3, absent when null, with no Specified companion.
        /// </summary>
        private Gid _cluster_gid;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cluster_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid cluster_gid
        {
            get { return _cluster_gid; }
            set { _cluster_gid = value; OnPropertyChanged("cluster_gid"); }
        }
    
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by the three property setters with the property name; Specified setters and Reset
        /// methods stay silent.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Extension storage for unrecognized fields, created lazily by the helper the same way as
        /// in EntityInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Message with two optional enum fields describing a build.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DeviceBuildInfo")]
    public class DeviceBuildInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
    
        /// <summary>
        /// Nullable enum: null means absent, and an explicit DEVICE_BUILD_MODE_UNKNOWN is present
        /// and gets written.
        /// </summary>
        private global::Pb.CmnSys.SystemInfos.DeviceBuildMode? _build_mode;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"build_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.CmnSys.SystemInfos.DeviceBuildMode build_mode
        {
            // Absent reads as DEVICE_BUILD_MODE_UNKNOWN, so use build_modeSpecified to tell absent
            // from an explicit unknown.
            get { return _build_mode ?? global::Pb.CmnSys.SystemInfos.DeviceBuildMode.DEVICE_BUILD_MODE_UNKNOWN; }
            set { _build_mode = value; OnPropertyChanged("build_mode"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool build_modeSpecified
        {
            get { return _build_mode != null; }
            // Setting true on an absent field stores DEVICE_BUILD_MODE_UNKNOWN as a present value.
            set { if (value == (_build_mode == null))_build_mode = value ? this.build_mode : (global::Pb.CmnSys.SystemInfos.DeviceBuildMode?)null; }
        }
        private bool ShouldSerializebuild_mode() { return build_modeSpecified; }
        private void Resetbuild_mode() { build_modeSpecified = false; }
    
        /// <summary>
        /// Same presence rules as build_mode, at tag 2.
        /// </summary>
        private global::Pb.CmnSys.SystemInfos.DeviceBuildType? _build_type;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"build_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.CmnSys.SystemInfos.DeviceBuildType build_type
        {
            // Absent reads as DEVICE_BUILD_TYPE_UNKNOWN.
            get { return _build_type ?? global::Pb.CmnSys.SystemInfos.DeviceBuildType.DEVICE_BUILD_TYPE_UNKNOWN; }
            set { _build_type = value; OnPropertyChanged("build_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool build_typeSpecified
        {
            get { return _build_type != null; }
            // Setting true on an absent field stores DEVICE_BUILD_TYPE_UNKNOWN as a present value.
            set { if (value == (_build_type == null))_build_type = value ? this.build_type : (global::Pb.CmnSys.SystemInfos.DeviceBuildType?)null; }
        }
        private bool ShouldSerializebuild_type() { return build_typeSpecified; }
        private void Resetbuild_type() { build_typeSpecified = false; }
    
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised only by the two property setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Extension storage for unrecognized fields, created on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Message with one optional numeric platform field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DevicePlatform")]
    public class DevicePlatform : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
    
        /// <summary>
        /// Null means absent. The value is an unconstrained uint with no enum mapping in this
        /// class.
        /// </summary>
        private uint? _platform;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint platform
        {
            // Absent reads as 0, so a stored 0 and a missing field look the same here; use
            // platformSpecified.
            get { return _platform ?? default(uint); }
            set { _platform = value; OnPropertyChanged("platform"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool platformSpecified
        {
            get { return _platform != null; }
            // Setting true on an absent field stores 0 as a present value.
            set { if (value == (_platform == null))_platform = value ? this.platform : (uint?)null; }
        }
        private bool ShouldSerializeplatform() { return platformSpecified; }
        private void Resetplatform() { platformSpecified = false; }
    
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised only by the platform setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Extension storage for unrecognized fields, created on demand by the helper.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
