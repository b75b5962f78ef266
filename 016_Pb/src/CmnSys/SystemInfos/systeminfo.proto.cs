/*
 * Defines the protobuf-net contract for a server description message. It carries identity, names,
 * versions, many unsigned integer capability and flag values, cluster limits and platform details,
 * plus lists of device APIs, help files, installers, rule descriptions and per-device firmware
 * versions. Optional scalar fields keep a nullable backing field so that an absent field and one
 * set to its default stay distinct, and a companion ...Specified property with
 * ShouldSerialize/Reset methods exposes that presence. Nested message fields use null for absent,
 * and repeated fields are read-only lists filled in place. Each value setter raises
 * PropertyChanged, and unknown wire fields are kept in an extension object so they survive a
 * read-write round trip.
 */
namespace Pb.CmnSys.SystemInfos
{
  /// <summary>
  /// Each member's wire identity is its ProtoMember number, not its C# name. Renaming a property
  /// keeps compatibility with data written by other peers, but renumbering or reusing a number
  /// breaks it. IExtensible keeps fields this type does not declare, and INotifyPropertyChanged
  /// lets bindings see setter changes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerInfo")]
  public class ServerInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A new instance has every optional scalar absent, every message field null and every list
    /// empty. Serializing it unchanged therefore writes no fields at all.
    /// </summary>
    public ServerInfo() {}
    
    /// <summary>
    /// Message-typed fields like this one have no Specified companion, because null means absent.
    /// DefaultValue(null) marks null as the value that is not written.
    /// </summary>
    private Gid _server_gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid server_gid
    {
      get { return _server_gid; }
      // Assigning null clears the message so it is no longer written. Like every value setter,
      // this raises PropertyChanged even when the new reference equals the old one.
      set { _server_gid = value; OnPropertyChanged("server_gid"); }
    }

