/*
 * Defines protobuf-net message contracts for a root device record (RootInfo) and two small
 * messages it embeds: manufacturer strings and a minimum firmware version. Each optional scalar
 * keeps its value in a nullable or reference backing field, so null means absent on the wire while
 * the public getter returns a default. A paired Specified flag exposes that presence, and the
 * ShouldSerialize/Reset hooks pass it to the serializer so only set fields are written. Property
 * setters raise PropertyChanged for binding, nested messages are plain nullable references, and
 * IExtensible keeps unrecognized fields across a read and write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.SystemInfos
{
    /// <summary>
    /// Holds four optional text fields. A newly constructed instance has none of them present, so
    /// serializing it yields an empty message until a property is assigned.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"RootMfrStrings")]
    public class RootMfrStrings : IExtensible, INotifyPropertyChanged
    {

        /// <summary>
        /// Null here means the field was never set or was read without this tag. It is the only
        /// presence marker and is distinct from an explicit empty string.
        /// </summary>
        private string _part_num;
        /// <summary>
        /// Tags 1 to 4 identify these fields on the wire. Changing a number would make existing
        /// encoded data decode into the wrong field or be dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"part_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string part_num
        {
            // Reads as an empty string when absent, so callers cannot tell unset from set-to-empty
            // through this getter; use part_numSpecified for that.
            get { return _part_num ?? ""; }
            // Assigning null clears presence. Any assignment, even of the current value, raises
            // PropertyChanged with the literal property name, so that string must be kept in step
            // if the property is renamed.
            set { _part_num = value; OnPropertyChanged("part_num"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool part_numSpecified
        {
            // Reports presence, meaning a non-null backing field, not a non-empty value: after
            // part_num = "" this is true.
            get { return _part_num != null; }
            // Acts only when the requested state differs from the current one. Trace: when unset
            // and set to true, value == (true), so the field becomes part_num, which reads "",
            // making an explicit empty string. When set and set to false, false == false, so the
            // field becomes null. Writes go straight to the field, so no PropertyChanged is
            // raised.
            set { if (value == (_part_num == null)) _part_num = value ? part_num : null; }
        }
        /// <summary>
        /// Found by protobuf-net and ComponentModel through its ShouldSerialize name prefix, so the
        /// suffix must match the property name exactly. Returning false keeps tag 1 off the wire,
        /// so an unset field stays absent rather than being written as "".
        /// </summary>
        private bool ShouldSerializepart_num() { return part_numSpecified; }
        /// <summary>
        /// Reset hook for the same naming convention; it clears presence by going through the
        /// Specified setter.
        /// </summary>
        private void Resetpart_num() { part_numSpecified = false; }

        /// <summary>
        /// Same presence pattern as part_num, carried on tag 2; mfr and model below repeat it on
        /// tags 3 and 4.
        /// </summary>
        private string _serial_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serial_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serial_num
        {
            get { return _serial_num ?? ""; }
            set { _serial_num = value; OnPropertyChanged("serial_num"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serial_numSpecified
        {
            get { return _serial_num != null; }
            set { if (value == (_serial_num == null)) _serial_num = value ? serial_num : null; }
        }
        private bool ShouldSerializeserial_num() { return serial_numSpecified; }
        private void Resetserial_num() { serial_numSpecified = false; }

        private string _mfr;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mfr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string mfr
        {
            get { return _mfr ?? ""; }
            set { _mfr = value; OnPropertyChanged("mfr"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mfrSpecified
        {
            get { return _mfr != null; }
            set { if (value == (_mfr == null)) _mfr = value ? mfr : null; }
        }
        private bool ShouldSerializemfr() { return mfrSpecified; }
        private void Resetmfr() { mfrSpecified = false; }

        private string _model;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string model
        {
            get { return _model ?? ""; }
            set { _model = value; OnPropertyChanged("model"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modelSpecified
        {
            get { return _model != null; }
            set { if (value == (_model == null)) _model = value ? model : null; }
        }
        private bool ShouldSerializemodel() { return modelSpecified; }
        private void Resetmodel() { modelSpecified = false; }

        /// <summary>
        /// Raised by every property setter in this class; the Specified setters write their fields
        /// directly and bypass it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can intercept notifications; does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Created lazily by protobuf-net when it meets tags this contract does not declare, so
        /// those bytes survive a decode and re-encode. It stays null for messages that contain only
        /// known fields.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. The shared helper allocates the store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a single optional version string under tag 1; RootInfo references it through tag 25.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"FirmwareVersionsInfo")]
    public class FirmwareVersionsInfo : IExtensible, INotifyPropertyChanged
    {

        private string _minimum_version;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minimum_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string minimum_version
        {
            // The version is free text: nothing in this class parses or compares versions, and
            // both an empty string and an unset field read as "".
            get { return _minimum_version ?? ""; }
            set { _minimum_version = value; OnPropertyChanged("minimum_version"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool minimum_versionSpecified
        {
            get { return _minimum_version != null; }
            set { if (value == (_minimum_version == null)) _minimum_version = value ? minimum_version : null; }
        }
        private bool ShouldSerializeminimum_version() { return minimum_versionSpecified; }
        private void Resetminimum_version() { minimum_versionSpecified = false; }

        /// <summary>
        /// Same notification and extension plumbing as RootMfrStrings; each message instance keeps
        /// its own handlers and its own unknown-field store.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Top-level record with tags 1 to 25 and no gaps. Enums, strings, bytes and the bool use the
    /// presence pattern, tags 5 to 8, 12 to 14, 18 to 20 and 24 to 25 are embedded messages held by
    /// reference, and tag 10 is a repeated list.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name=@"RootInfo")]
    public class RootInfo : IExtensible, INotifyPropertyChanged
    {

        /// <summary>
        /// Optional string under tag 1 with the usual presence semantics; reads "" when absent.
        /// </summary>
        private string _deprecated_device_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deprecated_device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string deprecated_device_id
        {
            get { return _deprecated_device_id ?? ""; }
            set { _deprecated_device_id = value; OnPropertyChanged("deprecated_device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deprecated_device_idSpecified
        {
            get { return _deprecated_device_id != null; }
            set { if (value == (_deprecated_device_id == null)) _deprecated_device_id = value ? deprecated_device_id : null; }
        }
        private bool ShouldSerializedeprecated_device_id() { return deprecated_device_idSpecified; }
        private void Resetdeprecated_device_id() { deprecated_device_idSpecified = false; }

        /// <summary>
        /// A nullable enum lets absence be told apart from the enum's named unknown member.
        /// </summary>
        private DeviceMfg? _mfg;
        /// <summary>
        /// TwosComplement writes the enum's integer value as an ordinary varint rather than a
        /// zigzag encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mfg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DeviceMfg mfg
        {
            // Absent reads as DEVICE_MFG_UNKNOWN, yet mfgSpecified stays false. An explicitly
            // assigned DEVICE_MFG_UNKNOWN is present and will be serialized.
            get { return _mfg ?? DeviceMfg.DEVICE_MFG_UNKNOWN; }
            set { _mfg = value; OnPropertyChanged("mfg"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mfgSpecified
        {
            get { return _mfg != null; }
            // Setting true while absent stores mfg's fallback, DEVICE_MFG_UNKNOWN, so the member
            // becomes explicitly written. The cast gives both branches of the conditional the
            // common type DeviceMfg?.
            set { if (value == (_mfg == null)) _mfg = value ? mfg : (DeviceMfg?)null; }
        }
        private bool ShouldSerializemfg() { return mfgSpecified; }
        private void Resetmfg() { mfgSpecified = false; }

        /// <summary>
        /// root_type, form_factor and api_type follow the same nullable-enum pattern, each with its
        /// own unknown member as the fallback.
        /// </summary>
        private RootType? _root_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RootType root_type
        {
            get { return _root_type ?? RootType.ROOT_TYPE_UNKNOWN; }
            set { _root_type = value; OnPropertyChanged("root_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool root_typeSpecified
        {
            get { return _root_type != null; }
            set { if (value == (_root_type == null)) _root_type = value ? root_type : (RootType?)null; }
        }
        private bool ShouldSerializeroot_type() { return root_typeSpecified; }
        private void Resetroot_type() { root_typeSpecified = false; }

        private DeviceFormFactor? _form_factor;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"form_factor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DeviceFormFactor form_factor
        {
            get { return _form_factor ?? DeviceFormFactor.DEVICE_FORM_FACTOR_UNKNOWN; }
            set { _form_factor = value; OnPropertyChanged("form_factor"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool form_factorSpecified
        {
            get { return _form_factor != null; }
            set { if (value == (_form_factor == null)) _form_factor = value ? form_factor : (DeviceFormFactor?)null; }
        }
        private bool ShouldSerializeform_factor() { return form_factorSpecified; }
        private void Resetform_factor() { form_factorSpecified = false; }

        /// <summary>
        /// Embedded message held as a plain reference with no Specified flag. Presence is simply
        /// non-null, and protobuf-net writes nothing for a null reference.
        /// </summary>
        private DeviceVersionInfo _version_info;
        /// <summary>
        /// DefaultValue(null) marks null as the default for designers and serializers that honor
        /// the attribute.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"version_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DeviceVersionInfo))]
        public DeviceVersionInfo version_info
        {
            // Returns the stored reference as is, possibly null, and nothing creates an empty
            // instance on read, so callers must null-check before reaching into it. Mutating the
            // returned object changes this record without raising PropertyChanged here.
            get { return _version_info; }
            set { _version_info = value; OnPropertyChanged("version_info"); }
        }

        private DeviceBuildInfo _build_info;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"build_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DeviceBuildInfo))]
        public DeviceBuildInfo build_info
        {
            get { return _build_info; }
            set { _build_info = value; OnPropertyChanged("build_info"); }
        }

        /// <summary>
        /// RootMfrStrings, declared above, embedded under tag 7 and null until assigned or decoded.
        /// </summary>
        private RootMfrStrings _root_mfr_strings;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"root_mfr_strings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(RootMfrStrings))]
        public RootMfrStrings root_mfr_strings
        {
            get { return _root_mfr_strings; }
            set { _root_mfr_strings = value; OnPropertyChanged("root_mfr_strings"); }
        }

        private DeviceUserStrings _user_string;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"user_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DeviceUserStrings))]
        public DeviceUserStrings user_string
        {
            get { return _user_string; }
            set { _user_string = value; OnPropertyChanged("user_string"); }
        }

        private string _physical_address;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"physical_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string physical_address
        {
            // An optional string like the others; nothing here checks its format.
            get { return _physical_address ?? ""; }
            set { _physical_address = value; OnPropertyChanged("physical_address"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool physical_addressSpecified
        {
            get { return _physical_address != null; }
            set { if (value == (_physical_address == null)) _physical_address = value ? physical_address : null; }
        }
        private bool ShouldSerializephysical_address() { return physical_addressSpecified; }
        private void Resetphysical_address() { physical_addressSpecified = false; }

        /// <summary>
        /// Readonly and never null. The list is created with the object and has no setter, so
        /// protobuf-net appends decoded tag 10 items into it, and each repeated occurrence on the
        /// wire adds one element, duplicates included.
        /// </summary>
        private readonly List<EntityInfo> _entity_infos = new List<EntityInfo>();
        /// <summary>
        /// Has no ShouldSerialize hook: an empty list contributes nothing to the encoding, so empty
        /// and absent are indistinguishable after a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"entity_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<EntityInfo> entity_infos
        {
            // Adding or removing entries goes through the list itself and raises no
            // PropertyChanged.
            get { return _entity_infos; }
        }

        private DeviceApiType? _api_type;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"api_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DeviceApiType api_type
        {
            get { return _api_type ?? DeviceApiType.DEVICE_API_UNKNOWN; }
            set { _api_type = value; OnPropertyChanged("api_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool api_typeSpecified
        {
            get { return _api_type != null; }
            set { if (value == (_api_type == null)) _api_type = value ? api_type : (DeviceApiType?)null; }
        }
        private bool ShouldSerializeapi_type() { return api_typeSpecified; }
        private void Resetapi_type() { api_typeSpecified = false; }

        private DeviceConnectionProperties _connection_properties;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"connection_properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DeviceConnectionProperties))]
        public DeviceConnectionProperties connection_properties
        {
            get { return _connection_properties; }
            set { _connection_properties = value; OnPropertyChanged("connection_properties"); }
        }

        /// <summary>
        /// A type from another namespace, fully qualified, and handled like the other embedded
        /// messages.
        /// </summary>
        private Pb.Eagle.DateTimeZone _date_time_zone;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"date_time_zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Pb.Eagle.DateTimeZone))]
        public Pb.Eagle.DateTimeZone date_time_zone
        {
            get { return _date_time_zone; }
            set { _date_time_zone = value; OnPropertyChanged("date_time_zone"); }
        }

        private DeviceConnectionStatus _connection_status;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"connection_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DeviceConnectionStatus))]
        public DeviceConnectionStatus connection_status
        {
            get { return _connection_status; }
            set { _connection_status = value; OnPropertyChanged("connection_status"); }
        }

        /// <summary>
        /// A bytes field without a non-null fallback: unlike the strings, an absent value reads
        /// back as null, not an empty array.
        /// </summary>
        private byte[] _originating_id_deprecated;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"originating_id_deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] originating_id_deprecated
        {
            // The ?? (null) fallback makes this getter equivalent to returning the field directly.
            get { return _originating_id_deprecated ?? (null); }
            set { _originating_id_deprecated = value; OnPropertyChanged("originating_id_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool originating_id_deprecatedSpecified
        {
            get { return _originating_id_deprecated != null; }
            // Clearing works as it does for strings. Setting true while absent stores the getter's
            // null fallback, so presence is gained only by assigning an array.
            set { if (value == (_originating_id_deprecated == null)) _originating_id_deprecated = value ? originating_id_deprecated : null; }
        }
        private bool ShouldSerializeoriginating_id_deprecated() { return originating_id_deprecatedSpecified; }
        private void Resetoriginating_id_deprecated() { originating_id_deprecatedSpecified = false; }

        private byte[] _data_store_id_deprecated;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"data_store_id_deprecated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] data_store_id_deprecated
        {
            get { return _data_store_id_deprecated ?? (null); }
            set { _data_store_id_deprecated = value; OnPropertyChanged("data_store_id_deprecated"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool data_store_id_deprecatedSpecified
        {
            get { return _data_store_id_deprecated != null; }
            set { if (value == (_data_store_id_deprecated == null)) _data_store_id_deprecated = value ? data_store_id_deprecated : null; }
        }
        private bool ShouldSerializedata_store_id_deprecated() { return data_store_id_deprecatedSpecified; }
        private void Resetdata_store_id_deprecated() { data_store_id_deprecatedSpecified = false; }

        /// <summary>
        /// A nullable bool lets an unset flag and an explicit false differ on the wire.
        /// </summary>
        private bool? _manually_added;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"manually_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool manually_added
        {
            // Absent reads as false.
            get { return _manually_added ?? default(bool); }
            set { _manually_added = value; OnPropertyChanged("manually_added"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool manually_addedSpecified
        {
            get { return _manually_added != null; }
            // Setting true while absent stores an explicit false, which will then be serialized.
            set { if (value == (_manually_added == null)) _manually_added = value ? manually_added : (bool?)null; }
        }
        private bool ShouldSerializemanually_added() { return manually_addedSpecified; }
        private void Resetmanually_added() { manually_addedSpecified = false; }

        private FirmwareUpgradeStatus _firmware_upgrade_status;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"firmware_upgrade_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FirmwareUpgradeStatus))]
        public FirmwareUpgradeStatus firmware_upgrade_status
        {
            get { return _firmware_upgrade_status; }
            set { _firmware_upgrade_status = value; OnPropertyChanged("firmware_upgrade_status"); }
        }

        private DeviceSetupInfo _setup_info;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"setup_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DeviceSetupInfo))]
        public DeviceSetupInfo setup_info
        {
            get { return _setup_info; }
            set { _setup_info = value; OnPropertyChanged("setup_info"); }
        }

        /// <summary>
        /// Embedded Gid message under tag 20, null until assigned or decoded.
        /// </summary>
        private Gid _gid;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Gid))]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }

        /// <summary>
        /// user_name, replacement_device_id and endpoint_reference_device_id are independent
        /// optional strings; nothing in this class links the id strings to other records.
        /// </summary>
        private string _user_name;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged("user_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? user_name : null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private string _replacement_device_id;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"replacement_device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string replacement_device_id
        {
            get { return _replacement_device_id ?? ""; }
            set { _replacement_device_id = value; OnPropertyChanged("replacement_device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool replacement_device_idSpecified
        {
            get { return _replacement_device_id != null; }
            set { if (value == (_replacement_device_id == null)) _replacement_device_id = value ? replacement_device_id : null; }
        }
        private bool ShouldSerializereplacement_device_id() { return replacement_device_idSpecified; }
        private void Resetreplacement_device_id() { replacement_device_idSpecified = false; }

        private string _endpoint_reference_device_id;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"endpoint_reference_device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string endpoint_reference_device_id
        {
            get { return _endpoint_reference_device_id ?? ""; }
            set { _endpoint_reference_device_id = value; OnPropertyChanged("endpoint_reference_device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool endpoint_reference_device_idSpecified
        {
            get { return _endpoint_reference_device_id != null; }
            set { if (value == (_endpoint_reference_device_id == null)) _endpoint_reference_device_id = value ? endpoint_reference_device_id : null; }
        }
        private bool ShouldSerializeendpoint_reference_device_id() { return endpoint_reference_device_idSpecified; }
        private void Resetendpoint_reference_device_id() { endpoint_reference_device_idSpecified = false; }

        private LocationInfo _location_info;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"location_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(LocationInfo))]
        public LocationInfo location_info
        {
            get { return _location_info; }
            set { _location_info = value; OnPropertyChanged("location_info"); }
        }

        /// <summary>
        /// Tag 25 embeds the FirmwareVersionsInfo declared above; it is null when the decoded
        /// message carried none.
        /// </summary>
        private FirmwareVersionsInfo _firmware_versions_info;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"firmware_versions_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FirmwareVersionsInfo))]
        public FirmwareVersionsInfo firmware_versions_info
        {
            get { return _firmware_versions_info; }
            set { _firmware_versions_info = value; OnPropertyChanged("firmware_versions_info"); }
        }
        /// <summary>
        /// Not raised by the Specified setters, by changes made inside embedded messages, or by
        /// changes to entity_infos.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously on the setter's thread, so a slow subscriber delays every
        /// property assignment.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Unknown-field store for RootInfo, so tags this contract does not declare survive a
        /// decode and re-encode.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
