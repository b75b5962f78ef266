/*
 * Defines protobuf-net message contracts for saved device connection records, infrared LED
 * settings, and analytics sensor points and regions. Each class serializes through
 * attribute-tagged members and raises PropertyChanged whenever a value or nested-message setter
 * runs. Optional scalars live in nullable backing fields so that presence is kept apart from
 * value. Getters hand back the type default or an empty string when nothing is stored, while the
 * paired Specified property and the ShouldSerialize/Reset methods read and clear that presence.
 * Repeated members are read-only lists filled in place, and the container messages
 * (DeviceConnections, IrLedConfigs, Region) wrap a list of the item message. Each class keeps a
 * lazily created extension object for protobuf-net's extension support.
 */
namespace Pb.Dev.SavedConnectionDesc {
  /// <summary>
  /// The contract name DeviceConnection is the message name used in schemas, but the wire format
  /// carries only the numeric tags on each ProtoMember. Renaming a C# member therefore leaves
  /// stored data readable, while changing a tag number does not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceConnection")]
  public class DeviceConnection : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The backing list is readonly and created with the object, so app_endpoints is never null.
    /// The collection cannot be replaced, only edited, and adding or removing items raises no
    /// PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Legacy.If.AppEndpointStr> _app_endpoints = new global::System.Collections.Generic.List<global::Pb.Legacy.If.AppEndpointStr>();
    public global::System.Collections.Generic.List<global::Pb.Legacy.If.AppEndpointStr> app_endpoints
    {
      // Returns the same list instance on every call, so a reference taken earlier sees all later
      // changes.
      get { return _app_endpoints; }
    }
  
    private readonly global::System.Collections.Generic.List<global::Pb.Dev.SavedConnectionDesc.EntityIdLogicalId> _entity_logical_ids = new global::System.Collections.Generic.List<global::Pb.Dev.SavedConnectionDesc.EntityIdLogicalId>();
    /// <summary>
    /// Tag 20 holds repeated EntityIdLogicalId entries. protobuf-net fills this get-only list by
    /// adding to it, so deserializing into an object that already has entries appends to them
    /// rather than replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, Name=@"entity_logical_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Dev.SavedConnectionDesc.EntityIdLogicalId> entity_logical_ids
    {
      get { return _entity_logical_ids; }
    }
  
    /// <summary>
    /// Null means the field is absent. An explicitly assigned empty string is a present value, and
    /// ShouldSerializedevice_id still reports it as worth writing.
    /// </summary>
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      // Null is reported as an empty string, so this getter cannot tell absent from empty;
      // device_idSpecified can.
      get { return _device_id ?? ""; }
      // Assigning null here also clears presence. The event fires on every assignment, even when
      // the value is unchanged.
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
        /// grids. Its getter only reports whether the backing field holds a non-null value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      // State changes only when the requested flag differs from the current one. Setting true on
      // an absent field stores the getter's default (an empty string here), and setting false on a
      // present field resets it to null; the other two cases do nothing. For example, with
      // _device_id null, device_idSpecified = true leaves device_id as "" but now present. This
      // setter raises no PropertyChanged.
      set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize&lt;name&gt; by naming convention and calls it to decide
    /// whether to write the field, so only present values go on the wire.
    /// </summary>
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    /// <summary>
    /// Reset&lt;name&gt; is the matching convention hook. It clears presence through the Specified
    /// setter, so no PropertyChanged is raised.
    /// </summary>
    private void Resetdevice_id() { device_idSpecified = false; }
  