    private string _server_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_name
    {
      // An absent string reads as "" rather than null. A missing field and a sent empty string
      // look the same through this getter, so check server_nameSpecified to learn whether the
      // field was present.
      get { return _server_name ?? ""; }
      set { _server_name = value; OnPropertyChanged("server_name"); }
    }
    /// <summary>
    /// XmlIgnore keeps this presence flag from being written as its own XML element, and
    /// Browsable(false) hides it from property grids. It has no ProtoMember, so it is not itself
    /// part of the wire contract.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool server_nameSpecified
    {
      get { return _server_name != null; }
      // The condition holds only when the requested state differs from the current one. Setting
      // true on an absent field stores the getter's fallback (here ""), so the field becomes
      // present and is written as empty. Setting false on a present field nulls it. A request
      // matching the current state does nothing, and this setter never raises PropertyChanged.
      set { if (value == (_server_name == null)) _server_name = value ? this.server_name : null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel tooling find ShouldSerialize&lt;Name&gt; and
    /// Reset&lt;Name&gt; by name. The member is written only when present, and a reset returns it
    /// to absent. Renaming the property without renaming these breaks that link.
    /// </summary>
    private bool ShouldSerializeserver_name() { return server_nameSpecified; }
    private void Resetserver_name() { server_nameSpecified = false; }

    /// <summary>
    /// machine_name follows the same optional-string pattern as server_name. Its presence is
    /// tracked on its own, and nothing here relates it to hostname.
    /// </summary>
    private string _machine_name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"machine_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string machine_name
    {
      get { return _machine_name ?? ""; }
      set { _machine_name = value; OnPropertyChanged("machine_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool machine_nameSpecified
    {
      get { return _machine_name != null; }
      set { if (value == (_machine_name == null)) _machine_name = value ? this.machine_name : null; }
    }
    private bool ShouldSerializemachine_name() { return machine_nameSpecified; }
    private void Resetmachine_name() { machine_nameSpecified = false; }

    /// <summary>
    /// Numeric scalars keep a nullable backing field so that a 0 sent on the wire and no value at
    /// all remain different states. The getter returns 0 for both.
    /// </summary>
    private ulong? _generation;
    /// <summary>
    /// On an unsigned type, TwosComplement is a plain varint. Values below 128 take one byte, and
    /// the largest ulong values take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"generation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong generation
    {
      get { return _generation ?? default(ulong); }
      set { _generation = value; OnPropertyChanged("generation"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool generationSpecified
    {
      get { return _generation != null; }
      // Worked example: with _generation null, generationSpecified = true stores 0, and the field
      // is then written as 0. With _generation holding 5, generationSpecified = false drops it to
      // null, and the getter reads 0 again.
      set { if (value == (_generation == null)) _generation = value ? this.generation : (ulong?)null; }
    }
    private bool ShouldSerializegeneration() { return generationSpecified; }
    private void Resetgeneration() { generationSpecified = false; }

    /// <summary>
    /// version and platform_version (field 18) are separate optional messages. Either can be null
    /// while the other is set.
    /// </summary>
    private Pb.Eagle.Version _version;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.Version version
    {
      get { return _version; }
      set { _version = value; OnPropertyChanged("version"); }
    }

    /// <summary>
    /// Absent when null. Its contents are defined by ServerCompat, and this class applies no check
    /// to them.
    /// </summary>
    private ServerCompat _server_compat;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"server_compat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ServerCompat server_compat
    {
      get { return _server_compat; }
      set { _server_compat = value; OnPropertyChanged("server_compat"); }
    }

    /// <summary>
    /// Repeated fields are readonly lists created with the instance and have no setter. Callers add
    /// or remove items in place, and protobuf-net adds decoded items to this same list, so merging
    /// into an instance that already holds items appends rather than replaces. None of these
    /// changes raises PropertyChanged, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DeviceApiInfo> _device_apis = new global::System.Collections.Generic.List<DeviceApiInfo>();
    [global::ProtoBuf.ProtoMember(7, Name=@"device_apis", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DeviceApiInfo> device_apis
    {
      get { return _device_apis; }
    }

    private ServerCaps _server_caps;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"server_caps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ServerCaps server_caps
    {
      get { return _server_caps; }
      set { _server_caps = value; OnPropertyChanged("server_caps"); }
    }

    /// <summary>
    /// A bytes field is held as a raw array reference, so changing the array's contents after
    /// assignment changes what will be serialized without raising PropertyChanged.
    /// </summary>
    private byte[] _traits;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"traits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] traits
    {
      // When absent, the getter returns null rather than an empty array, so callers reading traits
      // must handle null.
      get { return _traits ?? null; }
      set { _traits = value; OnPropertyChanged("traits"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool traitsSpecified
    {
      get { return _traits != null; }
      set { if (value == (_traits == null)) _traits = value ? this.traits : null; }
    }
    private bool ShouldSerializetraits() { return traitsSpecified; }
    private void Resettraits() { traitsSpecified = false; }

    /// <summary>
    /// An absent value reads as false, the same as an explicit false. Check backup_enabledSpecified
    /// to tell the two apart.
    /// </summary>
    private bool? _backup_enabled;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"backup_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool backup_enabled
    {
      get { return _backup_enabled ?? default(bool); }
      set { _backup_enabled = value; OnPropertyChanged("backup_enabled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool backup_enabledSpecified
    {
      get { return _backup_enabled != null; }
      set { if (value == (_backup_enabled == null)) _backup_enabled = value ? this.backup_enabled : (bool?)null; }
    }
    private bool ShouldSerializebackup_enabled() { return backup_enabledSpecified; }
    private void Resetbackup_enabled() { backup_enabledSpecified = false; }

    /// <summary>
    /// Capability and flag values like this are stored and written exactly as assigned. This class
    /// gives their bits no meaning and never validates them, so any uint round-trips unchanged.
    /// </summary>
    private uint? _rules_caps;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rules_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rules_caps
    {
      get { return _rules_caps ?? default(uint); }
      set { _rules_caps = value; OnPropertyChanged("rules_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool rules_capsSpecified
    {
      get { return _rules_caps != null; }
      set { if (value == (_rules_caps == null)) _rules_caps = value ? this.rules_caps : (uint?)null; }
    }
    private bool ShouldSerializerules_caps() { return rules_capsSpecified; }
    private void Resetrules_caps() { rules_capsSpecified = false; }

    /// <summary>
    /// Same in-place repeated-field rules as device_apis. Order on the wire follows list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HelpFileInfo> _help_infos = new global::System.Collections.Generic.List<HelpFileInfo>();
    [global::ProtoBuf.ProtoMember(12, Name=@"help_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HelpFileInfo> help_infos
    {
      get { return _help_infos; }
    }

    /// <summary>
    /// Items are messages from the Packages namespace. The list follows the same append-on-merge
    /// rule as the other repeated fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Packages.InstallerInfo> _installer_infos = new global::System.Collections.Generic.List<Pb.CmnSys.Packages.InstallerInfo>();
    [global::ProtoBuf.ProtoMember(13, Name=@"installer_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Packages.InstallerInfo> installer_infos
    {
      get { return _installer_infos; }
    }

    /// <summary>
    /// An absent preference reads as 0, so a consumer cannot treat 0 as a chosen setting without
    /// checking login_preferenceSpecified.
    /// </summary>
    private uint? _login_preference;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"login_preference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint login_preference
    {
      get { return _login_preference ?? default(uint); }
      set { _login_preference = value; OnPropertyChanged("login_preference"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool login_preferenceSpecified
    {
      get { return _login_preference != null; }
      set { if (value == (_login_preference == null)) _login_preference = value ? this.login_preference : (uint?)null; }
    }
    private bool ShouldSerializelogin_preference() { return login_preferenceSpecified; }
    private void Resetlogin_preference() { login_preferenceSpecified = false; }

    private uint? _external_notification_caps;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"external_notification_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint external_notification_caps
    {
      get { return _external_notification_caps ?? default(uint); }
      set { _external_notification_caps = value; OnPropertyChanged("external_notification_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool external_notification_capsSpecified
    {
      get { return _external_notification_caps != null; }
      set { if (value == (_external_notification_caps == null)) _external_notification_caps = value ? this.external_notification_caps : (uint?)null; }
    }
    private bool ShouldSerializeexternal_notification_caps() { return external_notification_capsSpecified; }
    private void Resetexternal_notification_caps() { external_notification_capsSpecified = false; }

    /// <summary>
    /// Enum fields keep a nullable enum so that absence is distinct from any named value.
    /// TwosComplement writes the enum's underlying integer as a varint.
    /// </summary>
    private Pb.Eagle.InstallerType? _installer_type;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"installer_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.Eagle.InstallerType installer_type
    {
      // When absent, the getter returns INSTALLER_TYPE_UNKNOWN. This matches an explicitly sent
      // unknown value unless installer_typeSpecified is checked.
      get { return _installer_type ?? Pb.Eagle.InstallerType.INSTALLER_TYPE_UNKNOWN; }
      set { _installer_type = value; OnPropertyChanged("installer_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool installer_typeSpecified
    {
      get { return _installer_type != null; }
      // Setting installer_typeSpecified = true on an absent field stores INSTALLER_TYPE_UNKNOWN,
      // so that value is then written explicitly.
      set { if (value == (_installer_type == null)) _installer_type = value ? this.installer_type : (Pb.Eagle.InstallerType?)null; }
    }
    private bool ShouldSerializeinstaller_type() { return installer_typeSpecified; }
    private void Resetinstaller_type() { installer_typeSpecified = false; }

    /// <summary>
    /// Same optional-string rules as server_name: "" on read when absent, and presence only through
    /// platform_idSpecified.
    /// </summary>
    private string _platform_id;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"platform_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform_id
    {
      get { return _platform_id ?? ""; }
      set { _platform_id = value; OnPropertyChanged("platform_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool platform_idSpecified
    {
      get { return _platform_id != null; }
      set { if (value == (_platform_id == null)) _platform_id = value ? this.platform_id : null; }
    }
    private bool ShouldSerializeplatform_id() { return platform_idSpecified; }
    private void Resetplatform_id() { platform_idSpecified = false; }

    private Pb.Eagle.Version _platform_version;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"platform_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.Version platform_version
    {
      get { return _platform_version; }
      set { _platform_version = value; OnPropertyChanged("platform_version"); }
    }

    /// <summary>
    /// A signed int with TwosComplement is sign-extended before varint encoding. For example, 0 to
    /// 127 take one byte, while -1 takes ten.
    /// </summary>
    private int? _cluster_max_size;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"cluster_max_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cluster_max_size
    {
      get { return _cluster_max_size ?? default(int); }
      set { _cluster_max_size = value; OnPropertyChanged("cluster_max_size"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool cluster_max_sizeSpecified
    {
      get { return _cluster_max_size != null; }
      // Turning presence on for an absent cluster_max_size stores 0 and writes it. Turning it off
      // discards the current value, with no PropertyChanged.
      set { if (value == (_cluster_max_size == null)) _cluster_max_size = value ? this.cluster_max_size : (int?)null; }
    }
    private bool ShouldSerializecluster_max_size() { return cluster_max_sizeSpecified; }
    private void Resetcluster_max_size() { cluster_max_sizeSpecified = false; }

    /// <summary>
    /// Absent reads as 0, which is also a valid explicit count. cluster_max_device_countSpecified
    /// is the only way to distinguish the two.
    /// </summary>
    private int? _cluster_max_device_count;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"cluster_max_device_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cluster_max_device_count
    {
      get { return _cluster_max_device_count ?? default(int); }
      set { _cluster_max_device_count = value; OnPropertyChanged("cluster_max_device_count"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool cluster_max_device_countSpecified
    {
      get { return _cluster_max_device_count != null; }
      set { if (value == (_cluster_max_device_count == null)) _cluster_max_device_count = value ? this.cluster_max_device_count : (int?)null; }
    }
    private bool ShouldSerializecluster_max_device_count() { return cluster_max_device_countSpecified; }
    private void Resetcluster_max_device_count() { cluster_max_device_countSpecified = false; }

    /// <summary>
    /// Unlike every other *_caps field here, this one is 64 bits wide. Copying it into a uint would
    /// drop the upper 32 bits.
    /// </summary>
    private ulong? _analytic_caps;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"analytic_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong analytic_caps
    {
      get { return _analytic_caps ?? default(ulong); }
      set { _analytic_caps = value; OnPropertyChanged("analytic_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool analytic_capsSpecified
    {
      get { return _analytic_caps != null; }
      set { if (value == (_analytic_caps == null)) _analytic_caps = value ? this.analytic_caps : (ulong?)null; }
    }
    private bool ShouldSerializeanalytic_caps() { return analytic_capsSpecified; }
    private void Resetanalytic_caps() { analytic_capsSpecified = false; }

    /// <summary>
    /// Like the other uint capability fields, absent reads as 0. Storing 0 still marks the field
    /// present, so it is written as an explicit 0.
    /// </summary>
    private uint? _access_control_caps;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"access_control_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint access_control_caps
    {
      get { return _access_control_caps ?? default(uint); }
      set { _access_control_caps = value; OnPropertyChanged("access_control_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool access_control_capsSpecified
    {
      get { return _access_control_caps != null; }
      set { if (value == (_access_control_caps == null)) _access_control_caps = value ? this.access_control_caps : (uint?)null; }
    }
    private bool ShouldSerializeaccess_control_caps() { return access_control_capsSpecified; }
    private void Resetaccess_control_caps() { access_control_capsSpecified = false; }

    private uint? _archive_caps;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"archive_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint archive_caps
    {
      get { return _archive_caps ?? default(uint); }
      set { _archive_caps = value; OnPropertyChanged("archive_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool archive_capsSpecified
    {
      get { return _archive_caps != null; }
      set { if (value == (_archive_caps == null)) _archive_caps = value ? this.archive_caps : (uint?)null; }
    }
    private bool ShouldSerializearchive_caps() { return archive_capsSpecified; }
    private void Resetarchive_caps() { archive_capsSpecified = false; }

    private uint? _device_command_caps;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"device_command_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint device_command_caps
    {
      get { return _device_command_caps ?? default(uint); }
      set { _device_command_caps = value; OnPropertyChanged("device_command_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_command_capsSpecified
    {
      get { return _device_command_caps != null; }
      set { if (value == (_device_command_caps == null)) _device_command_caps = value ? this.device_command_caps : (uint?)null; }
    }
    private bool ShouldSerializedevice_command_caps() { return device_command_capsSpecified; }
    private void Resetdevice_command_caps() { device_command_capsSpecified = false; }

    /// <summary>
    /// Flag fields follow the same rule: an explicit 0 is present and written, while leaving the
    /// field unset writes nothing.
    /// </summary>
    private uint? _search_data_flags;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"search_data_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint search_data_flags
    {
      get { return _search_data_flags ?? default(uint); }
      set { _search_data_flags = value; OnPropertyChanged("search_data_flags"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool search_data_flagsSpecified
    {
      get { return _search_data_flags != null; }
      set { if (value == (_search_data_flags == null)) _search_data_flags = value ? this.search_data_flags : (uint?)null; }
    }
    private bool ShouldSerializesearch_data_flags() { return search_data_flagsSpecified; }
    private void Resetsearch_data_flags() { search_data_flagsSpecified = false; }

    /// <summary>
    /// Stored and written independently of search_data_flags. Nothing in this class keeps the two
    /// consistent.
    /// </summary>
    private uint? _live_matching_data_flags;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"live_matching_data_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint live_matching_data_flags
    {
      get { return _live_matching_data_flags ?? default(uint); }
      set { _live_matching_data_flags = value; OnPropertyChanged("live_matching_data_flags"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool live_matching_data_flagsSpecified
    {
      get { return _live_matching_data_flags != null; }
      set { if (value == (_live_matching_data_flags == null)) _live_matching_data_flags = value ? this.live_matching_data_flags : (uint?)null; }
    }
    private bool ShouldSerializelive_matching_data_flags() { return live_matching_data_flagsSpecified; }
    private void Resetlive_matching_data_flags() { live_matching_data_flagsSpecified = false; }

    private uint? _metadata_retention_caps;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"metadata_retention_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint metadata_retention_caps
    {
      get { return _metadata_retention_caps ?? default(uint); }
      set { _metadata_retention_caps = value; OnPropertyChanged("metadata_retention_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool metadata_retention_capsSpecified
    {
      get { return _metadata_retention_caps != null; }
      set { if (value == (_metadata_retention_caps == null)) _metadata_retention_caps = value ? this.metadata_retention_caps : (uint?)null; }
    }
    private bool ShouldSerializemetadata_retention_caps() { return metadata_retention_capsSpecified; }
    private void Resetmetadata_retention_caps() { metadata_retention_capsSpecified = false; }

    private uint? _face_watch_list_caps;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"face_watch_list_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint face_watch_list_caps
    {
      get { return _face_watch_list_caps ?? default(uint); }
      set { _face_watch_list_caps = value; OnPropertyChanged("face_watch_list_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool face_watch_list_capsSpecified
    {
      get { return _face_watch_list_caps != null; }
      set { if (value == (_face_watch_list_caps == null)) _face_watch_list_caps = value ? this.face_watch_list_caps : (uint?)null; }
    }
    private bool ShouldSerializeface_watch_list_caps() { return face_watch_list_capsSpecified; }
    private void Resetface_watch_list_caps() { face_watch_list_capsSpecified = false; }

    /// <summary>
    /// Optional and independent of face_watch_list_caps. Setting one does not mark the other
    /// present.
    /// </summary>
    private uint? _face_watch_list_matching_quality_caps;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"face_watch_list_matching_quality_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint face_watch_list_matching_quality_caps
    {
      get { return _face_watch_list_matching_quality_caps ?? default(uint); }
      set { _face_watch_list_matching_quality_caps = value; OnPropertyChanged("face_watch_list_matching_quality_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool face_watch_list_matching_quality_capsSpecified
    {
      get { return _face_watch_list_matching_quality_caps != null; }
      set { if (value == (_face_watch_list_matching_quality_caps == null)) _face_watch_list_matching_quality_caps = value ? this.face_watch_list_matching_quality_caps : (uint?)null; }
    }
    private bool ShouldSerializeface_watch_list_matching_quality_caps() { return face_watch_list_matching_quality_capsSpecified; }
    private void Resetface_watch_list_matching_quality_caps() { face_watch_list_matching_quality_capsSpecified = false; }

    private uint? _external_analytics_caps;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"external_analytics_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint external_analytics_caps
    {
      get { return _external_analytics_caps ?? default(uint); }
      set { _external_analytics_caps = value; OnPropertyChanged("external_analytics_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool external_analytics_capsSpecified
    {
      get { return _external_analytics_caps != null; }
      set { if (value == (_external_analytics_caps == null)) _external_analytics_caps = value ? this.external_analytics_caps : (uint?)null; }
    }
    private bool ShouldSerializeexternal_analytics_caps() { return external_analytics_capsSpecified; }
    private void Resetexternal_analytics_caps() { external_analytics_capsSpecified = false; }

    /// <summary>
    /// Same in-place repeated-field rules as the other lists. Items are RuleDescription messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RuleDescription> _analytic_rule_descriptions = new global::System.Collections.Generic.List<RuleDescription>();
    [global::ProtoBuf.ProtoMember(31, Name=@"analytic_rule_descriptions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RuleDescription> analytic_rule_descriptions
    {
      get { return _analytic_rule_descriptions; }
    }

    /// <summary>
    /// Holds key/value entries in the shape protobuf uses for map fields. Because this is a List,
    /// entries keep their order and duplicate keys stay as separate entries, so a lookup must scan
    /// the list or build a dictionary. Under protobuf map semantics the last entry for a repeated
    /// key wins.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CurrentDeviceFirmwareVersionsEntry> _current_device_firmware_versions = new global::System.Collections.Generic.List<CurrentDeviceFirmwareVersionsEntry>();
    [global::ProtoBuf.ProtoMember(32, Name=@"current_device_firmware_versions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CurrentDeviceFirmwareVersionsEntry> current_device_firmware_versions
    {
      get { return _current_device_firmware_versions; }
    }

    /// <summary>
    /// Absent when null. Like the other message fields, it has no Specified property.
    /// </summary>
    private Pb.Eagle.DateTimeZone _date_time_zone;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"date_time_zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.DateTimeZone date_time_zone
    {
      get { return _date_time_zone; }
      set { _date_time_zone = value; OnPropertyChanged("date_time_zone"); }
    }

    /// <summary>
    /// An optional string separate from machine_name (field 3). Each has its own presence, and ""
    /// is read back when absent.
    /// </summary>
    private string _hostname;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"hostname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hostname
    {
      get { return _hostname ?? ""; }
      set { _hostname = value; OnPropertyChanged("hostname"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool hostnameSpecified
    {
      get { return _hostname != null; }
      set { if (value == (_hostname == null)) _hostname = value ? this.hostname : null; }
    }
    private bool ShouldSerializehostname() { return hostnameSpecified; }
    private void Resethostname() { hostnameSpecified = false; }

    private OsType? _os_type;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"os_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public OsType os_type
    {
      // When absent, the getter returns OsType.UNKNOWN. That equals an explicitly sent UNKNOWN
      // unless os_typeSpecified is checked.
      get { return _os_type ?? OsType.UNKNOWN; }
      set { _os_type = value; OnPropertyChanged("os_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool os_typeSpecified
    {
      get { return _os_type != null; }
      set { if (value == (_os_type == null)) _os_type = value ? this.os_type : (OsType?)null; }
    }
    private bool ShouldSerializeos_type() { return os_typeSpecified; }
    private void Resetos_type() { os_typeSpecified = false; }

    /// <summary>
    /// Declared as a plain int rather than an enum, so any integer round-trips and no named values
    /// are applied here. Negative values cost ten bytes, as with cluster_max_size.
    /// </summary>
    private int? _gpu_type;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"gpu_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gpu_type
    {
      get { return _gpu_type ?? default(int); }
      set { _gpu_type = value; OnPropertyChanged("gpu_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool gpu_typeSpecified
    {
      get { return _gpu_type != null; }
      set { if (value == (_gpu_type == null)) _gpu_type = value ? this.gpu_type : (int?)null; }
    }
    private bool ShouldSerializegpu_type() { return gpu_typeSpecified; }
    private void Resetgpu_type() { gpu_typeSpecified = false; }

    /// <summary>
    /// Follows the same uint capability pattern: absent reads as 0, and the field is written only
    /// while access_control_door_filter_capsSpecified is true.
    /// </summary>
    private uint? _access_control_door_filter_caps;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"access_control_door_filter_caps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint access_control_door_filter_caps
    {
      get { return _access_control_door_filter_caps ?? default(uint); }
      set { _access_control_door_filter_caps = value; OnPropertyChanged("access_control_door_filter_caps"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool access_control_door_filter_capsSpecified
    {
      get { return _access_control_door_filter_caps != null; }
      set { if (value == (_access_control_door_filter_caps == null)) _access_control_door_filter_caps = value ? this.access_control_door_filter_caps : (uint?)null; }
    }
    private bool ShouldSerializeaccess_control_door_filter_caps() { return access_control_door_filter_capsSpecified; }
    private void Resetaccess_control_door_filter_caps() { access_control_door_filter_capsSpecified = false; }

    /// <summary>
    /// Raised by every value setter with the property name as a string, even when the value did not
    /// change. Specified setters and list mutations raise nothing.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Handlers run synchronously on the thread that calls the setter. The method is virtual so a
    /// subclass can intercept or add notifications.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
      { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

    /// <summary>
    /// Holds fields read from the wire whose numbers match no ProtoMember here. Data from a newer
    /// schema is therefore written back out instead of lost. The field stays null until
    /// protobuf-net asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reached only through IExtensible.
    /// Extensible.GetExtensionObject creates the store on first request when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// A key/value pair for one element of current_device_firmware_versions. The key is field 1 and
    /// the value is field 2, the layout protobuf uses for a map entry.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CurrentDeviceFirmwareVersionsEntry")]
    public class CurrentDeviceFirmwareVersionsEntry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      public CurrentDeviceFirmwareVersionsEntry() {}
      
      private uint? _key;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint key
      {
        // An absent key reads as 0, so an entry with key 0 and an entry with no key look alike
        // unless keySpecified is checked.
        get { return _key ?? default(uint); }
        set { _key = value; OnPropertyChanged("key"); }
      }
      [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
      public bool keySpecified
      {
        get { return _key != null; }
        // Uses the same toggle rule as the outer class: turning presence on stores 0, turning it
        // off nulls the key, and neither raises PropertyChanged.
        set { if (value == (_key == null)) _key = value ? this.key : (uint?)null; }
      }
      private bool ShouldSerializekey() { return keySpecified; }
      private void Resetkey() { keySpecified = false; }

      /// <summary>
      /// The firmware version message for this key. A null value means absent, and the entry is
      /// then written with its key only.
      /// </summary>
      private Pb.Eagle.Version _value;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Pb.Eagle.Version value
      {
        get { return _value; }
        set { _value = value; OnPropertyChanged("value"); }
      }

      /// <summary>
      /// This nested type has its own PropertyChanged. Changes inside an entry do not raise the
      /// outer ServerInfo event, and neither does adding the entry to the list.
      /// </summary>
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

      /// <summary>
      /// Each entry keeps its own unknown-field store, separate from the outer message's, so extra
      /// fields inside an entry also round-trip.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
