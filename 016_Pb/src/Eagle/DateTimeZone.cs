/*
 * Defines a protobuf-net message of fourteen optional signed 32-bit integers, tagged 1 to 14,
 * where each field can be absent as well as hold a value. Each property pairs a nullable backing
 * field with a value accessor that reads absence as 0, a Specified flag that reports and toggles
 * presence, and name-matched ShouldSerialize and Reset methods the serializer calls so absent
 * fields are not written. Value setters raise PropertyChanged for binding. Three fields use ZigZag
 * encoding while the rest use plain varints, and fields with tags this class does not declare are
 * held in an extension object.
 */
namespace Pb.Eagle {

  /// <summary>
  /// On the wire a field is identified only by the tag number in its ProtoMember, not by the
  /// property name. Renaming a property leaves existing data readable, but changing a tag or a
  /// DataFormat does not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DateTimeZone")]
  public class DateTimeZone : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the field was never set or was missing from the parsed message. Presence is
    /// recorded here and nowhere else.
    /// </summary>
    private int? _utc_offset;
    /// <summary>
    /// ZigZag maps signed values to unsigned before the varint step: 0 becomes 0, -1 becomes 1, 1
    /// becomes 2 and -60 becomes 119, so a small negative fits in one byte. Under TwosComplement
    /// the same -60 is sign-extended into a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"utc_offset", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int utc_offset
    {
      // An absent field and an explicit 0 both read as 0 here. Only utc_offsetSpecified tells them
      // apart.
      get { return _utc_offset ?? default(int); }
      // Every assignment marks the field present and raises PropertyChanged, even when the value
      // is unchanged. Assigning 0 therefore makes a previously skipped field get written.
      set { _utc_offset = value; OnPropertyChanged("utc_offset"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool utc_offsetSpecified { get { return _utc_offset != null; } set { if (value == (_utc_offset == null)) _utc_offset = value ? this.utc_offset : (int?)null; } }
    /// <summary>
    /// protobuf-net finds this private method through its ShouldSerialize-plus-property-name
    /// pattern and writes the field only when it returns true, so an absent field adds no bytes.
    /// </summary>
    private bool ShouldSerializeutc_offset() { return utc_offsetSpecified; }
    /// <summary>
    /// Reset-plus-name is the matching convention for restoring the default. It returns the field
    /// to absent rather than to an explicit 0.
    /// </summary>
    private void Resetutc_offset() { utc_offsetSpecified = false; }

    private int? _timezone;
    /// <summary>
    /// For an int, TwosComplement is a plain varint: 5 takes one byte, but any negative value takes
    /// ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"timezone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timezone
    {
      get { return _timezone ?? default(int); }
      set { _timezone = value; OnPropertyChanged("timezone"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timezoneSpecified { get { return _timezone != null; } set { if (value == (_timezone == null)) _timezone = value ? this.timezone : (int?)null; } }
    private bool ShouldSerializetimezone() { return timezoneSpecified; }
    private void Resettimezone() { timezoneSpecified = false; }

    /// <summary>
    /// The fields tagged 3 to 7 and 9 to 13 follow this pattern exactly. Only the name and tag
    /// change, and each string passed to OnPropertyChanged must match its property name for
    /// bindings to update.
    /// </summary>
    private int? _std_month;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"std_month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int std_month
    {
      get { return _std_month ?? default(int); }
      set { _std_month = value; OnPropertyChanged("std_month"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool std_monthSpecified { get { return _std_month != null; } set { if (value == (_std_month == null)) _std_month = value ? this.std_month : (int?)null; } }
    private bool ShouldSerializestd_month() { return std_monthSpecified; }
    private void Resetstd_month() { std_monthSpecified = false; }

    private int? _std_week;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"std_week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int std_week
    {
      get { return _std_week ?? default(int); }
      set { _std_week = value; OnPropertyChanged("std_week"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool std_weekSpecified { get { return _std_week != null; } set { if (value == (_std_week == null)) _std_week = value ? this.std_week : (int?)null; } }
    private bool ShouldSerializestd_week() { return std_weekSpecified; }
    private void Resetstd_week() { std_weekSpecified = false; }

    private int? _std_day;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"std_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int std_day
    {
      get { return _std_day ?? default(int); }
      set { _std_day = value; OnPropertyChanged("std_day"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool std_daySpecified { get { return _std_day != null; } set { if (value == (_std_day == null)) _std_day = value ? this.std_day : (int?)null; } }
    private bool ShouldSerializestd_day() { return std_daySpecified; }
    private void Resetstd_day() { std_daySpecified = false; }

    private int? _std_hour;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"std_hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int std_hour
    {
      get { return _std_hour ?? default(int); }
      set { _std_hour = value; OnPropertyChanged("std_hour"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool std_hourSpecified { get { return _std_hour != null; } set { if (value == (_std_hour == null)) _std_hour = value ? this.std_hour : (int?)null; } }
    private bool ShouldSerializestd_hour() { return std_hourSpecified; }
    private void Resetstd_hour() { std_hourSpecified = false; }

    private int? _std_minute;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"std_minute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int std_minute
    {
      get { return _std_minute ?? default(int); }
      set { _std_minute = value; OnPropertyChanged("std_minute"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool std_minuteSpecified { get { return _std_minute != null; } set { if (value == (_std_minute == null)) _std_minute = value ? this.std_minute : (int?)null; } }
    private bool ShouldSerializestd_minute() { return std_minuteSpecified; }
    private void Resetstd_minute() { std_minuteSpecified = false; }

    private int? _std_bias;
    /// <summary>
    /// Like utc_offset, this field and dst_bias use ZigZag. For example, -120 is written as 239,
    /// which takes two bytes instead of ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"std_bias", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int std_bias
    {
      get { return _std_bias ?? default(int); }
      set { _std_bias = value; OnPropertyChanged("std_bias"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool std_biasSpecified { get { return _std_bias != null; } set { if (value == (_std_bias == null)) _std_bias = value ? this.std_bias : (int?)null; } }
    private bool ShouldSerializestd_bias() { return std_biasSpecified; }
    private void Resetstd_bias() { std_biasSpecified = false; }

    private int? _dst_month;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"dst_month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dst_month
    {
      get { return _dst_month ?? default(int); }
      set { _dst_month = value; OnPropertyChanged("dst_month"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dst_monthSpecified { get { return _dst_month != null; } set { if (value == (_dst_month == null)) _dst_month = value ? this.dst_month : (int?)null; } }
    private bool ShouldSerializedst_month() { return dst_monthSpecified; }
    private void Resetdst_month() { dst_monthSpecified = false; }

    private int? _dst_week;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"dst_week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dst_week
    {
      get { return _dst_week ?? default(int); }
      set { _dst_week = value; OnPropertyChanged("dst_week"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dst_weekSpecified { get { return _dst_week != null; } set { if (value == (_dst_week == null)) _dst_week = value ? this.dst_week : (int?)null; } }
    private bool ShouldSerializedst_week() { return dst_weekSpecified; }
    private void Resetdst_week() { dst_weekSpecified = false; }

    private int? _dst_day;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"dst_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dst_day
    {
      get { return _dst_day ?? default(int); }
      set { _dst_day = value; OnPropertyChanged("dst_day"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dst_daySpecified { get { return _dst_day != null; } set { if (value == (_dst_day == null)) _dst_day = value ? this.dst_day : (int?)null; } }
    private bool ShouldSerializedst_day() { return dst_daySpecified; }
    private void Resetdst_day() { dst_daySpecified = false; }

    private int? _dst_hour;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"dst_hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dst_hour
    {
      get { return _dst_hour ?? default(int); }
      set { _dst_hour = value; OnPropertyChanged("dst_hour"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dst_hourSpecified { get { return _dst_hour != null; } set { if (value == (_dst_hour == null)) _dst_hour = value ? this.dst_hour : (int?)null; } }
    private bool ShouldSerializedst_hour() { return dst_hourSpecified; }
    private void Resetdst_hour() { dst_hourSpecified = false; }

    private int? _dst_minute;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"dst_minute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dst_minute
    {
      get { return _dst_minute ?? default(int); }
      set { _dst_minute = value; OnPropertyChanged("dst_minute"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dst_minuteSpecified { get { return _dst_minute != null; } set { if (value == (_dst_minute == null)) _dst_minute = value ? this.dst_minute : (int?)null; } }
    private bool ShouldSerializedst_minute() { return dst_minuteSpecified; }
    private void Resetdst_minute() { dst_minuteSpecified = false; }

    private int? _dst_bias;
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"dst_bias", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int dst_bias
    {
      get { return _dst_bias ?? default(int); }
      set { _dst_bias = value; OnPropertyChanged("dst_bias"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dst_biasSpecified { get { return _dst_bias != null; } set { if (value == (_dst_bias == null)) _dst_bias = value ? this.dst_bias : (int?)null; } }
    private bool ShouldSerializedst_bias() { return dst_biasSpecified; }
    private void Resetdst_bias() { dst_biasSpecified = false; }
    /// <summary>
    /// Raised only by the value setters. The argument carries the changed property's name, and
    /// presence changes made through a Specified flag are not reported.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // With no subscribers, no event arguments are allocated.
        if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// protobuf-net stores fields carrying undeclared tags here so they survive a read-then-write
    /// round trip. It stays null until such a field is read or an extension is requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through IExtensible.
    /// Extensible.GetExtensionObject fills extensionObject when createIfMissing is true and the
    /// field is still null; otherwise it returns the current value, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
