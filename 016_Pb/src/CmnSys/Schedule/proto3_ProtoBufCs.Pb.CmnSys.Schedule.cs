/*
 * Defines schedule recurrence messages for protobuf-net. Recurrence holds a type, a start and an
 * end day count, a name, a repeated list of RecurrenceStartEndTime pairs, and one nested pattern
 * message for each of RecurrenceDaily, RecurrenceWeekly and RecurrenceMonthly. Scalar fields sit
 * in nullable backing fields, so an unset field can be told apart from one set to its default. The
 * getter hides the null, a paired Specified property exposes presence, and private ShouldSerialize
 * and Reset methods let the serializer skip or clear a field by that presence. Each setter stores
 * the value and then raises PropertyChanged with the field's wire name.
 */
namespace Pb.CmnSys.Schedule
{
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecurrenceStartEndTime")]
  public class RecurrenceStartEndTime : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the field was never set or has been cleared, and in that state it is left out
    /// when serializing.
    /// </summary>
    private int? _start_time;
    private int? _end_time;

  /// <summary>
  /// Tag 1. TwosComplement writes the value as a plain varint, so a negative time takes ten bytes
  /// on the wire instead of the short ZigZag form.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int start_time
    {
      // Reads 0 when absent, so an unset time and an explicit 0 look alike unless
      // start_timeSpecified is checked.
      get => _start_time ?? default(int);
      // Any assignment, including 0, marks the field present and causes it to be written.
      set { _start_time = value; OnPropertyChanged("start_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_timeSpecified
    {
      get => _start_time != null;
      set
      {
        // Acts only when the request changes presence. With the field absent, setting true stores
        // the getter's 0 and makes the field present. With the field holding 7, setting true does
        // nothing and 7 stays. Setting false on 7 clears it to null. Neither path raises
        // PropertyChanged.
        if (value == (_start_time == null)) 
          _start_time = value ? start_time : (int?)null;
      }
    }
  
    /// <summary>
    /// protobuf-net finds this method and Resetstart_time by name, and it writes tag 1 only while a
    /// value is present.
    /// </summary>
    private bool ShouldSerializestart_time() => start_timeSpecified;
    /// <summary>
    /// Restores the unset state, which drops any stored value.
    /// </summary>
    private void Resetstart_time() => start_timeSpecified = false;
  
  /// <summary>
  /// Tag 2 follows the same presence rules as start_time: it reads as 0 when absent and becomes
  /// present once assigned.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_time
    {
      get => _end_time ?? default(int);
      set { _end_time = value; OnPropertyChanged("end_time"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool end_timeSpecified
    {
      get => _end_time != null;
      set
      {
        // Same toggle as start_timeSpecified: setting true on an absent field stores 0, and
        // setting false clears a present value.
        if (value == (_end_time == null)) 
          _end_time = value ? end_time : (int?)null;
      }
    }
  
    private bool ShouldSerializeend_time() => end_timeSpecified;
    private void Resetend_time() => end_timeSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Copies the delegate to a local first, so a handler removed on another thread between the
    /// null check and the call cannot cause a null invocation.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this can return null; with true it creates the store.
    /// protobuf-net keeps fields with unknown tags there, so they survive a read followed by a
    /// rewrite.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Combines presence-tracked scalars with message and list members, whose absence is simply null
  /// or an empty list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Recurrence")]
  public class Recurrence : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::Pb.CmnSys.Schedule.RecurrenceType? _type;
    private int? _start_num_days_since_epoch;
    private int? _end_num_days_since_epoch;
    private string _name;
    private RecurrenceDaily _recurrence_daily;
    private RecurrenceWeekly _recurrence_weekly;
    private RecurrenceMonthly _recurrence_monthly;

    /// <summary>
    /// Repeated tag 2. The list is created once and never replaced, the serializer appends decoded
    /// items to it, and adding or removing items raises no PropertyChanged. An empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Schedule.RecurrenceStartEndTime> _start_end_times_vect = new global::System.Collections.Generic.List<global::Pb.CmnSys.Schedule.RecurrenceStartEndTime>();
    [global::ProtoBuf.ProtoMember(2, Name=@"start_end_times_vect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Schedule.RecurrenceStartEndTime> start_end_times_vect
    {
      get { return _start_end_times_vect; }
    }

  /// <summary>
  /// Tag 1. Members are declared out of tag order, and only the tag numbers fix the wire layout,
  /// not the declaration order.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.Schedule.RecurrenceType type
    {
      // An absent type reads as RECURRENCE_UNKNOWN, which is also the value that typeSpecified =
      // true stores on an absent field.
      get => _type ?? global::Pb.CmnSys.Schedule.RecurrenceType.RECURRENCE_UNKNOWN;
      set { _type = value; OnPropertyChanged("type"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get => _type != null;
      set
      {
        if (value == (_type == null)) 
          _type = value ? type : (global::Pb.CmnSys.Schedule.RecurrenceType?)null;
      }
    }
  
    /// <summary>
    /// The type is written only while present, so a type explicitly set to RECURRENCE_UNKNOWN is
    /// still sent, while a cleared one is not.
    /// </summary>
    private bool ShouldSerializetype() => typeSpecified;
    private void Resettype() => typeSpecified = false;
    
  /// <summary>
  /// Tag 3, a signed day count with no range check. An absent bound reads as 0, so check the
  /// Specified flag before treating 0 as a real day.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_num_days_since_epoch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int start_num_days_since_epoch
    {
      get => _start_num_days_since_epoch ?? default(int);
      set { _start_num_days_since_epoch = value; OnPropertyChanged("start_num_days_since_epoch"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_num_days_since_epochSpecified
    {
      get => _start_num_days_since_epoch != null;
      set
      {
        if (value == (_start_num_days_since_epoch == null)) 
          _start_num_days_since_epoch = value ? start_num_days_since_epoch : (int?)null;
      }
    }
  
    private bool ShouldSerializestart_num_days_since_epoch() => start_num_days_since_epochSpecified;
    private void Resetstart_num_days_since_epoch() => start_num_days_since_epochSpecified = false;
  
  /// <summary>
  /// Tag 4 follows the same rules as the start bound. Nothing here compares it with the start
  /// bound.
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_num_days_since_epoch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_num_days_since_epoch
    {
      get => _end_num_days_since_epoch ?? default(int);
      set { _end_num_days_since_epoch = value; OnPropertyChanged("end_num_days_since_epoch"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool end_num_days_since_epochSpecified
    {
      get => _end_num_days_since_epoch != null;
      set
      {
        if (value == (_end_num_days_since_epoch == null)) 
          _end_num_days_since_epoch = value ? end_num_days_since_epoch : (int?)null;
      }
    }
  
    private bool ShouldSerializeend_num_days_since_epoch() => end_num_days_since_epochSpecified;
    private void Resetend_num_days_since_epoch() => end_num_days_since_epochSpecified = false;
  
    /// <summary>
    /// Nested messages use tags 100 to 102 and have no Specified flag. Null means absent and is not
    /// written, and any non-null instance is written even if all of its own fields are unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"recurrence_daily", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public RecurrenceDaily recurrence_daily
    {
      get { return _recurrence_daily; }
      set
      {
        _recurrence_daily = value;
        OnPropertyChanged("recurrence_daily");
      }
    }
    
  /// <summary>
  /// Independent of recurrence_daily and recurrence_monthly, so setting this leaves the other two
  /// as they are.
  /// </summary>
  [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"recurrence_weekly", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public RecurrenceWeekly recurrence_weekly
    {
      get { return _recurrence_weekly; }
      set
      {
        _recurrence_weekly = value;
        OnPropertyChanged("recurrence_weekly");
      }
    }
    
  /// <summary>
  /// Tag 102. This holds the same null-means-absent rule as the other two pattern messages.
  /// </summary>
  [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"recurrence_monthly", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public RecurrenceMonthly recurrence_monthly
    {
      get { return _recurrence_monthly; }
      set
      {
        _recurrence_monthly = value;
        OnPropertyChanged("recurrence_monthly");
      }
    }
    
  /// <summary>
  /// Tag 5. An absent name reads as an empty string.
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get => _name ?? "";
      // Assigning null clears presence. Assigning an empty string marks the name present and
      // writes a zero-length field.
      set { _name = value; OnPropertyChanged("name"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get => _name != null;
      set
      {
        if (value == (_name == null)) 
          _name = value ? name : (string)null;
      }
    }
  
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries one optional unsigned interval in tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecurrenceDaily")]
  public class RecurrenceDaily : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private uint? _days_between_recurrences;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"days_between_recurrences", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint days_between_recurrences
    {
      // Reads as 0 when absent, and days_between_recurrencesSpecified tells that apart from an
      // explicit 0.
      get => _days_between_recurrences ?? default(uint);
      set { _days_between_recurrences = value; OnPropertyChanged("days_between_recurrences"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool days_between_recurrencesSpecified
    {
      get => _days_between_recurrences != null;
      set
      {
        // Setting true on an absent field stores 0 and makes it present, and setting false clears
        // it.
        if (value == (_days_between_recurrences == null)) 
          _days_between_recurrences = value ? days_between_recurrences : (uint?)null;
      }
    }
  
    private bool ShouldSerializedays_between_recurrences() => days_between_recurrencesSpecified;
    private void Resetdays_between_recurrences() => days_between_recurrencesSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecurrenceWeekly")]
  public class RecurrenceWeekly : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Both fields are unsigned and are carried as given, with no range check.
    /// </summary>
    private uint? _weeks_between_recurrences;
    private uint? _recurrence_days;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weeks_between_recurrences", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint weeks_between_recurrences
    {
      // Tag 1 reads as 0 when absent, so check weeks_between_recurrencesSpecified before using 0.
      get => _weeks_between_recurrences ?? default(uint);
      set { _weeks_between_recurrences = value; OnPropertyChanged("weeks_between_recurrences"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool weeks_between_recurrencesSpecified
    {
      get => _weeks_between_recurrences != null;
      set
      {
        if (value == (_weeks_between_recurrences == null)) 
          _weeks_between_recurrences = value ? weeks_between_recurrences : (uint?)null;
      }
    }
  
    private bool ShouldSerializeweeks_between_recurrences() => weeks_between_recurrencesSpecified;
    private void Resetweeks_between_recurrences() => weeks_between_recurrencesSpecified = false;
  
  /// <summary>
  /// Tag 2 follows the same presence rules as the interval, and an absent value reads as 0.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recurrence_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint recurrence_days
    {
      get => _recurrence_days ?? default(uint);
      set { _recurrence_days = value; OnPropertyChanged("recurrence_days"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recurrence_daysSpecified
    {
      get => _recurrence_days != null;
      set
      {
        // Setting true on an absent field stores 0, and setting false drops the stored value.
        if (value == (_recurrence_days == null)) 
          _recurrence_days = value ? recurrence_days : (uint?)null;
      }
    }
  
    private bool ShouldSerializerecurrence_days() => recurrence_daysSpecified;
    private void Resetrecurrence_days() => recurrence_daysSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised only by the two setters above. Presence toggles and Reset calls change state
    /// silently.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store is created on demand and keeps unknown tags, so they are written back
    /// out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  #endregion
}