    /// <summary>
    /// Nullable backing field: null means absent. A 0 stored explicitly is a present value and is
    /// distinct from null.
    /// </summary>
    private uint? _mfg_type;
        /// <summary>
        /// TwosComplement on a uint selects plain varint encoding, so values below 128 take one
        /// byte and larger values take more.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mfg_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mfg_type
    {
      // GetValueOrDefault returns 0 when the field is absent, so a reader seeing 0 must check
      // mfg_typeSpecified to know whether 0 was actually set.
      get { return _mfg_type.GetValueOrDefault(default(uint)); }
      // Assigning any value, 0 included, marks the field present and raises PropertyChanged with
      // "mfg_type".
      set { _mfg_type = value; OnPropertyChanged("mfg_type"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool mfg_typeSpecified
    {
      get { return _mfg_type != null; }
      // This follows the same transition rule as the other Specified setters. Switching on an
      // absent field stores 0, and switching off a present one sets null. Toggling false and then
      // true therefore turns a stored 7 into 0.
      set { if (value == (_mfg_type == null)) _mfg_type = value ? this.mfg_type : (uint?)null; }
    }
    private bool ShouldSerializemfg_type() { return mfg_typeSpecified; }
    private void Resetmfg_type() { mfg_typeSpecified = false; }
  
    /// <summary>
    /// Tag 3, encoded and defaulted like mfg_type; the getter also yields 0 when the field is
    /// absent.
    /// </summary>
    private uint? _device_api_type;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_api_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint device_api_type
    {
      get { return _device_api_type.GetValueOrDefault(default(uint)); }
      set { _device_api_type = value; OnPropertyChanged("device_api_type"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool device_api_typeSpecified
    {
      get { return _device_api_type != null; }
      set { if (value == (_device_api_type == null)) _device_api_type = value ? this.device_api_type : (uint?)null; }
    }
    private bool ShouldSerializedevice_api_type() { return device_api_typeSpecified; }
    private void Resetdevice_api_type() { device_api_typeSpecified = false; }
  
    /// <summary>
    /// Unlike the two fields above, root_type has no XmlIgnore or Browsable(false) on its value
    /// property. That property is therefore visible to XML serialization and property grids.
    /// </summary>
    private uint? _root_type;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint root_type
    {
      get { return _root_type.GetValueOrDefault(default(uint)); }
      set { _root_type = value; OnPropertyChanged("root_type"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool root_typeSpecified
    {
      get { return _root_type != null; }
      set { if (value == (_root_type == null)) _root_type = value ? this.root_type : (uint?)null; }
    }
    private bool ShouldSerializeroot_type() { return root_typeSpecified; }
    private void Resetroot_type() { root_typeSpecified = false; }
  
    /// <summary>
    /// Follows the same nullable-with-presence pattern: the getter returns 0 when absent, and
    /// form_factorSpecified reports whether a value is stored.
    /// </summary>
    private uint? _form_factor;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint form_factor
    {
      get { return _form_factor.GetValueOrDefault(default(uint)); }
      set { _form_factor = value; OnPropertyChanged("form_factor"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool form_factorSpecified
    {
      get { return _form_factor != null; }
      set { if (value == (_form_factor == null)) _form_factor = value ? this.form_factor : (uint?)null; }
    }
    private bool ShouldSerializeform_factor() { return form_factorSpecified; }
    private void Resetform_factor() { form_factorSpecified = false; }
  
    private uint? _device_platform;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint device_platform
    {
      get { return _device_platform.GetValueOrDefault(default(uint)); }
      set { _device_platform = value; OnPropertyChanged("device_platform"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool device_platformSpecified
    {
      get { return _device_platform != null; }
      set { if (value == (_device_platform == null)) _device_platform = value ? this.device_platform : (uint?)null; }
    }
    private bool ShouldSerializedevice_platform() { return device_platformSpecified; }
    private void Resetdevice_platform() { device_platformSpecified = false; }
  
    /// <summary>
    /// As with device_id, a null backing field reads back as an empty string, and presence is
    /// tracked separately by firmware_version_strSpecified.
    /// </summary>
    private string _firmware_version_str;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public string firmware_version_str
    {
      get { return _firmware_version_str ?? ""; }
      set { _firmware_version_str = value; OnPropertyChanged("firmware_version_str"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool firmware_version_strSpecified
    {
      get { return _firmware_version_str != null; }
      set { if (value == (_firmware_version_str == null)) _firmware_version_str = value ? this.firmware_version_str : (string)null; }
    }
    private bool ShouldSerializefirmware_version_str() { return firmware_version_strSpecified; }
    private void Resetfirmware_version_str() { firmware_version_strSpecified = false; }
  
      /// <summary>
      /// Same string pattern: null is absent and reads as "", while an assigned "" counts as
      /// present.
      /// </summary>
      private string _physical_address;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public string physical_address
    {
      get { return _physical_address ?? ""; }
      set { _physical_address = value; OnPropertyChanged("physical_address"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool physical_addressSpecified
    {
      get { return _physical_address != null; }
      set { if (value == (_physical_address == null)) _physical_address = value ? this.physical_address : (string)null; }
    }
    private bool ShouldSerializephysical_address() { return physical_addressSpecified; }
    private void Resetphysical_address() { physical_addressSpecified = false; }
  
    /// <summary>
    /// Nullable uint with the same rules: absent reads as 0, and assigning 0 makes it present.
    /// </summary>
    private uint? _failover_level;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint failover_level
    {
      get { return _failover_level.GetValueOrDefault(default(uint)); }
      set { _failover_level = value; OnPropertyChanged("failover_level"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool failover_levelSpecified
    {
      get { return _failover_level != null; }
      set { if (value == (_failover_level == null)) _failover_level = value ? this.failover_level : (uint?)null; }
    }
    private bool ShouldSerializefailover_level() { return failover_levelSpecified; }
    private void Resetfailover_level() { failover_levelSpecified = false; }
  
    private uint? _license_priority;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint license_priority
    {
      get { return _license_priority.GetValueOrDefault(default(uint)); }
      set { _license_priority = value; OnPropertyChanged("license_priority"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool license_prioritySpecified
    {
      get { return _license_priority != null; }
      set { if (value == (_license_priority == null)) _license_priority = value ? this.license_priority : (uint?)null; }
    }
    private bool ShouldSerializelicense_priority() { return license_prioritySpecified; }
    private void Resetlicense_priority() { license_prioritySpecified = false; }
  
    private global::Pb.Dev.SavedConnectionDesc.RootMfrStrings _mfr_strings;
    /// <summary>
    /// Nested message at tag 22. Null means absent, and DefaultValue(null) marks null as this
    /// member's default. There is no Specified companion, so presence is checked by comparing
    /// against null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"mfr_strings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Dev.SavedConnectionDesc.RootMfrStrings mfr_strings
    {
      // Returns the stored reference itself. Changes made through it to the nested object do not
      // raise this object's PropertyChanged, since only this setter does.
      get { return _mfr_strings; }
      set { _mfr_strings = value; OnPropertyChanged("mfr_strings"); }
    }
  
    /// <summary>
    /// Nested message at tag 24, following the same null-means-absent rule as mfr_strings.
    /// </summary>
    private global::Pb.Dev.SavedConnectionDesc.UserStrings _user_strings;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"user_strings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Dev.SavedConnectionDesc.UserStrings user_strings
    {
      get { return _user_strings; }
      set { _user_strings = value; OnPropertyChanged("user_strings"); }
    }
  
    /// <summary>
    /// Nested message at tag 26, also absent when null and defaulting to null.
    /// </summary>
    private global::Pb.Dev.SavedConnectionDesc.LoginCredentials _login_credentials;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"login_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Dev.SavedConnectionDesc.LoginCredentials login_credentials
    {
      get { return _login_credentials; }
      set { _login_credentials = value; OnPropertyChanged("login_credentials"); }
    }
  
    /// <summary>
    /// Nullable uint: absent reads as 0, and each assignment raises PropertyChanged with
    /// "req_device_state".
    /// </summary>
    private uint? _req_device_state;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint req_device_state
    {
      get { return _req_device_state.GetValueOrDefault(default(uint)); }
      set { _req_device_state = value; OnPropertyChanged("req_device_state"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool req_device_stateSpecified
    {
      get { return _req_device_state != null; }
      set { if (value == (_req_device_state == null)) _req_device_state = value ? this.req_device_state : (uint?)null; }
    }
    private bool ShouldSerializereq_device_state() { return req_device_stateSpecified; }
    private void Resetreq_device_state() { req_device_stateSpecified = false; }
  
    /// <summary>
    /// Each license count from here on is a separate nullable uint. An absent count reads as 0 but
    /// can be told apart from an explicit 0 through its own Specified flag.
    /// </summary>
    private uint? _num_video_licenses;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint num_video_licenses
    {
      get { return _num_video_licenses.GetValueOrDefault(default(uint)); }
      set { _num_video_licenses = value; OnPropertyChanged("num_video_licenses"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool num_video_licensesSpecified
    {
      get { return _num_video_licenses != null; }
      set { if (value == (_num_video_licenses == null)) _num_video_licenses = value ? this.num_video_licenses : (uint?)null; }
    }
    private bool ShouldSerializenum_video_licenses() { return num_video_licensesSpecified; }
    private void Resetnum_video_licenses() { num_video_licensesSpecified = false; }
  
    private uint? _num_audio_licenses;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint num_audio_licenses
    {
      get { return _num_audio_licenses.GetValueOrDefault(default(uint)); }
      set { _num_audio_licenses = value; OnPropertyChanged("num_audio_licenses"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool num_audio_licensesSpecified
    {
      get { return _num_audio_licenses != null; }
      set { if (value == (_num_audio_licenses == null)) _num_audio_licenses = value ? this.num_audio_licenses : (uint?)null; }
    }
    private bool ShouldSerializenum_audio_licenses() { return num_audio_licensesSpecified; }
    private void Resetnum_audio_licenses() { num_audio_licensesSpecified = false; }
  
    private uint? _num_text_licenses;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint num_text_licenses
    {
      get { return _num_text_licenses.GetValueOrDefault(default(uint)); }
      set { _num_text_licenses = value; OnPropertyChanged("num_text_licenses"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool num_text_licensesSpecified
    {
      get { return _num_text_licenses != null; }
      set { if (value == (_num_text_licenses == null)) _num_text_licenses = value ? this.num_text_licenses : (uint?)null; }
    }
    private bool ShouldSerializenum_text_licenses() { return num_text_licensesSpecified; }
    private void Resetnum_text_licenses() { num_text_licensesSpecified = false; }
  
    private uint? _num_speaker_licenses;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint num_speaker_licenses
    {
      get { return _num_speaker_licenses.GetValueOrDefault(default(uint)); }
      set { _num_speaker_licenses = value; OnPropertyChanged("num_speaker_licenses"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool num_speaker_licensesSpecified
    {
      get { return _num_speaker_licenses != null; }
      set { if (value == (_num_speaker_licenses == null)) _num_speaker_licenses = value ? this.num_speaker_licenses : (uint?)null; }
    }
    private bool ShouldSerializenum_speaker_licenses() { return num_speaker_licensesSpecified; }
    private void Resetnum_speaker_licenses() { num_speaker_licensesSpecified = false; }
  
    /// <summary>
    /// Uses the empty-string-on-null getter, as device_id does; assigning "" marks the field
    /// present.
    /// </summary>
    private string _saved_replacement_device_id;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public string saved_replacement_device_id
    {
      get { return _saved_replacement_device_id ?? ""; }
      set { _saved_replacement_device_id = value; OnPropertyChanged("saved_replacement_device_id"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool saved_replacement_device_idSpecified
    {
      get { return _saved_replacement_device_id != null; }
      set { if (value == (_saved_replacement_device_id == null)) _saved_replacement_device_id = value ? this.saved_replacement_device_id : (string)null; }
    }
    private bool ShouldSerializesaved_replacement_device_id() { return saved_replacement_device_idSpecified; }
    private void Resetsaved_replacement_device_id() { saved_replacement_device_idSpecified = false; }
  
    /// <summary>
    /// Nullable bool: absent reads as false. A false from the getter may mean either unset or set
    /// to false, and reliable_transportSpecified tells them apart.
    /// </summary>
    private bool? _reliable_transport;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool reliable_transport
    {
      // The setter stores the value as present even when it is false, so assigning false makes
      // reliable_transportSpecified true.
      get { return _reliable_transport.GetValueOrDefault(default(bool)); }
      set { _reliable_transport = value; OnPropertyChanged("reliable_transport"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool reliable_transportSpecified
    {
      get { return _reliable_transport != null; }
      // Turning the flag on for an absent field stores false; turning it off for a present field
      // discards the stored value.
      set { if (value == (_reliable_transport == null)) _reliable_transport = value ? this.reliable_transport : (bool?)null; }
    }
    private bool ShouldSerializereliable_transport() { return reliable_transportSpecified; }
    private void Resetreliable_transport() { reliable_transportSpecified = false; }
  
    /// <summary>
    /// Another nullable license count, absent as 0, with its own presence flag.
    /// </summary>
    private uint? _num_face_match_licenses;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint num_face_match_licenses
    {
      get { return _num_face_match_licenses.GetValueOrDefault(default(uint)); }
      set { _num_face_match_licenses = value; OnPropertyChanged("num_face_match_licenses"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool num_face_match_licensesSpecified
    {
      get { return _num_face_match_licenses != null; }
      set { if (value == (_num_face_match_licenses == null)) _num_face_match_licenses = value ? this.num_face_match_licenses : (uint?)null; }
    }
    private bool ShouldSerializenum_face_match_licenses() { return num_face_match_licensesSpecified; }
    private void Resetnum_face_match_licenses() { num_face_match_licensesSpecified = false; }
  
    private uint? _num_fips_video_licences;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public uint num_fips_video_licences
    {
      get { return _num_fips_video_licences.GetValueOrDefault(default(uint)); }
      set { _num_fips_video_licences = value; OnPropertyChanged("num_fips_video_licences"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool num_fips_video_licencesSpecified
    {
      get { return _num_fips_video_licences != null; }
      set { if (value == (_num_fips_video_licences == null)) _num_fips_video_licences = value ? this.num_fips_video_licences : (uint?)null; }
    }
    private bool ShouldSerializenum_fips_video_licences() { return num_fips_video_licencesSpecified; }
    private void Resetnum_fips_video_licences() { num_fips_video_licencesSpecified = false; }
  
    private global::Pb.Dev.SavedConnectionDesc.AdvancedConnectionSettings _advanced_connection_settings;
    /// <summary>
    /// Nested message at tag 70; null is absent, as with the other message-typed members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"advanced_connection_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Dev.SavedConnectionDesc.AdvancedConnectionSettings advanced_connection_settings
    {
      get { return _advanced_connection_settings; }
      set { _advanced_connection_settings = value; OnPropertyChanged("advanced_connection_settings"); }
    }
      /// <summary>
      /// Holds extension data for protobuf-net. It stays null until GetExtensionObject is asked to
      /// create it.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, reachable only through an IExtensible
    /// reference. The helper receives this field by reference, so it can create the extension
    /// object and store it here when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region INotifyPropertyChanged Members

    /// <summary>
    /// The field: target applies XmlIgnore to the compiler-generated delegate field behind the
    /// event, keeping the handler list out of XML serialization.
    /// </summary>
    [field: global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the <see cref="E:PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property that changed.</param>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // This is a no-op when nothing has subscribed. Otherwise handlers receive this object as
      // sender and the name string passed by the setter.
      if (this.PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }

  /// <summary>
  /// Top-level container holding the saved connections as one repeated field at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceConnections")]
  public class DeviceConnections : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
  
    /// <summary>
    /// Readonly and created with the object, so connections is never null. The collection can only
    /// be edited, never replaced, and editing it raises no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Dev.SavedConnectionDesc.DeviceConnection> _connections = new global::System.Collections.Generic.List<global::Pb.Dev.SavedConnectionDesc.DeviceConnection>();
    /// <summary>
    /// An empty list writes nothing. Reading a message with no connections leaves the list empty
    /// rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"connections", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Dev.SavedConnectionDesc.DeviceConnection> connections
    {
      get { return _connections; }
    }
  
      /// <summary>
      /// Extension storage, created on demand in the same way as in DeviceConnection.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region INotifyPropertyChanged Members

    [field: global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the <see cref="E:PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property that changed.</param>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }

}

namespace Pb.Dev.IrLedConfig {

  /// <summary>
  /// Message for one infrared LED setting: an identifying token at tag 1 and a power flag at tag 2,
  /// both optional with presence tracking.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IrLedConfig")]
  public class IrLedConfig : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
  
    /// <summary>
    /// Null means absent; the getter substitutes an empty string.
    /// </summary>
    private string _irLedToken;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"irLedToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string irLedToken
    {
      get { return _irLedToken ?? ""; }
      set { _irLedToken = value; OnPropertyChanged("irLedToken"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool irLedTokenSpecified
    {
      get { return _irLedToken != null; }
      // Setting irLedTokenSpecified to true on an absent token stores "" and makes it present, so
      // it is then written as an empty string.
      set { if (value == (_irLedToken == null)) _irLedToken = value ? this.irLedToken : (string)null; }
    }
    private bool ShouldSerializeirLedToken() { return irLedTokenSpecified; }
    private void ResetirLedToken() { irLedTokenSpecified = false; }
  
    /// <summary>
    /// Absent reads as false, so check allowedPowerSpecified before treating false as an explicit
    /// setting.
    /// </summary>
    private bool? _allowedPower;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allowedPower", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool allowedPower
    {
      get { return _allowedPower.GetValueOrDefault(default(bool)); }
      // Assigning false still marks the flag present and raises PropertyChanged with
      // "allowedPower".
      set { _allowedPower = value; OnPropertyChanged("allowedPower"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool allowedPowerSpecified
    {
      get { return _allowedPower != null; }
      set { if (value == (_allowedPower == null)) _allowedPower = value ? this.allowedPower : (bool?)null; }
    }
    private bool ShouldSerializeallowedPower() { return allowedPowerSpecified; }
    private void ResetallowedPower() { allowedPowerSpecified = false; }
  
      private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region INotifyPropertyChanged Members

    [field: global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the <see cref="E:PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property that changed.</param>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }

  /// <summary>
  /// Container whose only field is the repeated IrLedConfig list at tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IrLedConfigs")]
  public class IrLedConfigs : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
  
    /// <summary>
    /// Get-only list created with the object. Deserialization adds entries into it, and editing the
    /// list raises no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Dev.IrLedConfig.IrLedConfig> _irLedCfg = new global::System.Collections.Generic.List<global::Pb.Dev.IrLedConfig.IrLedConfig>();
    [global::ProtoBuf.ProtoMember(1, Name=@"irLedCfg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Dev.IrLedConfig.IrLedConfig> irLedCfg
    {
      get { return _irLedCfg; }
    }
  
      private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region INotifyPropertyChanged Members

    [field: global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the <see cref="E:PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property that changed.</param>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }

}

namespace Pb.Dev.Analytics {

  /// <summary>
  /// Point with optional unsigned x and y coordinates at tags 1 and 2, each varint-encoded through
  /// TwosComplement.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SensorPoint")]
  public class SensorPoint : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
      /// <summary>
      /// Null means absent, and the x getter then reports 0. A point at the origin and a point with
      /// no coordinates read the same unless xSpecified or ySpecified is checked.
      /// </summary>
      private uint? _x;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint x
    {
      get { return _x.GetValueOrDefault(default(uint)); }
      set { _x = value; OnPropertyChanged("x"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return _x != null; }
      // Turning xSpecified on for an absent coordinate stores 0. Turning it off discards the
      // value, so 42 becomes absent and x then reads 0.
      set { if (value == (_x == null)) _x = value ? this.x : (uint?)null; }
    }
    private bool ShouldSerializex() { return xSpecified; }
    private void Resetx() { xSpecified = false; }
  
    /// <summary>
    /// y follows the same rules as x. The two coordinates have independent presence, so a point can
    /// carry only one of them.
    /// </summary>
    private uint? _y;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint y
    {
      get { return _y.GetValueOrDefault(default(uint)); }
      set { _y = value; OnPropertyChanged("y"); }
    }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get { return _y != null; }
      set { if (value == (_y == null)) _y = value ? this.y : (uint?)null; }
    }
    private bool ShouldSerializey() { return ySpecified; }
    private void Resety() { ySpecified = false; }
  
      private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region INotifyPropertyChanged Members

    [field: global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the <see cref="E:PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property that changed.</param>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // No-op without subscribers; otherwise the sender passed to handlers is this point.
      if (this.PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }

  /// <summary>
  /// Region message: an ordered list of SensorPoint values at tag 1. Repeated entries keep their
  /// order when written and read back.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Region")]
  public class Region : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
  
    /// <summary>
    /// Readonly and initialized here, so point is never null; an empty region serializes with no
    /// point entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Dev.Analytics.SensorPoint> _point = new global::System.Collections.Generic.List<global::Pb.Dev.Analytics.SensorPoint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Dev.Analytics.SensorPoint> point
    {
      get { return _point; }
    }
  
      private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region INotifyPropertyChanged Members

    [field: global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the <see cref="E:PropertyChanged"/> event.
    /// </summary>
    /// <param name="propertyName">Name of the property that changed.</param>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }

}
