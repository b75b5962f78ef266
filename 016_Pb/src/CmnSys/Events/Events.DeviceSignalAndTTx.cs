/*
 * Defines protobuf-net message contracts for device events: video signal lost and restored,
 * tampering, TTx position lines, TTx transaction start and end, and communication lost and
 * restored. Each scalar field is a private nullable backing field behind a public property whose
 * getter substitutes a default. A matching Specified flag and a private ShouldSerialize method let
 * protobuf-net write only the fields that were actually assigned, so "absent" stays distinct from
 * "empty" or zero. Every property setter raises PropertyChanged, and each message keeps an
 * extension object so unknown wire fields survive a read-then-write round trip.
 */
namespace Pb.CmnSys.Events
{

  /// <summary>
  /// Wire contract for a lost video signal, identified by a string id on field 1 and a Gid on field
  /// 3. The ProtoContract name and the field numbers, not the C# member names, decide compatibility
  /// with other peers, so renumbering a member breaks existing data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceVideoSignalLost")]
  public class EventDeviceVideoSignalLost : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null here means the field was never set or was not present on the wire; it is the only state
    /// that device_idSpecified reports as false.
    /// </summary>
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      // The getter never returns null, so a reader cannot tell an absent id from an explicitly
      // empty one through this property; check device_idSpecified for that.
      get { return _device_id ?? ""; }
      // Assigning null clears the field back to "absent". The event is raised on every assignment,
      // including an unchanged value and assignments made by protobuf-net during deserialization.
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      // The assignment runs only when the requested state differs from the current one. Example:
      // with _device_id null, setting true gives true == true, so it stores the getter's "" and
      // the empty string is then serialized. With "cam1" stored, setting false gives false ==
      // false, so it stores null. This path writes the field directly and raises no
      // PropertyChanged.
      set { if (value == (_device_id == null))_device_id = value ? device_id : (string)null; }
    }
    /// <summary>
    /// Found by name through the ShouldSerialize convention that protobuf-net honours, so an unset
    /// id writes nothing to the stream.
    /// </summary>
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    /// <summary>
    /// Companion to ShouldSerializedevice_id under the component-model Reset convention; it routes
    /// through the Specified setter and so returns the field to null without an event.
    /// </summary>
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// Reference-typed message field with no Specified flag; null simply means it is not written,
    /// and the getter hands back null rather than a default instance.
    /// </summary>
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare; it is created lazily
    /// and is only reached through the explicit IExtensible implementation below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Handlers receive this instance and the property name exactly as written in each setter, so
    /// renaming a property without updating its string breaks bindings.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Lets protobuf-net fetch or, when createIfMissing is true, create the store for unknown
    /// fields, so data from a newer peer is written back unchanged instead of being lost.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same field numbers and member shape as EventDeviceVideoSignalLost; only the contract name and
  /// the C# type tell the two states apart, so any handler must branch on type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceVideoSignalRestored")]
  public class EventDeviceVideoSignalRestored : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))_device_id = value ? device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Unlike the other messages here, this one carries only a Gid, and it sits on field 1 rather
  /// than field 3, so code copying device_gid between message types cannot assume the same wire
  /// number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceTampering")]
  public class EventDeviceTampering : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// TTx position event: device identity on fields 1 and 3, then text source, transaction, line and
  /// watch group details on fields 8 to 14. The text source and the watch group are each carried
  /// twice, as a Uuid and as a Gid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceTTxPosEvent")]
  public class EventDeviceTTxPosEvent : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))_device_id = value ? device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Legacy Uuid identity of the text source on field 8; the Gid form of the same source is a
    /// separate member on field 13, and the two are set independently.
    /// </summary>
    private Pb.Legacy.Eagle.Uuid _text_source_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"text_source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid text_source_id
    {
      get { return _text_source_id; }
      set { _text_source_id = value; OnPropertyChanged("text_source_id"); }
    }

    private ulong? _transaction_id;
    /// <summary>
    /// TwosComplement writes a plain base-128 varint, so for example 300 becomes the two bytes 0xAC
    /// 0x02, and small ids stay short on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong transaction_id
    {
      // Reads as 0 when unset; a genuine transaction id of 0 is only distinguishable from "none"
      // through transaction_idSpecified.
      get { return _transaction_id ?? default(ulong); }
      set { _transaction_id = value; OnPropertyChanged("transaction_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool transaction_idSpecified
    {
      get { return _transaction_id != null; }
      // Turning the flag on while unset stores 0 explicitly, so a zero id is then written; turning
      // it off stores null.
      set { if (value == (_transaction_id == null))_transaction_id = value ? transaction_id : (ulong?)null; }
    }
    private bool ShouldSerializetransaction_id() { return transaction_idSpecified; }
    private void Resettransaction_id() { transaction_idSpecified = false; }

    private int? _line_number;
    /// <summary>
    /// ZigZag maps signed values onto small unsigned ones: 0 becomes 0, -1 becomes 1, 1 becomes 2,
    /// and -2 becomes 3. A negative line number therefore takes one byte instead of the ten a plain
    /// varint would need.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"line_number", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int line_number
    {
      get { return _line_number ?? default(int); }
      set { _line_number = value; OnPropertyChanged("line_number"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool line_numberSpecified
    {
      get { return _line_number != null; }
      // Same toggle rule as the other Specified setters: enabling it while unset pins line_number
      // to 0 so that it is serialized.
      set { if (value == (_line_number == null))_line_number = value ? line_number : (int?)null; }
    }
    private bool ShouldSerializeline_number() { return line_numberSpecified; }
    private void Resetline_number() { line_numberSpecified = false; }

    /// <summary>
    /// Uuid form of the watch group, field 11; it has no Specified flag, so null means it is
    /// omitted.
    /// </summary>
    private Pb.Legacy.Eagle.Uuid _watch_group_id;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"watch_group_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid watch_group_id
    {
      get { return _watch_group_id; }
      set { _watch_group_id = value; OnPropertyChanged("watch_group_id"); }
    }

    private string _watch_group_name;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"watch_group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string watch_group_name
    {
      // Returns "" when absent, like device_id; use watch_group_nameSpecified to tell a missing
      // name from an empty one.
      get { return _watch_group_name ?? ""; }
      set { _watch_group_name = value; OnPropertyChanged("watch_group_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool watch_group_nameSpecified
    {
      get { return _watch_group_name != null; }
      set { if (value == (_watch_group_name == null))_watch_group_name = value ? watch_group_name : (string)null; }
    }
    private bool ShouldSerializewatch_group_name() { return watch_group_nameSpecified; }
    private void Resetwatch_group_name() { watch_group_nameSpecified = false; }

    private Gid _text_source_gid;
    /// <summary>
    /// Field 13 in this message; the same-named member in the transaction start and end messages
    /// uses field 9, so these contracts are not interchangeable at the wire level.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"text_source_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid text_source_gid
    {
      get { return _text_source_gid; }
      set { _text_source_gid = value; OnPropertyChanged("text_source_gid"); }
    }

    private Gid _watch_group_gid;
    /// <summary>
    /// Gid form of the watch group on field 14, alongside the Uuid on field 11; nothing in this
    /// class keeps the two consistent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"watch_group_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid watch_group_gid
    {
      get { return _watch_group_gid; }
      set { _watch_group_gid = value; OnPropertyChanged("watch_group_gid"); }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// TTx transaction end: identical fields and numbers to EventDeviceTTxTransactionStart, so only
  /// the contract name distinguishes the two on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceTTxTransactionEnd")]
  public class EventDeviceTTxTransactionEnd : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))_device_id = value ? device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    private Pb.Legacy.Eagle.Uuid _text_source_id;
    /// <summary>
    /// Uuid identity of the text source on field 8, matching the number used in the position event.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"text_source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid text_source_id
    {
      get { return _text_source_id; }
      set { _text_source_id = value; OnPropertyChanged("text_source_id"); }
    }

    private Gid _text_source_gid;
    /// <summary>
    /// Field 9 here, whereas the position event carries text_source_gid on field 13.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"text_source_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid text_source_gid
    {
      get { return _text_source_gid; }
      set { _text_source_gid = value; OnPropertyChanged("text_source_gid"); }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// TTx transaction start, carrying the same device and text source fields as the end message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceTTxTransactionStart")]
  public class EventDeviceTTxTransactionStart : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))_device_id = value ? device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    private Pb.Legacy.Eagle.Uuid _text_source_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"text_source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid text_source_id
    {
      get { return _text_source_id; }
      set { _text_source_id = value; OnPropertyChanged("text_source_id"); }
    }

    private Gid _text_source_gid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"text_source_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid text_source_gid
    {
      get { return _text_source_gid; }
      set { _text_source_gid = value; OnPropertyChanged("text_source_gid"); }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Device communication loss, carrying the device id, a root type, the device Gid, a repeated
  /// list of entity Gids, and an optional reboot reason on field 8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceCommunicationLost")]
  public class EventDeviceCommunicationLost : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))_device_id = value ? device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Pb.CmnSys.SystemInfos.RootType? _root_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.SystemInfos.RootType root_type
    {
      // Unset reads as ROOT_TYPE_UNKNOWN, which is indistinguishable through the getter from an
      // explicitly sent ROOT_TYPE_UNKNOWN; root_typeSpecified separates the two.
      get { return _root_type ?? Pb.CmnSys.SystemInfos.RootType.ROOT_TYPE_UNKNOWN; }
      set { _root_type = value; OnPropertyChanged("root_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool root_typeSpecified
    {
      get { return _root_type != null; }
      // Enabling the flag while unset stores ROOT_TYPE_UNKNOWN explicitly, after which that value
      // is written to the wire.
      set { if (value == (_root_type == null))_root_type = value ? root_type : (Pb.CmnSys.SystemInfos.RootType?)null; }
    }
    private bool ShouldSerializeroot_type() { return root_typeSpecified; }
    private void Resetroot_type() { root_typeSpecified = false; }

    private Gid _device_gid;
    /// <summary>
    /// The device Gid is on field 4 here, not field 3 as in the video and TTx messages, because
    /// field 3 is taken by root_type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Get-only and created once, so callers add to or clear this list rather than replacing it,
    /// and protobuf-net appends deserialized items into it. An empty list writes nothing, and list
    /// changes raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Gid> _entity_gids = new global::System.Collections.Generic.List<Gid>();
    [global::ProtoBuf.ProtoMember(5, Name=@"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Gid> entity_gids
    {
      get { return _entity_gids; }
    }

    private int? _reboot_reason;
    /// <summary>
    /// Encoded as a plain varint, so any negative reason costs ten bytes on the wire; unset reads
    /// as 0, and reboot_reasonSpecified separates that from a real 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"reboot_reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reboot_reason
    {
      get { return _reboot_reason ?? default(int); }
      set { _reboot_reason = value; OnPropertyChanged("reboot_reason"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool reboot_reasonSpecified
    {
      get { return _reboot_reason != null; }
      set { if (value == (_reboot_reason == null))_reboot_reason = value ? reboot_reason : (int?)null; }
    }
    private bool ShouldSerializereboot_reason() { return reboot_reasonSpecified; }
    private void Resetreboot_reason() { reboot_reasonSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mirror of EventDeviceCommunicationLost without the reboot reason; fields 1, 3, 4 and 5 carry
  /// the same meanings and numbers as in that message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceCommunicationRestored")]
  public class EventDeviceCommunicationRestored : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))_device_id = value ? device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Pb.CmnSys.SystemInfos.RootType? _root_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.SystemInfos.RootType root_type
    {
      get { return _root_type ?? Pb.CmnSys.SystemInfos.RootType.ROOT_TYPE_UNKNOWN; }
      set { _root_type = value; OnPropertyChanged("root_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool root_typeSpecified
    {
      get { return _root_type != null; }
      set { if (value == (_root_type == null))_root_type = value ? root_type : (Pb.CmnSys.SystemInfos.RootType?)null; }
    }
    private bool ShouldSerializeroot_type() { return root_typeSpecified; }
    private void Resetroot_type() { root_typeSpecified = false; }

    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Same get-only list rule as in the lost message: mutate it in place, since there is no setter
    /// to swap it out.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Gid> _entity_gids = new global::System.Collections.Generic.List<Gid>();
    [global::ProtoBuf.ProtoMember(5, Name=@"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Gid> entity_gids
    {
      get { return _entity_gids; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Unknown fields, including a reboot reason sent on field 8 by a peer that treats this as the
    /// lost message, are kept here and written back on re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
