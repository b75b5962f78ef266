/*
 * Declares protobuf-net message contracts for a text-transaction schema: serial-link settings, a
 * source-provider envelope with a type tag plus optional device or serial payloads, and a
 * line-item envelope with a type tag plus one optional payload per value kind. Every scalar field
 * keeps a nullable backing field, so that "never set" and "set to the default" stay distinct. The
 * paired Specified, ShouldSerialize and Reset members read or clear that null state and decide
 * whether the field is written. Nested message fields use null for absence instead. Each value
 * setter raises PropertyChanged, and each class keeps an extension store for fields protobuf-net
 * does not recognise.
 */
namespace Pb.CmnSys.TextTransact {
  /// <summary>
  /// All five settings are optional and independent, so a message may carry any subset. A reader
  /// must check the Specified flags to tell an absent value from an explicit zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SourceProviderSerial")]
  public class SourceProviderSerial : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Null means the field was absent on the wire or never assigned. This is the only thing that
    /// lets baud_rateSpecified tell a missing value from an explicit 0.
    /// </summary>
    private int? _baud_rate;
    /// <summary>
    /// TwosComplement writes a plain varint: 9600 takes two bytes, 115200 takes three, and a
    /// negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baud_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int baud_rate {
      // Reading never returns null. An unset field reads as 0, exactly like an explicit 0.
      get { return _baud_rate ?? default(int); }
      // Any assignment, including 0 or the current value, marks the field present and raises
      // PropertyChanged. There is no equality check.
      set { _baud_rate = value; OnPropertyChanged("baud_rate"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool baud_rateSpecified {
        get { return _baud_rate != null; }
        // Acts only when the requested state differs from the current one. If the field is unset
        // and given true, both sides are true, so the field takes this.baud_rate, which reads 0
        // while null, and the message now serializes baud_rate = 0. If the field is set and given
        // false, both sides are false, so the field is cleared to null. Matching requests leave
        // the value untouched, and no PropertyChanged is raised either way.
        set { if(value == (_baud_rate== null)) _baud_rate = value ? this.baud_rate : (int?)null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel find ShouldSerialize and Reset members of this form
    /// by name through reflection. They can stay private, but the suffix must match the property
    /// name exactly. Field 1 is written only while a value is held.
    /// </summary>
    private bool ShouldSerializebaud_rate() { return baud_rateSpecified; }
    /// <summary>
    /// Clears through the Specified setter, leaving the field null so it is omitted on the next
    /// write.
    /// </summary>
    private void Resetbaud_rate() { baud_rateSpecified = false; }

    /// <summary>
    /// Unsigned, so even values above int.MaxValue encode in at most five varint bytes instead of
    /// the ten-byte form a negative int would take.
    /// </summary>
    private uint? _data_bits;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"data_bits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint data_bits {
      get { return _data_bits ?? default(uint); }
      set { _data_bits = value; OnPropertyChanged("data_bits"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool data_bitsSpecified {
        get { return _data_bits != null; }
        // Same toggle rule as baud_rateSpecified: turning it on for an unset field stores 0.
        set { if(value == (_data_bits== null)) _data_bits = value ? this.data_bits : (uint?)null; }
    }
    private bool ShouldSerializedata_bits() { return data_bitsSpecified; }
    private void Resetdata_bits() { data_bitsSpecified = false; }

    /// <summary>
    /// When unset, the getter falls back to PARITY_TYPE_UNKNOWN. A reader therefore sees the same
    /// value for "absent" and "explicitly UNKNOWN" unless it checks paritySpecified.
    /// </summary>
    private ParityType? _parity;
    /// <summary>
    /// Enums travel as their underlying integer, so renumbering ParityType members changes what
    /// already-stored messages mean.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"parity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ParityType parity {
      get { return _parity ?? ParityType.PARITY_TYPE_UNKNOWN; }
      set { _parity = value; OnPropertyChanged("parity"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool paritySpecified {
        get { return _parity != null; }
        // Turning this on for an unset field stores PARITY_TYPE_UNKNOWN explicitly, and that value
        // is then serialized.
        set { if(value == (_parity== null)) _parity = value ? this.parity : (ParityType?)null; }
    }
    private bool ShouldSerializeparity() { return paritySpecified; }
    private void Resetparity() { paritySpecified = false; }

    private StopBitsType? _stop_bits;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"stop_bits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public StopBitsType stop_bits {
      // Unset reads as STOP_BITS_UNKNOWN. As with parity, the getter cannot distinguish this from
      // an explicit assignment of the same member.
      get { return _stop_bits ?? StopBitsType.STOP_BITS_UNKNOWN; }
      set { _stop_bits = value; OnPropertyChanged("stop_bits"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool stop_bitsSpecified {
        get { return _stop_bits != null; }
        set { if(value == (_stop_bits== null)) _stop_bits = value ? this.stop_bits : (StopBitsType?)null; }
    }
    private bool ShouldSerializestop_bits() { return stop_bitsSpecified; }
    private void Resetstop_bits() { stop_bitsSpecified = false; }

    /// <summary>
    /// Carried as a raw unsigned number rather than an enum, so there is no unknown fallback member
    /// and unset reads as 0.
    /// </summary>
    private uint? _flow_control;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"flow_control", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint flow_control {
      get { return _flow_control ?? default(uint); }
      set { _flow_control = value; OnPropertyChanged("flow_control"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool flow_controlSpecified {
        get { return _flow_control != null; }
        set { if(value == (_flow_control== null)) _flow_control = value ? this.flow_control : (uint?)null; }
    }
    /// <summary>
    /// Field 5 is written whenever _flow_control is non-null, including when it holds 0.
    /// </summary>
    private bool ShouldSerializeflow_control() { return flow_controlSpecified; }
    private void Resetflow_control() { flow_controlSpecified = false; }

    /// <summary>
    /// Raised synchronously from the value setters only. The Specified and Reset members change
    /// state without raising it.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual so a derived class can observe or extend notifications. With no subscribers it does
    /// nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Created lazily by protobuf-net to keep unrecognised fields read from the wire, so they are
    /// written back when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the store is reachable only through IExtensible. With
    /// createIfMissing false it returns the current store, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A type tag sits in field 15 and payload messages sit at 100 and 101. Nothing here ties the tag
  /// to which payload is set, so a caller can set neither, one or both, and whatever is assigned is
  /// serialized.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SourceProvider")]
  public class SourceProvider : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private SourceProviderType? _source_provider_type;
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"source_provider_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public SourceProviderType source_provider_type {
      // Unset reads as SOURCE_PROVIDER_UNKNOWN, the same as an explicit assignment of that member.
      get { return _source_provider_type ?? SourceProviderType.SOURCE_PROVIDER_UNKNOWN; }
      set { _source_provider_type = value; OnPropertyChanged("source_provider_type"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool source_provider_typeSpecified {
        get { return _source_provider_type != null; }
        set { if(value == (_source_provider_type== null)) _source_provider_type = value ? this.source_provider_type : (SourceProviderType?)null; }
    }
    private bool ShouldSerializesource_provider_type() { return source_provider_typeSpecified; }
    private void Resetsource_provider_type() { source_provider_typeSpecified = false; }

    /// <summary>
    /// Message-typed fields have no Specified pair: null means absent and nothing is written. The
    /// getter returns null rather than an empty instance, so callers must null-check before reading
    /// nested values.
    /// </summary>
    private SourceProviderDevice _source_provider_device;
    [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"source_provider_device")]
    [global::System.ComponentModel.DefaultValue(null)]
    public SourceProviderDevice source_provider_device {
      get { return _source_provider_device; }
      // Stores the reference itself, so later edits to the assigned object show through this
      // property. The nested object's own PropertyChanged events are not forwarded here.
      set { _source_provider_device = value; OnPropertyChanged("source_provider_device"); }
    }

    /// <summary>
    /// The nested SourceProviderSerial carries its own optional fields, each following the
    /// Specified rules above.
    /// </summary>
    private SourceProviderSerial _source_provider_serial;
    [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name=@"source_provider_serial")]
    [global::System.ComponentModel.DefaultValue(null)]
    public SourceProviderSerial source_provider_serial {
      get { return _source_provider_serial; }
      set { _source_provider_serial = value; OnPropertyChanged("source_provider_serial"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single-field wrapper so a line item's payload can be one of several distinct message types.
  /// Each wrapper keeps its value in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LineItemWord")]
  public class LineItemWord : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _item_val;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"item_val")]
    public string item_val {
      // Unset reads as an empty string. Assigning null through the setter makes the field absent
      // again, the same as item_valSpecified = false.
      get { return _item_val ?? ""; }
      set { _item_val = value; OnPropertyChanged("item_val"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool item_valSpecified {
        get { return _item_val != null; }
        // Turning this on for an unset value stores an empty string, which is then written as a
        // zero-length field.
        set { if(value == (_item_val== null)) _item_val = value ? this.item_val : (string)null; }
    }
    private bool ShouldSerializeitem_val() { return item_valSpecified; }
    private void Resetitem_val() { item_valSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LineItemPrice")]
  public class LineItemPrice : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Single-precision storage keeps roughly seven significant digits. For example, 12345.67 reads
    /// back as about 12345.6699, which still rounds to the cent, but 123456.78 reads back as
    /// 123456.78125.
    /// </summary>
    private float? _item_val;
    /// <summary>
    /// FixedSize on a float writes four bytes regardless of the value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"item_val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float item_val {
      get { return _item_val ?? default(float); }
      set { _item_val = value; OnPropertyChanged("item_val"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool item_valSpecified {
        get { return _item_val != null; }
        // Turning this on for an unset value stores 0f.
        set { if(value == (_item_val== null)) _item_val = value ? this.item_val : (float?)null; }
    }
    private bool ShouldSerializeitem_val() { return item_valSpecified; }
    private void Resetitem_val() { item_valSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LineItemDate")]
  public class LineItemDate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// A 64-bit value that FixedSize always writes as eight bytes. Large values cost no more than
    /// small ones, and negatives avoid the ten-byte varint form.
    /// </summary>
    private long? _item_val;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"item_val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long item_val {
      get { return _item_val ?? default(long); }
      set { _item_val = value; OnPropertyChanged("item_val"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool item_valSpecified {
        get { return _item_val != null; }
        // Turning this on for an unset value stores 0.
        set { if(value == (_item_val== null)) _item_val = value ? this.item_val : (long?)null; }
    }
    private bool ShouldSerializeitem_val() { return item_valSpecified; }
    private void Resetitem_val() { item_valSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LineItemTime")]
  public class LineItemTime : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Same eight-byte fixed encoding as LineItemDate. The two differ only by message type, which
    /// lets LineItem hold them in separate fields 102 and 103.
    /// </summary>
    private long? _item_val;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"item_val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long item_val {
      get { return _item_val ?? default(long); }
      set { _item_val = value; OnPropertyChanged("item_val"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool item_valSpecified {
        get { return _item_val != null; }
        // Turning this on for an unset value stores 0.
        set { if(value == (_item_val== null)) _item_val = value ? this.item_val : (long?)null; }
    }
    private bool ShouldSerializeitem_val() { return item_valSpecified; }
    private void Resetitem_val() { item_valSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same shape as LineItemWord. The separate type and its own LineItem field 104 keep names apart
  /// from words on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LineItemName")]
  public class LineItemName : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private string _item_val;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"item_val")]
    public string item_val {
      get { return _item_val ?? ""; }
      set { _item_val = value; OnPropertyChanged("item_val"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool item_valSpecified {
        get { return _item_val != null; }
        // Turning this on for an unset value stores an empty string.
        set { if(value == (_item_val== null)) _item_val = value ? this.item_val : (string)null; }
    }
    private bool ShouldSerializeitem_val() { return item_valSpecified; }
    private void Resetitem_val() { item_valSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A type tag sits in field 15 and up to five payload messages sit at 100 to 104. Nothing here
  /// checks the tag against the payloads, so a reader choosing a payload by line_item_type must
  /// still expect that field to be null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LineItem")]
  public class LineItem : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private LineItemType? _line_item_type;
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"line_item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LineItemType line_item_type {
      // Unset reads as LINE_ITEM_UNKNOWN, so a reader cannot tell a missing tag from an explicit
      // one without line_item_typeSpecified.
      get { return _line_item_type ?? LineItemType.LINE_ITEM_UNKNOWN; }
      set { _line_item_type = value; OnPropertyChanged("line_item_type"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool line_item_typeSpecified {
        get { return _line_item_type != null; }
        set { if(value == (_line_item_type== null)) _line_item_type = value ? this.line_item_type : (LineItemType?)null; }
    }
    private bool ShouldSerializeline_item_type() { return line_item_typeSpecified; }
    private void Resetline_item_type() { line_item_typeSpecified = false; }

    /// <summary>
    /// Each payload field is independent and null when absent. Setting one does not clear the
    /// others.
    /// </summary>
    private LineItemWord _line_item_word;
    [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"line_item_word")]
    [global::System.ComponentModel.DefaultValue(null)]
    public LineItemWord line_item_word {
      get { return _line_item_word; }
      set { _line_item_word = value; OnPropertyChanged("line_item_word"); }
    }

    private LineItemPrice _line_item_price;
    [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name=@"line_item_price")]
    [global::System.ComponentModel.DefaultValue(null)]
    public LineItemPrice line_item_price {
      get { return _line_item_price; }
      set { _line_item_price = value; OnPropertyChanged("line_item_price"); }
    }

    /// <summary>
    /// Date and time are separate fields, so a line item can carry either one, both or neither.
    /// </summary>
    private LineItemDate _line_item_date;
    [global::ProtoBuf.ProtoMemberAttribute(102, IsRequired = false, Name=@"line_item_date")]
    [global::System.ComponentModel.DefaultValue(null)]
    public LineItemDate line_item_date {
      get { return _line_item_date; }
      set { _line_item_date = value; OnPropertyChanged("line_item_date"); }
    }

    private LineItemTime _line_item_time;
    [global::ProtoBuf.ProtoMemberAttribute(103, IsRequired = false, Name=@"line_item_time")]
    [global::System.ComponentModel.DefaultValue(null)]
    public LineItemTime line_item_time {
      get { return _line_item_time; }
      set { _line_item_time = value; OnPropertyChanged("line_item_time"); }
    }

    private LineItemName _line_item_name;
    [global::ProtoBuf.ProtoMemberAttribute(104, IsRequired = false, Name=@"line_item_name")]
    [global::System.ComponentModel.DefaultValue(null)]
    public LineItemName line_item_name {
      get { return _line_item_name; }
      set { _line_item_name = value; OnPropertyChanged("line_item_name"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Holds unrecognised fields for this message only; the nested payload objects keep their own
    /// stores.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
