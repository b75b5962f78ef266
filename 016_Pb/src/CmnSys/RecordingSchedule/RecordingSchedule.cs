/*
 * Defines the protobuf-net message types for recording schedules. `SchedRecordMode` pairs a record
 * mode with a list of event types and a frame interval. `RecordingScheduleTemplate` groups a name,
 * a uuid byte array and a list of those modes, and `RecordingScheduleTemplateVect` carries many
 * templates in one message. `RecordingSchedule` holds a schedule id plus one template id byte
 * array per weekday. Optional scalars are nullable fields exposed through a default-returning
 * getter, a `...Specified` presence flag, and `ShouldSerialize`/`Reset` methods that protobuf-net
 * uses to write only present fields. Setters raise `PropertyChanged`, and unknown wire fields are
 * preserved in an extension object.
 */
namespace Pb.CmnSys.RecordingSchedule {
  /// <summary>
  /// One recording-mode entry. It combines a mode value, the event types it applies to, and a frame
  /// interval.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SchedRecordMode")]
  public class SchedRecordMode : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public SchedRecordMode() {}
    
    /// <summary>
    /// Null means absent. The getter then reports `SCHED_RECORD_MODE_DISABLE`, so a missing mode
    /// and an explicit disable read the same unless `record_modeSpecified` is checked.
    /// </summary>
    private global::Pb.CmnSys.RecordingSchedule.SchedRecordModeType? _record_mode;
    /// <summary>
    /// `TwosComplement` on an enum writes its integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"record_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.RecordingSchedule.SchedRecordModeType record_mode
    {
      get { return _record_mode ?? global::Pb.CmnSys.RecordingSchedule.SchedRecordModeType.SCHED_RECORD_MODE_DISABLE; }
      set { _record_mode = value;
      OnPropertyChanged("record_mode");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool record_modeSpecified
    {
      get { return _record_mode != null; }
      // Setting true while unset stores `SCHED_RECORD_MODE_DISABLE` explicitly, so it is then
      // written on the wire. Setting false clears it to null.
      set { if (value == (_record_mode == null))
        _record_mode = value ? this.record_mode : (global::Pb.CmnSys.RecordingSchedule.SchedRecordModeType?)null; }
    }
    private bool ShouldSerializerecord_mode() { return record_modeSpecified; }
    private void Resetrecord_mode() { record_modeSpecified = false; }
    
    /// <summary>
    /// The list reference is read-only and never null. Callers and the deserializer add event types
    /// in place, and no `PropertyChanged` is raised for changes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> _primary_event_types = new global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType>();
    /// <summary>
    /// `IsPacked` is not set, so protobuf-net writes each event type as its own tag-2 entry. Each
    /// is encoded as a varint of its enum value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"primary_event_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> primary_event_types
    {
      get { return _primary_event_types; }
    }
  
    /// <summary>
    /// Nullable, so an absent interval is distinct from an explicit 0.
    /// </summary>
    private long? _frame_interval;
    /// <summary>
    /// Plain varint encoding. Small positive values take one byte, but any negative value takes 10
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"frame_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long frame_interval
    {
      get { return _frame_interval ?? default(long); }
      set { _frame_interval = value;
      OnPropertyChanged("frame_interval");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool frame_intervalSpecified
    {
      get { return _frame_interval != null; }
      // Setting true while unset stores 0 and makes the field present. Setting false discards any
      // stored interval.
      set { if (value == (_frame_interval == null))
        _frame_interval = value ? this.frame_interval : (long?)null; }
    }
    private bool ShouldSerializeframe_interval() { return frame_intervalSpecified; }
    private void Resetframe_interval() { frame_intervalSpecified = false; }
    
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Invoked by the scalar setters with their property name. Specified flags and list changes
    /// never reach it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
    /// <summary>
    /// Lazily holds fields with tags this contract does not declare, so a decode-then-encode round
    /// trip keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A named schedule template: a uuid byte array plus an ordered list of record modes under tags 1
  /// to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordingScheduleTemplate")]
  public class RecordingScheduleTemplate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public RecordingScheduleTemplate() {}
    
    /// <summary>
    /// Absent name reads as "", so emptiness alone does not show whether a name was sent.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value;
      OnPropertyChanged("name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null))
        _name = value ? this.name : (string)null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
    
    /// <summary>
    /// Unlike the string fields, the getter returns null when unset, because `default(byte[])` is
    /// null. The setter stores the caller's array by reference, so later edits to its contents
    /// change what is serialized and raise no event.
    /// </summary>
    private byte[] _uuid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] uuid
    {
      get { return _uuid ?? default(byte[]); }
      set { _uuid = value;
      OnPropertyChanged("uuid");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uuidSpecified
    {
      // True whenever an array is stored, including a zero-length one, which then counts as
      // present. Setting false clears the stored array.
      get { return _uuid != null; }
      set { if (value == (_uuid == null))
        _uuid = value ? this.uuid : (byte[])null; }
    }
    private bool ShouldSerializeuuid() { return uuidSpecified; }
    private void Resetuuid() { uuidSpecified = false; }
    
    /// <summary>
    /// Never-null list of `SchedRecordMode` messages, each written as a nested message under tag 3.
    /// Order is kept as added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.RecordingSchedule.SchedRecordMode> _record_modes = new global::System.Collections.Generic.List<global::Pb.CmnSys.RecordingSchedule.SchedRecordMode>();
    [global::ProtoBuf.ProtoMember(3, Name=@"record_modes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.RecordingSchedule.SchedRecordMode> record_modes
    {
      get { return _record_modes; }
    }
  
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wrapper that lets many templates travel in a single message as a repeated `items` field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordingScheduleTemplateVect")]
  public class RecordingScheduleTemplateVect : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public RecordingScheduleTemplateVect() {}
    
    /// <summary>
    /// Read-only reference. protobuf-net and callers append templates into this same list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.RecordingSchedule.RecordingScheduleTemplate> _items = new global::System.Collections.Generic.List<global::Pb.CmnSys.RecordingSchedule.RecordingScheduleTemplate>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.RecordingSchedule.RecordingScheduleTemplate> items
    {
      get { return _items; }
    }
  
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A schedule with an id and seven per-day template id byte arrays. The days use tags 3 through
  /// 9, Sunday first; tag 2 is not declared in this contract.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordingSchedule")]
  public class RecordingSchedule : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public RecordingSchedule() {}
    
    /// <summary>
    /// Absent id reads as "". Check `schedule_idSpecified` to tell it from an empty id.
    /// </summary>
    private string _schedule_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"schedule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string schedule_id
    {
      get { return _schedule_id ?? ""; }
      set { _schedule_id = value;
      OnPropertyChanged("schedule_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool schedule_idSpecified
    {
      get { return _schedule_id != null; }
      set { if (value == (_schedule_id == null))
        _schedule_id = value ? this.schedule_id : (string)null; }
    }
    private bool ShouldSerializeschedule_id() { return schedule_idSpecified; }
    private void Resetschedule_id() { schedule_idSpecified = false; }
    
    /// <summary>
    /// Each day field stores its array by reference and reads back null when unset, so callers must
    /// handle null for any day not assigned.
    /// </summary>
    private byte[] _sunday_template_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sunday_template_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] sunday_template_id
    {
      get { return _sunday_template_id ?? default(byte[]); }
      set { _sunday_template_id = value;
      OnPropertyChanged("sunday_template_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sunday_template_idSpecified
    {
      get { return _sunday_template_id != null; }
      // Only a change of presence acts here. Setting false drops the Sunday array; setting true
      // while unset leaves the getter's default in place.
      set { if (value == (_sunday_template_id == null))
        _sunday_template_id = value ? this.sunday_template_id : (byte[])null; }
    }
    private bool ShouldSerializesunday_template_id() { return sunday_template_idSpecified; }
    private void Resetsunday_template_id() { sunday_template_idSpecified = false; }
    
    private byte[] _monday_template_id;
    /// <summary>
    /// Tag 4. Each weekday keeps the same pattern of backing field, presence flag and
    /// `ShouldSerialize`/`Reset` pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"monday_template_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] monday_template_id
    {
      get { return _monday_template_id ?? default(byte[]); }
      set { _monday_template_id = value;
      OnPropertyChanged("monday_template_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool monday_template_idSpecified
    {
      get { return _monday_template_id != null; }
      set { if (value == (_monday_template_id == null))
        _monday_template_id = value ? this.monday_template_id : (byte[])null; }
    }
    private bool ShouldSerializemonday_template_id() { return monday_template_idSpecified; }
    private void Resetmonday_template_id() { monday_template_idSpecified = false; }
    
    private byte[] _tuesday_template_id;
    /// <summary>
    /// Tag 5. Assigning null through the setter makes this day absent and still raises
    /// `PropertyChanged`.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tuesday_template_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] tuesday_template_id
    {
      get { return _tuesday_template_id ?? default(byte[]); }
      set { _tuesday_template_id = value;
      OnPropertyChanged("tuesday_template_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tuesday_template_idSpecified
    {
      get { return _tuesday_template_id != null; }
      set { if (value == (_tuesday_template_id == null))
        _tuesday_template_id = value ? this.tuesday_template_id : (byte[])null; }
    }
    private bool ShouldSerializetuesday_template_id() { return tuesday_template_idSpecified; }
    private void Resettuesday_template_id() { tuesday_template_idSpecified = false; }
    
    private byte[] _wednesday_template_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wednesday_template_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] wednesday_template_id
    {
      get { return _wednesday_template_id ?? default(byte[]); }
      set { _wednesday_template_id = value;
      OnPropertyChanged("wednesday_template_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool wednesday_template_idSpecified
    {
      get { return _wednesday_template_id != null; }
      set { if (value == (_wednesday_template_id == null))
        _wednesday_template_id = value ? this.wednesday_template_id : (byte[])null; }
    }
    private bool ShouldSerializewednesday_template_id() { return wednesday_template_idSpecified; }
    private void Resetwednesday_template_id() { wednesday_template_idSpecified = false; }
    
    private byte[] _thursday_template_id;
    /// <summary>
    /// Tag 7. Mutating the stored array's contents bypasses the setter, so no notification is
    /// raised.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"thursday_template_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] thursday_template_id
    {
      get { return _thursday_template_id ?? default(byte[]); }
      set { _thursday_template_id = value;
      OnPropertyChanged("thursday_template_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool thursday_template_idSpecified
    {
      get { return _thursday_template_id != null; }
      set { if (value == (_thursday_template_id == null))
        _thursday_template_id = value ? this.thursday_template_id : (byte[])null; }
    }
    private bool ShouldSerializethursday_template_id() { return thursday_template_idSpecified; }
    private void Resetthursday_template_id() { thursday_template_idSpecified = false; }
    
    private byte[] _friday_template_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"friday_template_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] friday_template_id
    {
      get { return _friday_template_id ?? default(byte[]); }
      set { _friday_template_id = value;
      OnPropertyChanged("friday_template_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool friday_template_idSpecified
    {
      get { return _friday_template_id != null; }
      set { if (value == (_friday_template_id == null))
        _friday_template_id = value ? this.friday_template_id : (byte[])null; }
    }
    private bool ShouldSerializefriday_template_id() { return friday_template_idSpecified; }
    private void Resetfriday_template_id() { friday_template_idSpecified = false; }
    
    private byte[] _saturday_template_id;
    /// <summary>
    /// Tag 9, the last day field. Saturday closes the Sunday-first order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"saturday_template_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] saturday_template_id
    {
      get { return _saturday_template_id ?? default(byte[]); }
      set { _saturday_template_id = value;
      OnPropertyChanged("saturday_template_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool saturday_template_idSpecified
    {
      get { return _saturday_template_id != null; }
      set { if (value == (_saturday_template_id == null))
        _saturday_template_id = value ? this.saturday_template_id : (byte[])null; }
    }
    /// <summary>
    /// protobuf-net calls this by name to skip writing Saturday when no array is stored.
    /// </summary>
    private bool ShouldSerializesaturday_template_id() { return saturday_template_idSpecified; }
    private void Resetsaturday_template_id() { saturday_template_idSpecified = false; }
    
    #region INotifyPropertyChanged Members
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised only when a handler is attached. The name passed is the property's literal name
    /// string.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
    /// <summary>
    /// Keeps unrecognised wire fields so that re-encoding a decoded schedule writes them back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
