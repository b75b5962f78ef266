/*
 * Represents one door-forced-normal event as a protobuf-net message of nine optional fields on
 * tags 1 to 9. Enum, int and string values are kept in nullable backing fields, where null means
 * absent. Their getters return a fallback (UNKNOWN, 0 or ""), and the paired ...Specified property
 * reads or flips presence. The ShouldSerialize... methods make the serializer skip absent fields.
 * Gid fields count as absent only when their reference is null. Value setters notify through
 * OnPropertyChanged, and unrecognised wire content is held in extensionObject.
 */
using ProtoBuf;
using System.ComponentModel;
using System;
using System.Xml.Serialization;
  
namespace Pb.CmnSys.Events
{
  /// <summary>
  /// The Serializable marker and the protobuf contract coexist, so the type supports both runtime
  /// and protobuf serialization; PropertyChanged lets bindings track edits.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAccessControlDoorForcedNormal")]
  public class EventAccessControlDoorForcedNormal : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Null marks the type as absent; a stored ACCESS_CONTROL_TYPE_UNKNOWN is present and still
    /// goes on the wire.
    /// </summary>
    private global::Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
    /// <summary>
    /// Field numbers are the wire contract: tags 1 to 9 must stay stable for already written
    /// messages to decode into the right properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"access_control_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.AccessControl.AccessControlType access_control_type
    {
      get { return _access_control_type ?? global::Pb.CmnSys.AccessControl.AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
      set { _access_control_type = value; OnPropertyChanged("access_control_type"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool access_control_typeSpecified
    {
      get { return _access_control_type != null; }
      // The guard value == (field == null) is true only when a change is needed. Example: on a new
      // instance, setting true stores UNKNOWN from the getter, making tag 1 present. The setter
      // does not raise PropertyChanged.
      set { if (value == (_access_control_type == null)) _access_control_type = value ? this.access_control_type : (global::Pb.CmnSys.AccessControl.AccessControlType?)null; }
    }
    /// <summary>
    /// protobuf-net discovers this method by its name and omits tag 1 when it returns false.
    /// </summary>
    private bool ShouldSerializeaccess_control_type() { return access_control_typeSpecified; }
    /// <summary>
    /// Named for the ComponentModel Reset convention; restoring the default here means dropping
    /// presence.
    /// </summary>
    private void Resetaccess_control_type() { access_control_typeSpecified = false; }
    
    private Gid _access_control_system_gid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"access_control_system_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid access_control_system_gid
    {
      get { return _access_control_system_gid; }
      set { _access_control_system_gid = value; OnPropertyChanged("access_control_system_gid"); }
    }
  
    private Gid _external_event_gid;
    /// <summary>
    /// No Specified pair exists for Gid fields; they serialize when non-null, with null declared as
    /// the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"external_event_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid external_event_gid
    {
      get { return _external_event_gid; }
      set { _external_event_gid = value; OnPropertyChanged("external_event_gid"); }
    }
  
    private string _card_number;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"card_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string card_number
    {
      // "" is returned for an absent card number, so presence must be read from
      // card_numberSpecified rather than from the value.
      get { return _card_number ?? ""; }
      set { _card_number = value; OnPropertyChanged("card_number"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool card_numberSpecified
    {
      get { return _card_number != null; }
      // Setting true on an already present value leaves it untouched, because true does not equal
      // (field == null), which is false.
      set { if (value == (_card_number == null)) _card_number = value ? this.card_number : null; }
    }
    private bool ShouldSerializecard_number() { return card_numberSpecified; }
    private void Resetcard_number() { card_numberSpecified = false; }
    
    private int? _door_event_detail;
    /// <summary>
    /// A negative detail value is written as a ten-byte varint under TwosComplement, while small
    /// non-negative values take one or two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"door_event_detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int door_event_detail
    {
      get { return _door_event_detail ?? default(int); }
      set { _door_event_detail = value; OnPropertyChanged("door_event_detail"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool door_event_detailSpecified
    {
      get { return _door_event_detail != null; }
      // Example: with the field at -1, setting false stores null, so the getter reports 0 and tag
      // 5 disappears from the output.
      set { if (value == (_door_event_detail == null)) _door_event_detail = value ? this.door_event_detail : (int?)null; }
    }
    private bool ShouldSerializedoor_event_detail() { return door_event_detailSpecified; }
    private void Resetdoor_event_detail() { door_event_detailSpecified = false; }
    
    private string _user_defined_event_type;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_defined_event_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_defined_event_type
    {
      // Writing null through this setter clears presence, while writing "" keeps the field
      // present.
      get { return _user_defined_event_type ?? ""; }
      set { _user_defined_event_type = value; OnPropertyChanged("user_defined_event_type"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool user_defined_event_typeSpecified
    {
      get { return _user_defined_event_type != null; }
      set { if (value == (_user_defined_event_type == null)) _user_defined_event_type = value ? this.user_defined_event_type : null; }
    }
    private bool ShouldSerializeuser_defined_event_type() { return user_defined_event_typeSpecified; }
    private void Resetuser_defined_event_type() { user_defined_event_typeSpecified = false; }
    
    private string _identity_first_name;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"identity_first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_first_name
    {
      // Same presence rule for names: the getter returns "" when absent, and the Specified flag
      // distinguishes absent from an empty stored name.
      get { return _identity_first_name ?? ""; }
      set { _identity_first_name = value; OnPropertyChanged("identity_first_name"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool identity_first_nameSpecified
    {
      get { return _identity_first_name != null; }
      set { if (value == (_identity_first_name == null)) _identity_first_name = value ? this.identity_first_name : null; }
    }
    private bool ShouldSerializeidentity_first_name() { return identity_first_nameSpecified; }
    private void Resetidentity_first_name() { identity_first_nameSpecified = false; }
    
    private string _identity_last_name;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"identity_last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string identity_last_name
    {
      get { return _identity_last_name ?? ""; }
      set { _identity_last_name = value; OnPropertyChanged("identity_last_name"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool identity_last_nameSpecified
    {
      get { return _identity_last_name != null; }
      set { if (value == (_identity_last_name == null)) _identity_last_name = value ? this.identity_last_name : null; }
    }
    private bool ShouldSerializeidentity_last_name() { return identity_last_nameSpecified; }
    private void Resetidentity_last_name() { identity_last_nameSpecified = false; }
    
    private Gid _identity_gid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"identity_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid identity_gid
    {
      get { return _identity_gid; }
      set { _identity_gid = value; OnPropertyChanged("identity_gid"); }
    }
    /// <summary>
    /// Keeps wire fields this contract does not define so they are re-emitted on reserialization;
    /// it stays null until first needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <inheritdoc />
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised from every public value setter without comparing old and new values; the Specified
    /// setters change state silently.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Hook that protobuf-net calls to reach the extension store; Extensible.GetExtensionObject
    /// creates it only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
