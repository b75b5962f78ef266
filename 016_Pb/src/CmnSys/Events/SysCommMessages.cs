/*
 * Eight protobuf-net message classes share one pattern. Each holds a string `device_id`, a
 * nullable `device_gid` reference, and a few extra scalars or a list of `Gid` values. Each
 * optional scalar is kept in a nullable field, so "never set" differs from "set to the default",
 * and its getter substitutes the default on read. The paired `Specified` property and the private
 * `ShouldSerialize`/`Reset` methods let serializers skip unset fields. Property setters raise
 * `PropertyChanged`, while list edits and `Specified` toggles do not. An extension object keeps
 * fields with undeclared numbers.
 */
namespace Pb.CmnSys.Events {
  /// <summary>
  /// Only the field numbers in the `ProtoMember` attributes go on the wire; `Name` is the message
  /// name in schema output. Renumbering a field breaks decoding of data written with the old
  /// numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceConnectionError")]
  public class EventDeviceConnectionError : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// The list is created at construction and is readonly, so `entity_gids` is never null.
    /// Deserialization adds decoded items into this same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _entity_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
    /// <summary>
    /// Null here means the field is absent and will not be written.
    /// </summary>
    private string _device_id;
    /// <summary>
    /// The getter turns null into "", so an absent id and an explicit empty id read the same and
    /// only `device_idSpecified` tells them apart. Assigning null through this setter makes the
    /// field absent again and still raises `PropertyChanged`.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
      this.OnPropertyChanged("device_id"); }
    }
    /// <summary>
    /// The setter acts only when the requested state differs from the current one. On a fresh
    /// object, setting it to true stores the getter's "" as an explicit value, which is then
    /// written. Setting it to false drops the value to null. Neither path raises `PropertyChanged`.
    /// `XmlIgnore` keeps this flag out of XML output, and `Browsable(false)` hides it from property
    /// grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
        _device_id = value ? this.device_id : (string)null; }
    }
    /// <summary>
    /// These private methods are found by name through reflection. When this returns false the
    /// serializer omits `device_id`. The reset goes through the `Specified` setter, so it raises no
    /// change event either.
    /// </summary>
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// Null marks `root_type` as unset, as opposed to explicitly set to the unknown value.
    /// </summary>
    private Pb.CmnSys.SystemInfos.RootType? _root_type;
    /// <summary>
    /// Unset reads as `ROOT_TYPE_UNKNOWN`. `TwosComplement` writes the enum's numeric value as a
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.SystemInfos.RootType root_type {
      get { return _root_type ?? Pb.CmnSys.SystemInfos.RootType.ROOT_TYPE_UNKNOWN; }
      set { _root_type = value;
      this.OnPropertyChanged("root_type"); }
    }
    /// <summary>
    /// Setting this true while unset pins `ROOT_TYPE_UNKNOWN` as an explicit value, so that value
    /// is then serialized instead of skipped.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool root_typeSpecified {
      get { return _root_type != null; }
      set { if (value == (_root_type == null))
        _root_type = value ? this.root_type : (Pb.CmnSys.SystemInfos.RootType?)null; }
    }
    private bool ShouldSerializeroot_type() { return root_typeSpecified; }
    private void Resetroot_type() { root_typeSpecified = false; }

    /// <summary>
    /// The reference field has no `Specified` companion; a null reference is what marks it absent.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid;
    /// <summary>
    /// `DefaultValue(null)` declares null as the default for component-model tools, and a null
    /// `device_gid` is not written. Only replacing the instance raises `PropertyChanged`; changing
    /// members of the held `Gid` raises nothing here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
      this.OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// There is no setter, so callers change the contents with `Add`, `Remove` or `Clear`. An empty
    /// list writes nothing. Decoding into an object that already holds items appends to them, and
    /// list changes raise no `PropertyChanged`.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Gid> entity_gids {
      get { return _entity_gids; }
    }

    private int? _connection_error;
    /// <summary>
    /// `TwosComplement` on an `int` sign-extends negative values to 64 bits. For example, -1 takes
    /// ten varint bytes on the wire while 1 takes one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"connection_error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int connection_error {
      get { return _connection_error ?? default(int); }
      set { _connection_error = value;
      this.OnPropertyChanged("connection_error"); }
    }
    /// <summary>
    /// Trace: on a new object, setting this true stores 0. The getter then still reads 0, but
    /// `ShouldSerializeconnection_error` returns true, so the 0 is written out.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool connection_errorSpecified {
      get { return _connection_error != null; }
      set { if (value == (_connection_error == null))
        _connection_error = value ? this.connection_error : (int?)null; }
    }
    private bool ShouldSerializeconnection_error() { return connection_errorSpecified; }
    private void Resetconnection_error() { connection_errorSpecified = false; }

    /// <summary>
    /// Raised only by the property setters in this class.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Fires on every setter call, even when the new value equals the old one. The names passed
    /// match the property names exactly, which binding clients rely on. An override that skips the
    /// base call silences all notifications.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Lazily created storage for fields whose numbers this class does not declare. It lets
    /// decoding then re-encoding carry those fields through.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With `createIfMissing` false this returns the existing store or null; with true it creates
    /// the store on first use. The explicit interface form keeps it off the class's public surface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This message has the same field numbers 1, 3, 4 and 5 as the connection-error message, but no
  /// field 8. `ProtoContractAttribute` here is the same attribute as `ProtoContract`.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"EventDeviceConnectionRestored")]
  public class EventDeviceConnectionRestored : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Never null, and filled in place on deserialization like the other `Gid` lists in this file.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _entity_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
    private string _device_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
    this.OnPropertyChanged("device_id"); }
    }
    /// <summary>
    /// Same toggle rule: only a change of state acts, true pins "" as present, and false clears to
    /// null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
                _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// Null keeps `root_type` out of the encoded message.
    /// </summary>
    private Pb.CmnSys.SystemInfos.RootType? _root_type;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"root_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.SystemInfos.RootType root_type {
      get { return _root_type ?? Pb.CmnSys.SystemInfos.RootType.ROOT_TYPE_UNKNOWN; }
      set { _root_type = value;
      this.OnPropertyChanged("root_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool root_typeSpecified {
      get { return _root_type != null; }
      set { if (value == (_root_type == null))
        _root_type = value ? this.root_type : (Pb.CmnSys.SystemInfos.RootType?)null; }
    }
    private bool ShouldSerializeroot_type() { return root_typeSpecified; }
    private void Resetroot_type() { root_typeSpecified = false; }

    private Pb.CmnSys.Gid _device_gid;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
    this.OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Callers share this list by reference, so anything added through a reference obtained earlier
    /// is serialized with the message.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, Name = @"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Gid> entity_gids {
      get { return _entity_gids; }
    }

    /// <summary>
    /// Not raised by edits to `entity_gids` or by the `Specified` toggles.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds unrecognized fields from decoded input so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This message has no `root_type` and no list, and `device_gid` uses number 3 here rather than
  /// 4. Fields with the same name therefore do not share numbers across the messages in this file.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceNoData")]
  public class EventDeviceNoData : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Null means `device_id` is not sent.
    /// </summary>
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
      this.OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
        _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// A null reference is the absent state, and such a `device_gid` is not written.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
      this.OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Null marks the duration as unset; the getter then reads 0, which looks the same as an
    /// explicit 0.
    /// </summary>
    private long? _no_data_duration;
    /// <summary>
    /// Encoded as a signed varint without zigzag, so negative durations take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"no_data_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long no_data_duration {
      get { return _no_data_duration ?? default(long); }
      set { _no_data_duration = value;
      this.OnPropertyChanged("no_data_duration"); }
    }
    /// <summary>
    /// Setting this true on an unset value stores 0 explicitly. Setting it false clears the value
    /// and raises no `PropertyChanged`.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool no_data_durationSpecified {
      get { return _no_data_duration != null; }
      set { if (value == (_no_data_duration == null))
        _no_data_duration = value ? this.no_data_duration : (long?)null; }
    }
    private bool ShouldSerializeno_data_duration() { return no_data_durationSpecified; }
    private void Resetno_data_duration() { no_data_durationSpecified = false; }
    
    /// <summary>
    /// Raised only from the setters of `device_id`, `device_gid` and `no_data_duration`.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Lazily allocated on the first call that asks to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only `device_id` and `device_gid` are declared. With both unset, the message encodes to no
  /// declared fields at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceNoDataRecovered")]
  public class EventDeviceNoDataRecovered : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
      this.OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
        _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// No `Specified` flag; null alone keeps this field off the wire.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
      this.OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Notifications cover only the two property setters.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Unrecognized fields decoded into this object are kept here and written back out on
    /// re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This message reuses numbers 1, 3 and 8 with the same types as the no-data message and adds
  /// number 9.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDevicePacketsLost")]
  public class EventDevicePacketsLost : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
      this.OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
        _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private Pb.CmnSys.Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
      this.OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Unset reads as 0; `no_data_durationSpecified` distinguishes that from an explicit 0.
    /// </summary>
    private long? _no_data_duration;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"no_data_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long no_data_duration {
      get { return _no_data_duration ?? default(long); }
      set { _no_data_duration = value;
      this.OnPropertyChanged("no_data_duration"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool no_data_durationSpecified {
      get { return _no_data_duration != null; }
      set { if (value == (_no_data_duration == null))
        _no_data_duration = value ? this.no_data_duration : (long?)null; }
    }
    private bool ShouldSerializeno_data_duration() { return no_data_durationSpecified; }
    private void Resetno_data_duration() { no_data_durationSpecified = false; }

    /// <summary>
    /// Null means `lost_percent` is absent.
    /// </summary>
    private float? _lost_percent;
    /// <summary>
    /// `FixedSize` writes the float as four bytes, so 12.5f and 0.0f both take four bytes plus the
    /// tag whenever present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lost_percent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float lost_percent {
      get { return _lost_percent ?? default(float); }
      set { _lost_percent = value;
      this.OnPropertyChanged("lost_percent"); }
    }
    /// <summary>
    /// Setting this true while unset makes 0.0f an explicit value that is then written.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lost_percentSpecified {
      get { return _lost_percent != null; }
      set { if (value == (_lost_percent == null))
        _lost_percent = value ? this.lost_percent : (float?)null; }
    }
    /// <summary>
    /// Returns false while the backing field is null, and that is the only case in which
    /// `lost_percent` is skipped.
    /// </summary>
    private bool ShouldSerializelost_percent() { return lost_percentSpecified; }
    private void Resetlost_percent() { lost_percentSpecified = false; }

    /// <summary>
    /// Each of the four property setters raises this, including on a repeated assignment of the
    /// same value.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This message has the same field numbers and types as the no-data-recovered message. Equal
  /// values encode to identical bytes, so a receiver must know from context which of the two it
  /// holds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDevicePacketsRecovered")]
  public class EventDevicePacketsRecovered : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
      this.OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
        _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// Replacing the reference raises `PropertyChanged`; null means not sent.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
      this.OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Handlers receive this instance as the sender and the changed property's name.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This message has fields 1 and 3 like the others, plus an unsigned level at number 8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceFailoverStarted")]
  public class EventDeviceFailoverStarted : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
        this.OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
        _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// A null reference marks the field absent.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
      this.OnPropertyChanged("device_gid"); }
    }

    private uint? _failover_level;
    /// <summary>
    /// For a `uint`, `TwosComplement` is a plain unsigned varint with no sign extension. For
    /// example, 300 takes two bytes and `uint.MaxValue` takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"failover_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint failover_level {
      get { return _failover_level ?? default(uint); }
      set { _failover_level = value;
      this.OnPropertyChanged("failover_level"); }
    }
    /// <summary>
    /// Turning this on while unset makes level 0 explicit. Turning it off clears the value, so the
    /// getter reads 0 again.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool failover_levelSpecified {
      get { return _failover_level != null; }
      set { if (value == (_failover_level == null))
        _failover_level = value ? this.failover_level : (uint?)null; }
    }
    private bool ShouldSerializefailover_level() { return failover_levelSpecified; }
    private void Resetfailover_level() { failover_levelSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Fires once per setter call, with no check for an unchanged value.
    /// </summary>
    protected virtual void OnPropertyChanged (string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged (this, new global::System.ComponentModel.PropertyChangedEventArgs (propertyName));
    }

    /// <summary>
    /// Stays null until an extension store is requested with creation allowed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject (bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject (ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This message carries only `device_id` and `device_gid`, at numbers 1 and 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceFailoverStopped")]
  public class EventDeviceFailoverStopped : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
        this.OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
        _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// The default of null means nothing is written.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
      this.OnPropertyChanged("device_gid"); }
    }
    
    /// <summary>
    /// Only the two property setters raise this.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged (string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged (this, new global::System.ComponentModel.PropertyChangedEventArgs (propertyName));
    }

    /// <summary>
    /// Preserves undeclared fields across decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject (bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject (ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This is the only message in the file that uses field number 2. It also places its `Gid` list
  /// at number 4 rather than 5, while `device_gid` stays at 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDevicePresetTourStarted")]
  public class EventDevicePresetTourStarted : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Readonly and created up front, so the list getter below never returns null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _entity_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id {
      get { return _device_id ?? ""; }
      set { _device_id = value;
      this.OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified {
      get { return _device_id != null; }
      set { if (value == (_device_id == null))
        _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    /// <summary>
    /// Null separates "no id given" from an id of 0.
    /// </summary>
    private uint? _preset_tour_logical_id;
    /// <summary>
    /// Encoded as an unsigned varint. Unset reads as 0, so check `preset_tour_logical_idSpecified`
    /// before treating 0 as a real id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"preset_tour_logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint preset_tour_logical_id {
      get { return _preset_tour_logical_id ?? default(uint); }
      set { _preset_tour_logical_id = value;
      this.OnPropertyChanged("preset_tour_logical_id"); }
    }
    /// <summary>
    /// A change of state is required for any effect: true pins the current 0 as explicit, and false
    /// resets it to null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool preset_tour_logical_idSpecified {
      get { return _preset_tour_logical_id != null; }
      set { if (value == (_preset_tour_logical_id == null))
        _preset_tour_logical_id = value ? this.preset_tour_logical_id : (uint?)null; }
    }
    private bool ShouldSerializepreset_tour_logical_id() { return preset_tour_logical_idSpecified; }
    private void Resetpreset_tour_logical_id() { preset_tour_logical_idSpecified = false; }

    private Pb.CmnSys.Gid _device_gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid {
      get { return _device_gid; }
      set { _device_gid = value;
      this.OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// The repeated `Gid` entries use number 4 in this message. Items decoded from input are
    /// appended to any entries already present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Gid> entity_gids {
      get { return _entity_gids; }
    }

    /// <summary>
    /// List edits and `Specified` changes never reach this event.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Extension storage, created on demand for unrecognized fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
