/*
 * Alarm records and the trigger and acknowledgement details that accompany them, each held as a
 * protocol-buffer message that the ProtoBuf serializer reads and writes by field number. Every
 * optional scalar, string or byte-array field is backed by a nullable field, where null means
 * "absent on the wire". The public getter substitutes a default when the field is absent, and the
 * companion Specified flag, ShouldSerialize method and Reset method report and clear presence.
 * Nested messages are plain references with no flag: null means absent. Every property setter
 * raises PropertyChanged with the wire name of the field, so bound views see each assignment.
 */
namespace Pb.CmnSys.Alarms {
  using System;
  using global::System.ComponentModel;
  using global::ProtoBuf;
  
  /// <summary>
  /// Top-level alarm snapshot: its configuration, current state, the last user to act on it, and
  /// timestamps and a counter for its activity.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Alarm")]
  public class Alarm : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
    /// <summary>
    /// Nested message reference; it is written only when non-null, and no Specified flag exists for
    /// it.
    /// </summary>
    private Pb.CmnSys.Alarms.AlarmConfig _alarm_config = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_config", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Alarms.AlarmConfig alarm_config
    {
      get { return _alarm_config; }
      set { _alarm_config = value; OnPropertyChanged("alarm_config"); }
    }

    /// <summary>
    /// Null means the state was never set or was cleared. It is kept separate from the enum so that
    /// "absent" can be told apart from a real value.
    /// </summary>
    private Pb.CmnSys.Alarms.AlarmState? _alarm_state = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"alarm_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.Alarms.AlarmState alarm_state
    {
      // An absent state reads as ALARM_STATE_ACKNOWLEDGED. Check alarm_stateSpecified to tell a
      // stored acknowledged state from one that was never sent.
      get { return _alarm_state ?? Pb.CmnSys.Alarms.AlarmState.ALARM_STATE_ACKNOWLEDGED; }
      set { _alarm_state = value; OnPropertyChanged("alarm_state"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool alarm_stateSpecified
    {
      get { return _alarm_state != null; }
      // Only changes the field when the requested presence differs from the current one. Example:
      // unset, then true gives 0 == null is false, so the getter's default (ACKNOWLEDGED) is
      // stored and will be written. Set, then false stores null. Setting the same presence again
      // does nothing. This writes the backing field directly, so no PropertyChanged is raised.
      set { if (value == (_alarm_state == null)) _alarm_state = value ? this.alarm_state : (global::Pb.CmnSys.Alarms.AlarmState?)null; }
    }
    /// <summary>
    /// ShouldSerialize and Reset are private and follow the member-name pattern that serializers
    /// and property designers look up by reflection. Reset clears presence rather than storing a
    /// default value.
    /// </summary>
    private bool ShouldSerializealarm_state() { return alarm_stateSpecified; }
    private void Resetalarm_state() { alarm_stateSpecified = false; }

    private long? _time_of_last_state_change = null;
    /// <summary>
    /// FixedSize makes this a 64-bit fixed-width field, always eight bytes on the wire whatever the
    /// value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_of_last_state_change", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long time_of_last_state_change
    {
      // An absent timestamp reads as 0. Use the Specified flag to tell it from a stored 0.
      get { return _time_of_last_state_change ?? default(long); }
      set { _time_of_last_state_change = value; OnPropertyChanged("time_of_last_state_change"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_of_last_state_changeSpecified
    {
      get { return _time_of_last_state_change != null; }
      set { if (value == (_time_of_last_state_change == null)) _time_of_last_state_change = value ? this.time_of_last_state_change : (long?)null; }
    }
    private bool ShouldSerializetime_of_last_state_change() { return time_of_last_state_changeSpecified; }
    private void Resettime_of_last_state_change() { time_of_last_state_changeSpecified = false; }

    /// <summary>
    /// The getter hands back the stored array itself, so changing its bytes changes the message
    /// without raising PropertyChanged.
    /// </summary>
    private byte[] _last_user_id = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] last_user_id
    {
      get { return _last_user_id; }
      set { _last_user_id = value; OnPropertyChanged("last_user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_user_idSpecified
    {
      get { return _last_user_id != null; }
      // Here the getter returns null when unset, so setting the flag to true on an unset field
      // stores null again and leaves it unset. Presence is gained only by assigning an array to
      // last_user_id, and is lost by assigning null or setting the flag to false.
      set { if (value == (_last_user_id == null)) _last_user_id = value ? this.last_user_id : null; }
    }
    private bool ShouldSerializelast_user_id() { return last_user_idSpecified; }
    private void Resetlast_user_id() { last_user_idSpecified = false; }

    private string _last_user_name = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string last_user_name
    {
      // An absent name reads as an empty string. Assigning null through the setter clears
      // presence, because the property and the flag share the one backing field.
      get { return _last_user_name ?? ""; }
      set { _last_user_name = value; OnPropertyChanged("last_user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_user_nameSpecified
    {
      get { return _last_user_name != null; }
      // When unset, true stores the empty string returned by the getter, so an empty name is then
      // written to the wire.
      set { if (value == (_last_user_name == null)) _last_user_name = value ? this.last_user_name : null; }
    }
    private bool ShouldSerializelast_user_name() { return last_user_nameSpecified; }
    private void Resetlast_user_name() { last_user_nameSpecified = false; }

    private long? _time_of_most_recent_activation = null;
    /// <summary>
    /// Same fixed eight-byte encoding as the other timestamp fields, and 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time_of_most_recent_activation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long time_of_most_recent_activation
    {
      get { return _time_of_most_recent_activation ?? default(long); }
      set { _time_of_most_recent_activation = value; OnPropertyChanged("time_of_most_recent_activation"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_of_most_recent_activationSpecified
    {
      get { return _time_of_most_recent_activation != null; }
      set { if (value == (_time_of_most_recent_activation == null)) _time_of_most_recent_activation = value ? this.time_of_most_recent_activation : (long?)null; }
    }
    private bool ShouldSerializetime_of_most_recent_activation() { return time_of_most_recent_activationSpecified; }
    private void Resettime_of_most_recent_activation() { time_of_most_recent_activationSpecified = false; }

    private long? _time_of_most_recent_acknowledgement = null;
    /// <summary>
    /// Fixed-width timestamp, read as 0 when absent; presence is tracked separately by the
    /// Specified flag below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"time_of_most_recent_acknowledgement", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long time_of_most_recent_acknowledgement
    {
      get { return _time_of_most_recent_acknowledgement ?? default(long); }
      set { _time_of_most_recent_acknowledgement = value; OnPropertyChanged("time_of_most_recent_acknowledgement"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_of_most_recent_acknowledgementSpecified
    {
      get { return _time_of_most_recent_acknowledgement != null; }
      set { if (value == (_time_of_most_recent_acknowledgement == null)) _time_of_most_recent_acknowledgement = value ? this.time_of_most_recent_acknowledgement : (long?)null; }
    }
    private bool ShouldSerializetime_of_most_recent_acknowledgement() { return time_of_most_recent_acknowledgementSpecified; }
    private void Resettime_of_most_recent_acknowledgement() { time_of_most_recent_acknowledgementSpecified = false; }

    private long? _time_of_most_recent_purge = null;
    /// <summary>
    /// Fixed-width timestamp; as with the others, Resettime_of_most_recent_purge clears it back to
    /// absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"time_of_most_recent_purge", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long time_of_most_recent_purge
    {
      get { return _time_of_most_recent_purge ?? default(long); }
      set { _time_of_most_recent_purge = value; OnPropertyChanged("time_of_most_recent_purge"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_of_most_recent_purgeSpecified
    {
      get { return _time_of_most_recent_purge != null; }
      set { if (value == (_time_of_most_recent_purge == null)) _time_of_most_recent_purge = value ? this.time_of_most_recent_purge : (long?)null; }
    }
    private bool ShouldSerializetime_of_most_recent_purge() { return time_of_most_recent_purgeSpecified; }
    private void Resettime_of_most_recent_purge() { time_of_most_recent_purgeSpecified = false; }

    private int? _triggers_since_last_acknowledgement = null;
    /// <summary>
    /// TwosComplement writes a plain varint: small non-negative counts take one byte, while a
    /// negative int is sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"triggers_since_last_acknowledgement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int triggers_since_last_acknowledgement
    {
      // An absent counter reads as 0, the same as a counter explicitly stored as 0.
      get { return _triggers_since_last_acknowledgement ?? default(int); }
      set { _triggers_since_last_acknowledgement = value; OnPropertyChanged("triggers_since_last_acknowledgement"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool triggers_since_last_acknowledgementSpecified
    {
      get { return _triggers_since_last_acknowledgement != null; }
      set { if (value == (_triggers_since_last_acknowledgement == null)) _triggers_since_last_acknowledgement = value ? this.triggers_since_last_acknowledgement : (int?)null; }
    }
    private bool ShouldSerializetriggers_since_last_acknowledgement() { return triggers_since_last_acknowledgementSpecified; }
    private void Resettriggers_since_last_acknowledgement() { triggers_since_last_acknowledgementSpecified = false; }

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Shared by every property setter in this class. Handlers receive the field's wire name, not a
    /// C# member name.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Fires on every assignment, even when the new value equals the old one. The Specified setters
    /// and Reset methods do not go through it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion

    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare, so they can be
    /// written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the field by reference so the helper can create and store the extension lazily when
    /// createIfMissing is true. With false, it may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Details of a trigger caused by an event: an identifier, a message text and the event message
  /// itself.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlarmTriggerEvent")]
  public class AlarmTriggerEvent : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
    private long? _event_id = null;
    /// <summary>
    /// ZigZag encodes the identifier as a signed varint, so small negative values stay short
    /// instead of taking ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long event_id
    {
      get { return _event_id ?? default(long); }
      set { _event_id = value; OnPropertyChanged("event_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_idSpecified
    {
      get { return _event_id != null; }
      set { if (value == (_event_id == null)) _event_id = value ? this.event_id : (long?)null; }
    }
    private bool ShouldSerializeevent_id() { return event_idSpecified; }
    private void Resetevent_id() { event_idSpecified = false; }

    private string _event_msg = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string event_msg
    {
      // An absent message reads as an empty string; event_msgSpecified tells whether one was
      // actually set.
      get { return _event_msg ?? ""; }
      set { _event_msg = value; OnPropertyChanged("event_msg"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_msgSpecified
    {
      get { return _event_msg != null; }
      set { if (value == (_event_msg == null)) _event_msg = value ? this.event_msg : null; }
    }
    private bool ShouldSerializeevent_msg() { return event_msgSpecified; }
    private void Resetevent_msg() { event_msgSpecified = false; }

    private Pb.CmnSys.Events.Event _event = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Events.Event @event
    {
      get { return _event; }
      set { _event = value; OnPropertyChanged("event"); }
    }

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Details of a trigger raised by hand: who raised it and an optional note.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlarmTriggerManualUser")]
  public class AlarmTriggerManualUser : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
    private string _user_name = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      // Setting true when unset stores the empty string from the getter, so an empty user name is
      // then serialized.
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private string _note = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"note", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string note
    {
      get { return _note ?? ""; }
      set { _note = value; OnPropertyChanged("note"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool noteSpecified
    {
      get { return _note != null; }
      // Same presence rule as user_name: true when unset stores an empty note, false clears it.
      set { if (value == (_note == null)) _note = value ? this.note : null; }
    }
    private bool ShouldSerializenote() { return noteSpecified; }
    private void Resetnote() { noteSpecified = false; }

    private byte[] _user_id = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_id
    {
      get { return _user_id; }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // The getter returns null when unset, so true leaves the field unset. Assign an array to
      // user_id to make it present.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One firing of an alarm: which alarm, when, what kind of trigger, and the detail message for
  /// that kind.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlarmTrigger")]
  public class AlarmTrigger : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
    private byte[] _alarm_id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] alarm_id
    {
      get { return _alarm_id; }
      set { _alarm_id = value; OnPropertyChanged("alarm_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool alarm_idSpecified
    {
      get { return _alarm_id != null; }
      set { if (value == (_alarm_id == null)) _alarm_id = value ? this.alarm_id : null; }
    }
    private bool ShouldSerializealarm_id() { return alarm_idSpecified; }
    private void Resetalarm_id() { alarm_idSpecified = false; }

    private long? _timestamp = null;
    /// <summary>
    /// Fixed eight-byte timestamp, read as 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long timestamp
    {
      get { return _timestamp ?? default(long); }
      set { _timestamp = value; OnPropertyChanged("timestamp"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (long?)null; }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }

    private Pb.CmnSys.Alarms.AlarmTriggerType? _trigger_type = null;
    /// <summary>
    /// Field number 50 leaves a gap after 2. The wire format relies only on these numbers, so they
    /// must stay fixed for existing data to decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"trigger_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.Alarms.AlarmTriggerType trigger_type
    {
      // An absent type reads as ALARM_TRIGGER_TYPE_UNKNOWN.
      get { return _trigger_type ?? Pb.CmnSys.Alarms.AlarmTriggerType.ALARM_TRIGGER_TYPE_UNKNOWN; }
      set { _trigger_type = value; OnPropertyChanged("trigger_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool trigger_typeSpecified
    {
      get { return _trigger_type != null; }
      set { if (value == (_trigger_type == null)) _trigger_type = value ? this.trigger_type : (global::Pb.CmnSys.Alarms.AlarmTriggerType?)null; }
    }
    private bool ShouldSerializetrigger_type() { return trigger_typeSpecified; }
    private void Resettrigger_type() { trigger_typeSpecified = false; }

    private Pb.CmnSys.Alarms.AlarmTriggerEvent _trigger_event = null;
    /// <summary>
    /// Detail messages start at field 100. Nothing in this class ties trigger_type to which of
    /// trigger_event and trigger_manual_user is set; both, either or neither may be present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"trigger_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Alarms.AlarmTriggerEvent trigger_event
    {
      get { return _trigger_event; }
      set { _trigger_event = value; OnPropertyChanged("trigger_event"); }
    }

    private Pb.CmnSys.Alarms.AlarmTriggerManualUser _trigger_manual_user = null;
    /// <summary>
    /// Manual-user detail at field 101, independent of trigger_event as far as this class is
    /// concerned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"trigger_manual_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Alarms.AlarmTriggerManualUser trigger_manual_user
    {
      get { return _trigger_manual_user; }
      set { _trigger_manual_user = value; OnPropertyChanged("trigger_manual_user"); }
    }

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Identifies who acknowledged an alarm by hand, by name and by identifier.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlarmAcknowledgeManualUser")]
  public class AlarmAcknowledgeManualUser : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
    private string _user_name = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      // Setting true when unset stores an empty name, which is then written; false returns it to
      // absent.
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private byte[] _user_id = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_id
    {
      get { return _user_id; }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // The getter yields null when unset, so only assigning user_id makes the identifier present.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Raised by both setters in this class, with the wire names "user_name" and "user_id".
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion

    /// <summary>
    /// Keeps unknown wire fields for this message so a decode and re-encode round trip does not
    /// drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
