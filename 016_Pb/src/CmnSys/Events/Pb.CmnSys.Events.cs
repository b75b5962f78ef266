/*
 * Defines four protobuf-net message contracts: three event records, each describing a user's
 * change to a data format, a text source or a watch group, and one audit entry holding a field
 * index with a list of raw byte values. Optional scalars and strings live in nullable backing
 * fields, so an unset value stays distinct from zero or an empty string. Getters substitute a
 * default, and the paired Specified property and ShouldSerialize method expose presence to the
 * serializer, while Reset clears it. Data-property setters raise PropertyChanged. Each class keeps
 * an extension object so undeclared fields read from the wire are kept and written back.
 */
#region Designer generated code

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.Events {

  #region Messages

  /// <summary>
  /// Contract for a user's change to a data format record. Fields 1–5 identify the user, the client
  /// and the kind of change; 6–9 identify the data format; 10–11 carry the user's raw identifier
  /// and the client address. The ProtoMember numbers, not property order or names, define the wire
  /// layout, so renumbering breaks compatibility with existing peers and stored messages.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name = @"EventUserTTxDataFormat")]
  public class EventUserTTxDataFormat : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The serializer needs this parameterless constructor to create an instance before filling
    /// fields. A fresh object has every field unset, so it serializes to an empty message.
    /// </summary>
    public EventUserTTxDataFormat() {}
    
    /// <summary>
    /// Null means never set or cleared. Presence is tracked here because the public property alone
    /// cannot tell an unset id from an explicit 0.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// FixedSize writes the id as a 4-byte fixed32 regardless of magnitude. Id 5 costs 4 bytes
    /// instead of the 1 a varint would take, but 300000000 costs 4 instead of 5.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      // Returns 0 when unset, so callers that must distinguish absence have to check
      // user_idSpecified.
      get { return _user_id ?? default(uint); }
      // Any assignment, including 0 or the current value, marks the field present and raises
      // PropertyChanged. There is no equality check, so listeners see repeated notifications.
      set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
    }
    /// <summary>Gets or sets whether the "user_id" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      // True exactly when the backing field holds a value.
      get { return _user_id != null; }
      // Acts only when the request differs from the current state. True on an unset field stores
      // the getter's default of 0, which then serializes explicitly; false on a set field discards
      // the value. The field is written directly, so no PropertyChanged is raised.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by naming convention and uses it to decide whether to
    /// write field 1. An unset id is therefore omitted rather than written as 0.
    /// </summary>
    private bool ShouldSerializeuser_id() => user_idSpecified;
    /// <summary>
    /// Clears the field by convention. Routing through the Specified setter makes it a no-op when
    /// the field is already unset.
    /// </summary>
    private void Resetuser_id() => user_idSpecified = false;

    /// <summary>
    /// Strings use null as the unset marker. An empty string is a real value and is serialized as a
    /// zero-length field 2.
    /// </summary>
    private string _user_name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Returns an empty string rather than null when unset, so reading never yields null.
      get { return _user_name ?? ""; }
      // Assigning null clears presence (Specified becomes false), while the getter still returns
      // an empty string.
      set { _user_name = value; OnPropertyChanged(nameof(user_name)); }
    }
    /// <summary>Gets or sets whether the "user_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      // Setting true on an unset name stores an empty string, which then serializes as an explicit
      // empty field.
      set { if (value == (_user_name == null)) _user_name = value ? user_name : null; }
    }
    private bool ShouldSerializeuser_name() => user_nameSpecified;
    private void Resetuser_name() => user_nameSpecified = false;

    /// <summary>
    /// Message-typed fields have no Specified pair. Null is the absent state, and the serializer
    /// skips a null reference.
    /// </summary>
    private global::Pb.Legacy.Eagle.Uuid _client_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid client_id
    {
      // Returns null when unset, unlike the string properties, so callers must null-check before
      // reading its members.
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged(nameof(client_id)); }
    }
    
    /// <summary>
    /// Client display name under field 4, with the same null-as-unset handling as user_name.
    /// </summary>
    private string _client_name;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged(nameof(client_name)); }
    }
    /// <summary>Gets or sets whether the "client_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? client_name : null; }
    }
    private bool ShouldSerializeclient_name() => client_nameSpecified;
    private void Resetclient_name() => client_nameSpecified = false;

    /// <summary>
    /// Nullable enum, so an unset change kind stays distinguishable from an explicit
    /// DB_CHANGE_TYPE_UNKNOWN.
    /// </summary>
    private global::Pb.CmnSys.DbChangeType? _change_type;
    /// <summary>
    /// TwosComplement sends the enum's underlying integer as a plain, non-zigzag varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.DbChangeType change_type
    {
      // An unset field reads as DB_CHANGE_TYPE_UNKNOWN, so reading alone cannot tell absence from
      // that explicit value; use change_typeSpecified.
      get { return _change_type ?? global::Pb.CmnSys.DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
      set { _change_type = value; OnPropertyChanged(nameof(change_type)); }
    }
    /// <summary>Gets or sets whether the "change_type" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool change_typeSpecified
    {
      get { return _change_type != null; }
      // Setting true on an unset field stores DB_CHANGE_TYPE_UNKNOWN explicitly, so it is then
      // written to the wire.
      set { if (value == (_change_type == null)) _change_type = value ? change_type : (global::Pb.CmnSys.DbChangeType?)null; }
    }
    private bool ShouldSerializechange_type() => change_typeSpecified;
    private void Resetchange_type() => change_typeSpecified = false;

    /// <summary>
    /// Identifies the data format record being changed. As with client_id, presence is simply
    /// non-null.
    /// </summary>
    private global::Pb.Legacy.Eagle.Uuid _data_format_id;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"data_format_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid data_format_id
    {
      get { return _data_format_id; }
      set { _data_format_id = value; OnPropertyChanged(nameof(data_format_id)); }
    }
    
    /// <summary>
    /// Name and description (fields 7 and 8) describe the data format in text and follow the
    /// null-as-unset string scheme.
    /// </summary>
    private string _data_format_name;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"data_format_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string data_format_name
    {
      get { return _data_format_name ?? ""; }
      set { _data_format_name = value; OnPropertyChanged(nameof(data_format_name)); }
    }
    /// <summary>Gets or sets whether the "data_format_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool data_format_nameSpecified
    {
      get { return _data_format_name != null; }
      set { if (value == (_data_format_name == null)) _data_format_name = value ? data_format_name : null; }
    }
    private bool ShouldSerializedata_format_name() => data_format_nameSpecified;
    private void Resetdata_format_name() => data_format_nameSpecified = false;

    private string _data_format_description;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"data_format_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string data_format_description
    {
      get { return _data_format_description ?? ""; }
      set { _data_format_description = value; OnPropertyChanged(nameof(data_format_description)); }
    }
    /// <summary>Gets or sets whether the "data_format_description" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool data_format_descriptionSpecified
    {
      get { return _data_format_description != null; }
      set { if (value == (_data_format_description == null)) _data_format_description = value ? data_format_description : null; }
    }
    private bool ShouldSerializedata_format_description() => data_format_descriptionSpecified;
    private void Resetdata_format_description() => data_format_descriptionSpecified = false;

    /// <summary>
    /// Second identifier for the same data format, of type Gid. It is independent of
    /// data_format_id, and either may be sent alone or both together.
    /// </summary>
    private global::Pb.CmnSys.Gid _data_format_gid;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"data_format_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid data_format_gid
    {
      get { return _data_format_gid; }
      set { _data_format_gid = value; OnPropertyChanged(nameof(data_format_gid)); }
    }
    
    /// <summary>
    /// Raw bytes written as a length-delimited field. The setter stores the caller's array
    /// reference, so later changes to that array alter what is serialized.
    /// </summary>
    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // For an array, "?? default" yields null, so unlike the string getters this one returns null
      // when unset and callers must null-check.
      get { return _user_uuid ?? default; }
      set { _user_uuid = value; OnPropertyChanged(nameof(user_uuid)); }
    }
    /// <summary>Gets or sets whether the "user_uuid" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : default; }
    }
    private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
    private void Resetuser_uuid() => user_uuidSpecified = false;

    /// <summary>
    /// Client network address as a nested message; null leaves field 11 out of the message.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); }
    }

    /// <summary>
    /// Holds fields read from the wire that this contract does not declare. It is allocated only on
    /// request and written back when the instance is serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary> Occurs when a property value changes. </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary> Used to raise the property changed event for the given property. </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    { PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

    /// <summary>
    /// protobuf-net reaches the extension store through this explicit interface member. With
    /// createIfMissing false it can return null when no unknown fields were seen; passing the field
    /// by ref lets the helper allocate into it once.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same layout as EventUserTTxDataFormat, with a text source in place of the data format. Fields
  /// 1–5 and 10–11 have identical numbers and meanings, and 6–9 identify the text source. The
  /// classes share no base type, so common-field handling must be written against each.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name = @"EventUserTTxTextSource")]
  public class EventUserTTxTextSource : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Leaves all fields unset, so a new instance writes no fields until properties are assigned.
    /// </summary>
    public EventUserTTxTextSource() {}
    
    /// <summary>
    /// Nullable for presence tracking; user_id reads as 0 while this is null.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// Fixed 4-byte encoding, matching field 1 in the other event contracts so peers decode all of
    /// them the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
    }
    /// <summary>Gets or sets whether the "user_id" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Example: on a new instance, setting user_idSpecified to true stores 0, and field 1 is then
      // written with value 0 in four bytes.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() => user_idSpecified;
    private void Resetuser_id() => user_idSpecified = false;

    private string _user_name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged(nameof(user_name)); }
    }
    /// <summary>Gets or sets whether the "user_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? user_name : null; }
    }
    private bool ShouldSerializeuser_name() => user_nameSpecified;
    private void Resetuser_name() => user_nameSpecified = false;

    private global::Pb.Legacy.Eagle.Uuid _client_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid client_id
    {
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged(nameof(client_id)); }
    }
    
    private string _client_name;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged(nameof(client_name)); }
    }
    /// <summary>Gets or sets whether the "client_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? client_name : null; }
    }
    private bool ShouldSerializeclient_name() => client_nameSpecified;
    private void Resetclient_name() => client_nameSpecified = false;

    /// <summary>
    /// Unset reads as DB_CHANGE_TYPE_UNKNOWN; check change_typeSpecified to know whether the sender
    /// supplied it.
    /// </summary>
    private global::Pb.CmnSys.DbChangeType? _change_type;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.DbChangeType change_type
    {
      get { return _change_type ?? global::Pb.CmnSys.DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
      set { _change_type = value; OnPropertyChanged(nameof(change_type)); }
    }
    /// <summary>Gets or sets whether the "change_type" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool change_typeSpecified
    {
      get { return _change_type != null; }
      set { if (value == (_change_type == null)) _change_type = value ? change_type : (global::Pb.CmnSys.DbChangeType?)null; }
    }
    private bool ShouldSerializechange_type() => change_typeSpecified;
    private void Resetchange_type() => change_typeSpecified = false;

    /// <summary>
    /// Identifier of the text source record; null means absent, and there is no Specified flag.
    /// </summary>
    private global::Pb.Legacy.Eagle.Uuid _text_source_id;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"text_source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid text_source_id
    {
      get { return _text_source_id; }
      set { _text_source_id = value; OnPropertyChanged(nameof(text_source_id)); }
    }
    
    /// <summary>
    /// Text source name, field 7. Null marks it absent, and the getter substitutes an empty string.
    /// </summary>
    private string _text_source_name;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"text_source_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text_source_name
    {
      get { return _text_source_name ?? ""; }
      set { _text_source_name = value; OnPropertyChanged(nameof(text_source_name)); }
    }
    /// <summary>Gets or sets whether the "text_source_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_source_nameSpecified
    {
      get { return _text_source_name != null; }
      set { if (value == (_text_source_name == null)) _text_source_name = value ? text_source_name : null; }
    }
    private bool ShouldSerializetext_source_name() => text_source_nameSpecified;
    private void Resettext_source_name() => text_source_nameSpecified = false;

    /// <summary>
    /// Field 8. Setting text_source_descriptionSpecified to false drops it from output, while the
    /// getter keeps returning an empty string.
    /// </summary>
    private string _text_source_description;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"text_source_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text_source_description
    {
      get { return _text_source_description ?? ""; }
      set { _text_source_description = value; OnPropertyChanged(nameof(text_source_description)); }
    }
    /// <summary>Gets or sets whether the "text_source_description" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool text_source_descriptionSpecified
    {
      get { return _text_source_description != null; }
      set { if (value == (_text_source_description == null)) _text_source_description = value ? text_source_description : null; }
    }
    private bool ShouldSerializetext_source_description() => text_source_descriptionSpecified;
    private void Resettext_source_description() => text_source_descriptionSpecified = false;

    /// <summary>
    /// Second identifier for the text source, of type Gid, optional and independent of
    /// text_source_id.
    /// </summary>
    private global::Pb.CmnSys.Gid _text_source_gid;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"text_source_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid text_source_gid
    {
      get { return _text_source_gid; }
      set { _text_source_gid = value; OnPropertyChanged(nameof(text_source_gid)); }
    }
    
    /// <summary>
    /// Returns null when absent, since the default for byte[] is null.
    /// </summary>
    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid ?? default; }
      set { _user_uuid = value; OnPropertyChanged(nameof(user_uuid)); }
    }
    /// <summary>Gets or sets whether the "user_uuid" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : default; }
    }
    private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
    private void Resetuser_uuid() => user_uuidSpecified = false;

    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); }
    }

    /// <summary>
    /// Per-instance store for undeclared wire fields, allocated only when requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary> Occurs when a property value changes. </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary> Used to raise the property changed event for the given property. </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    { PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Event contract for a change to a watch group. It has no description field, so numbering
  /// shifts: watch_group_gid is 8, user_uuid 9 and client_ip 10, where the other event contracts
  /// use 9, 10 and 11. Code that maps fields by number between these classes must not assume they
  /// line up past field 7.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name = @"EventUserTTxWatchGroup")]
  public class EventUserTTxWatchGroup : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// All fields start unset.
    /// </summary>
    public EventUserTTxWatchGroup() {}
    
    private uint? _user_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Assignment always marks the id present, even when the value is 0.
      set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
    }
    /// <summary>Gets or sets whether the "user_id" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() => user_idSpecified;
    private void Resetuser_id() => user_idSpecified = false;

    private string _user_name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged(nameof(user_name)); }
    }
    /// <summary>Gets or sets whether the "user_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? user_name : null; }
    }
    private bool ShouldSerializeuser_name() => user_nameSpecified;
    private void Resetuser_name() => user_nameSpecified = false;

    private global::Pb.Legacy.Eagle.Uuid _client_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid client_id
    {
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged(nameof(client_id)); }
    }
    
    private string _client_name;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged(nameof(client_name)); }
    }
    /// <summary>Gets or sets whether the "client_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? client_name : null; }
    }
    private bool ShouldSerializeclient_name() => client_nameSpecified;
    private void Resetclient_name() => client_nameSpecified = false;

    /// <summary>
    /// Nullable so absence is kept apart from an explicit DB_CHANGE_TYPE_UNKNOWN.
    /// </summary>
    private global::Pb.CmnSys.DbChangeType? _change_type;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.DbChangeType change_type
    {
      get { return _change_type ?? global::Pb.CmnSys.DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
      set { _change_type = value; OnPropertyChanged(nameof(change_type)); }
    }
    /// <summary>Gets or sets whether the "change_type" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool change_typeSpecified
    {
      get { return _change_type != null; }
      set { if (value == (_change_type == null)) _change_type = value ? change_type : (global::Pb.CmnSys.DbChangeType?)null; }
    }
    private bool ShouldSerializechange_type() => change_typeSpecified;
    private void Resetchange_type() => change_typeSpecified = false;

    /// <summary>
    /// Watch group identifier as a nested message, omitted from the output when null.
    /// </summary>
    private global::Pb.Legacy.Eagle.Uuid _watch_group_id;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"watch_group_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid watch_group_id
    {
      get { return _watch_group_id; }
      set { _watch_group_id = value; OnPropertyChanged(nameof(watch_group_id)); }
    }
    
    /// <summary>
    /// The only descriptive text for the watch group, following the same null-as-unset string
    /// scheme.
    /// </summary>
    private string _watch_group_name;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"watch_group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string watch_group_name
    {
      get { return _watch_group_name ?? ""; }
      set { _watch_group_name = value; OnPropertyChanged(nameof(watch_group_name)); }
    }
    /// <summary>Gets or sets whether the "watch_group_name" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool watch_group_nameSpecified
    {
      get { return _watch_group_name != null; }
      set { if (value == (_watch_group_name == null)) _watch_group_name = value ? watch_group_name : null; }
    }
    private bool ShouldSerializewatch_group_name() => watch_group_nameSpecified;
    private void Resetwatch_group_name() => watch_group_nameSpecified = false;

    /// <summary>
    /// Field 8 here, not 9 as in the sibling contracts. Changing it would break messages already
    /// produced with this layout.
    /// </summary>
    private global::Pb.CmnSys.Gid _watch_group_gid;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"watch_group_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid watch_group_gid
    {
      get { return _watch_group_gid; }
      set { _watch_group_gid = value; OnPropertyChanged(nameof(watch_group_gid)); }
    }
    
    /// <summary>
    /// Field 9; the getter returns null when unset.
    /// </summary>
    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid ?? default; }
      set { _user_uuid = value; OnPropertyChanged(nameof(user_uuid)); }
    }
    /// <summary>Gets or sets whether the "user_uuid" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : default; }
    }
    private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
    private void Resetuser_uuid() => user_uuidSpecified = false;

    /// <summary>
    /// Field 10; null omits the client address.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); }
    }

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary> Occurs when a property value changes. </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary> Used to raise the property changed event for the given property. </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    { PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

    /// <summary>
    /// Lets protobuf-net reach the extension store; passing false avoids allocating one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Audit record pairing a field index with an ordered list of raw byte values for that field. The
  /// list has no setter and no presence flag, so an empty list is its absent state.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContractAttribute(Name = @"AuditValueTrackingEntry")]
  public class AuditValueTrackingEntry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public AuditValueTrackingEntry() {}
    
    /// <summary>
    /// Nullable so an unset index is distinct from index 0, which the getter also reports.
    /// </summary>
    private int? _field_index;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint. A negative index such as -1 is
    /// sign-extended and takes 10 bytes, while 0 to 127 take one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"field_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int field_index
    {
      // Reads 0 when unset; check field_indexSpecified before treating 0 as a real index.
      get { return _field_index ?? default(int); }
      set { _field_index = value; OnPropertyChanged(nameof(field_index)); }
    }
    /// <summary>Gets or sets whether the "field_index" property is set</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool field_indexSpecified
    {
      get { return _field_index != null; }
      // Setting true on an unset entry stores 0, so index 0 is written explicitly; false discards
      // the index.
      set { if (value == (_field_index == null)) _field_index = value ? field_index : (int?)null; }
    }
    private bool ShouldSerializefield_index() => field_indexSpecified;
    private void Resetfield_index() => field_indexSpecified = false;

    /// <summary>
    /// Readonly and created eagerly, so the serializer can add into it and callers never see null.
    /// The list itself can still be cleared or modified in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _values_vector = new global::System.Collections.Generic.List<byte[]>();
    /// <summary>
    /// Repeated bytes: each array becomes its own length-delimited field-2 record in list order,
    /// and an empty list writes nothing. Merging into an existing instance appends to whatever the
    /// list already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"values_vector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> values_vector
    {
      // Returns the same list instance every time; adding or removing items raises no
      // PropertyChanged.
      get { return _values_vector; }
    }

    /// <summary>
    /// Unknown-field store, as in the event contracts.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary> Occurs when a property value changes. </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary> Used to raise the property changed event for the given property. </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    { PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

    /// <summary>
    /// Exposes the extension store to protobuf-net, creating it only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  #endregion

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
#endregion
