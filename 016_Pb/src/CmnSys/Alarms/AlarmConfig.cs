/*
 * Defines an alarm's configuration as a protocol-buffer message for protobuf-net, and raises
 * change notifications for data binding. Each optional scalar keeps a nullable or reference
 * backing field in which null means "not present". Its public getter hides that by returning a
 * default, while the XxxSpecified property exposes whether a value is present. The private
 * ShouldSerializeXxx/ResetXxx pair lets the serializer skip or clear unset fields. Repeated fields
 * are read-only lists filled in place, and the two nested message fields stay null unless
 * assigned. Every property setter goes through OnPropertyChanged, and wire fields this class does
 * not declare are kept in an extension object so they survive a read-then-write round trip.
 */
namespace Pb.CmnSys.Alarms
{
  
  /// <summary>
  /// The Name argument fixes the message name used for the contract independently of the CLR class
  /// name; Serializable additionally marks the type for .NET runtime serialization.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlarmConfig")]
  public class AlarmConfig : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Gives the serializer a parameterless way to create an instance before filling it; every
    /// optional field starts unset and every list starts empty.
    /// </summary>
    public AlarmConfig() {}
    
    #region Public Properties
    
    
    /// <summary>
    /// Backing field for tag 1; null means the field is absent and nothing is written for it. An
    /// empty array is not null, so it still counts as present and is written as a zero-length
    /// value.
    /// </summary>
    private byte[] _alarm_id = default(byte[]);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] alarm_id
    {
      // Coalescing to default(byte[]) still yields null, so callers must handle a null result when
      // the field was never set.
      get { return _alarm_id ?? default(byte[]); }
      // Assigning null clears presence but still raises PropertyChanged; the event also fires when
      // the new value equals the old one.
      set { _alarm_id = value; OnPropertyChanged("alarm_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool alarm_idSpecified
    {
      get { return _alarm_id != null; }
      // Acts only when the requested presence differs from the current one, that is, true with a
      // null field or false with a set field. Clearing assigns null to the field directly rather
      // than through the property setter, so no PropertyChanged is raised.
      set { if (value == (_alarm_id == null)) _alarm_id = value ? this.alarm_id : default(byte[]); }
    }
    /// <summary>
    /// protobuf-net looks up ShouldSerialize plus the member name by convention to decide whether
    /// to write a member, so an unset field produces no bytes on the wire.
    /// </summary>
    private bool ShouldSerializealarm_id() { return alarm_idSpecified; }
    /// <summary>
    /// Reset plus the member name is the matching convention for returning a member to its default;
    /// here it simply turns presence off.
    /// </summary>
    private void Resetalarm_id() { alarm_idSpecified = false; }

    
    /// <summary>
    /// The nullable bool keeps "explicitly false" apart from "never set", a difference the plain
    /// bool property cannot show.
    /// </summary>
    private bool? _enabled = default(bool?);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enabled
    {
      get { return _enabled ?? default(bool); }
      set { _enabled = value; OnPropertyChanged("enabled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool enabledSpecified
    {
      get { return _enabled != null; }
      // Example: with _enabled null, enabledSpecified = true stores this.enabled, which reads as
      // false, so the field becomes present and is serialized as false; a second call with true
      // then does nothing.
      set { if (value == (_enabled == null)) _enabled = value ? this.enabled : default(bool?); }
    }
    private bool ShouldSerializeenabled() { return enabledSpecified; }
    private void Resetenabled() { enabledSpecified = false; }

    
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An unset name reads as the empty string, so only nameSpecified, not the returned text,
      // tells whether a name was supplied.
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    
    private uint? _priority = default(uint?);
    /// <summary>
    /// TwosComplement writes the uint as a plain varint, seven bits per byte. Small priorities
    /// therefore take one byte (5 encodes as 0x05), while values of 2^28 and above need five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint priority
    {
      get { return _priority ?? default(uint); }
      set { _priority = value; OnPropertyChanged("priority"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool prioritySpecified
    {
      get { return _priority != null; }
      set { if (value == (_priority == null)) _priority = value ? this.priority : default(uint?); }
    }
    private bool ShouldSerializepriority() { return prioritySpecified; }
    private void Resetpriority() { prioritySpecified = false; }

    
    private byte[] _triggering_rule_id = default(byte[]);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"triggering_rule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] triggering_rule_id
    {
      get { return _triggering_rule_id ?? default(byte[]); }
      set { _triggering_rule_id = value; OnPropertyChanged("triggering_rule_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool triggering_rule_idSpecified
    {
      get { return _triggering_rule_id != null; }
      set { if (value == (_triggering_rule_id == null)) _triggering_rule_id = value ? this.triggering_rule_id : default(byte[]); }
    }
    private bool ShouldSerializetriggering_rule_id() { return triggering_rule_idSpecified; }
    private void Resettriggering_rule_id() { triggering_rule_idSpecified = false; }

    
    private byte[] _auto_ack_rule_id = default(byte[]);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"auto_ack_rule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] auto_ack_rule_id
    {
      get { return _auto_ack_rule_id ?? default(byte[]); }
      set { _auto_ack_rule_id = value; OnPropertyChanged("auto_ack_rule_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool auto_ack_rule_idSpecified
    {
      get { return _auto_ack_rule_id != null; }
      set { if (value == (_auto_ack_rule_id == null)) _auto_ack_rule_id = value ? this.auto_ack_rule_id : default(byte[]); }
    }
    private bool ShouldSerializeauto_ack_rule_id() { return auto_ack_rule_idSpecified; }
    private void Resetauto_ack_rule_id() { auto_ack_rule_idSpecified = false; }

    
    private AlarmAcknowledgePermission? _auto_ack_permission = default(AlarmAcknowledgePermission?);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"auto_ack_permission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AlarmAcknowledgePermission auto_ack_permission
    {
      // When unset, the getter reports the UNKNOWN member; auto_ack_permissionSpecified is the
      // only way to tell that apart from an UNKNOWN value that was explicitly stored.
      get { return _auto_ack_permission ?? AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN; }
      set { _auto_ack_permission = value; OnPropertyChanged("auto_ack_permission"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool auto_ack_permissionSpecified
    {
      get { return _auto_ack_permission != null; }
      set { if (value == (_auto_ack_permission == null)) _auto_ack_permission = value ? this.auto_ack_permission : default(AlarmAcknowledgePermission?); }
    }
    private bool ShouldSerializeauto_ack_permission() { return auto_ack_permissionSpecified; }
    private void Resetauto_ack_permission() { auto_ack_permissionSpecified = false; }

    
    private byte[] _triggered_rule_id = default(byte[]);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"triggered_rule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] triggered_rule_id
    {
      get { return _triggered_rule_id ?? default(byte[]); }
      set { _triggered_rule_id = value; OnPropertyChanged("triggered_rule_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool triggered_rule_idSpecified
    {
      get { return _triggered_rule_id != null; }
      set { if (value == (_triggered_rule_id == null)) _triggered_rule_id = value ? this.triggered_rule_id : default(byte[]); }
    }
    private bool ShouldSerializetriggered_rule_id() { return triggered_rule_idSpecified; }
    private void Resettriggered_rule_id() { triggered_rule_idSpecified = false; }

    
    private bool? _view_on_activate = default(bool?);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"view_on_activate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool view_on_activate
    {
      get { return _view_on_activate ?? default(bool); }
      set { _view_on_activate = value; OnPropertyChanged("view_on_activate"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool view_on_activateSpecified
    {
      get { return _view_on_activate != null; }
      set { if (value == (_view_on_activate == null)) _view_on_activate = value ? this.view_on_activate : default(bool?); }
    }
    private bool ShouldSerializeview_on_activate() { return view_on_activateSpecified; }
    private void Resetview_on_activate() { view_on_activateSpecified = false; }

    /// <summary>
    /// Repeated fields are readonly and have no setter. Callers and the deserializer add to this
    /// same list instance, and changes to its contents raise no PropertyChanged. An empty list
    /// writes nothing, and each element is written as its own length-delimited bytes entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _associated_users = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(10, Name=@"associated_users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> associated_users
    {
      get { return _associated_users; }
    }

    private readonly global::System.Collections.Generic.List<byte[]> _associated_user_groups = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(11, Name=@"associated_user_groups", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> associated_user_groups
    {
      get { return _associated_user_groups; }
    }

    
    private long? _pre_record_time = default(long?);
    /// <summary>
    /// FixedSize stores the long as eight bytes whatever its magnitude. A value such as 0 or a
    /// negative number costs the same space, whereas a varint would spend ten bytes on any negative
    /// long.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"pre_record_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long pre_record_time
    {
      get { return _pre_record_time ?? default(long); }
      set { _pre_record_time = value; OnPropertyChanged("pre_record_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool pre_record_timeSpecified
    {
      get { return _pre_record_time != null; }
      set { if (value == (_pre_record_time == null)) _pre_record_time = value ? this.pre_record_time : default(long?); }
    }
    private bool ShouldSerializepre_record_time() { return pre_record_timeSpecified; }
    private void Resetpre_record_time() { pre_record_timeSpecified = false; }

    
    private long? _post_record_time = default(long?);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"post_record_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long post_record_time
    {
      get { return _post_record_time ?? default(long); }
      set { _post_record_time = value; OnPropertyChanged("post_record_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool post_record_timeSpecified
    {
      get { return _post_record_time != null; }
      set { if (value == (_post_record_time == null)) _post_record_time = value ? this.post_record_time : default(long?); }
    }
    private bool ShouldSerializepost_record_time() { return post_record_timeSpecified; }
    private void Resetpost_record_time() { post_record_timeSpecified = false; }

    
    private long? _max_record_event_time = default(long?);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"max_record_event_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long max_record_event_time
    {
      get { return _max_record_event_time ?? default(long); }
      set { _max_record_event_time = value; OnPropertyChanged("max_record_event_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool max_record_event_timeSpecified
    {
      get { return _max_record_event_time != null; }
      set { if (value == (_max_record_event_time == null)) _max_record_event_time = value ? this.max_record_event_time : default(long?); }
    }
    private bool ShouldSerializemax_record_event_time() { return max_record_event_timeSpecified; }
    private void Resetmax_record_event_time() { max_record_event_timeSpecified = false; }

    
    /// <summary>
    /// Follows the same nullable presence pattern as enabled: unset reads as false, and
    /// require_text_on_acknowledgeSpecified distinguishes that from a stored false.
    /// </summary>
    private bool? _require_text_on_acknowledge = default(bool?);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"require_text_on_acknowledge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool require_text_on_acknowledge
    {
      get { return _require_text_on_acknowledge ?? default(bool); }
      set { _require_text_on_acknowledge = value; OnPropertyChanged("require_text_on_acknowledge"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool require_text_on_acknowledgeSpecified
    {
      get { return _require_text_on_acknowledge != null; }
      set { if (value == (_require_text_on_acknowledge == null)) _require_text_on_acknowledge = value ? this.require_text_on_acknowledge : default(bool?); }
    }
    private bool ShouldSerializerequire_text_on_acknowledge() { return require_text_on_acknowledgeSpecified; }
    private void Resetrequire_text_on_acknowledge() { require_text_on_acknowledgeSpecified = false; }

    /// <summary>
    /// Elements are Gid messages, each written as a nested length-delimited entry in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _associated_cameras = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
    [global::ProtoBuf.ProtoMember(16, Name=@"associated_cameras", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> associated_cameras
    {
      get { return _associated_cameras; }
    }

    /// <summary>
    /// triggers and auto_ack_triggers hold the same element type under tags 17 and 18, so a
    /// trigger's role comes only from which list it sits in.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleTrigger> _triggers = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleTrigger>();
    [global::ProtoBuf.ProtoMember(17, Name=@"triggers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleTrigger> triggers
    {
      get { return _triggers; }
    }

    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleTrigger> _auto_ack_triggers = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleTrigger>();
    [global::ProtoBuf.ProtoMember(18, Name=@"auto_ack_triggers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleTrigger> auto_ack_triggers
    {
      get { return _auto_ack_triggers; }
    }

    /// <summary>
    /// Like the other lists, this one is appended to in place when a message is read, so it is not
    /// cleared first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleAction> _triggered_actions = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleAction>();
    [global::ProtoBuf.ProtoMember(19, Name=@"triggered_actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleAction> triggered_actions
    {
      get { return _triggered_actions; }
    }

    
    private byte[] _schedule_id = default(byte[]);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"schedule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] schedule_id
    {
      get { return _schedule_id ?? default(byte[]); }
      set { _schedule_id = value; OnPropertyChanged("schedule_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool schedule_idSpecified
    {
      get { return _schedule_id != null; }
      set { if (value == (_schedule_id == null)) _schedule_id = value ? this.schedule_id : default(byte[]); }
    }
    private bool ShouldSerializeschedule_id() { return schedule_idSpecified; }
    private void Resetschedule_id() { schedule_idSpecified = false; }

    /// <summary>
    /// Each AlarmClientInfo is written as a separate nested message, in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Alarms.AlarmClientInfo> _associated_clients_info = new global::System.Collections.Generic.List<global::Pb.CmnSys.Alarms.AlarmClientInfo>();
    [global::ProtoBuf.ProtoMember(21, Name=@"associated_clients_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Alarms.AlarmClientInfo> associated_clients_info
    {
      get { return _associated_clients_info; }
    }

    private AlarmType? _alarm_type = default(AlarmType?);
    /// <summary>
    /// Tag 50 follows 21 with a gap; the tag number alone identifies the field on the wire, so
    /// changing or reusing it would make previously stored data decode as a different field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"alarm_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AlarmType alarm_type
    {
      // When unset, the getter reports ALARM_TYPE_UNKNOWN, and alarm_typeSpecified reveals whether
      // that value was actually stored.
      get { return _alarm_type ?? AlarmType.ALARM_TYPE_UNKNOWN; }
      set { _alarm_type = value; OnPropertyChanged("alarm_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool alarm_typeSpecified
    {
      get { return _alarm_type != null; }
      set { if (value == (_alarm_type == null)) _alarm_type = value ? this.alarm_type : default(AlarmType?); }
    }
    private bool ShouldSerializealarm_type() { return alarm_typeSpecified; }
    private void Resetalarm_type() { alarm_typeSpecified = false; }
    
    /// <summary>
    /// Nested messages use a plain reference field with no Specified pair: null means absent, and
    /// DefaultValue(null) marks null as the value that is not written.
    /// </summary>
    private AlarmConfigGrantDeny _config_grant_deny = default(AlarmConfigGrantDeny);
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"config_grant_deny", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AlarmConfigGrantDeny config_grant_deny
    {
      get { return _config_grant_deny; }
      set { _config_grant_deny = value; OnPropertyChanged("config_grant_deny"); }
    }
    /// <summary>
    /// Follows the same null-means-absent rule as config_grant_deny. The setter stores the given
    /// reference, so later edits made to that object show up here without raising PropertyChanged
    /// for config_normal.
    /// </summary>
    private AlarmConfigNormal _config_normal = default(AlarmConfigNormal);
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"config_normal", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AlarmConfigNormal config_normal
    {
      get { return _config_normal; }
      set { _config_normal = value; OnPropertyChanged("config_normal"); }
    }
    #endregion Public Properties
    
    #region INotifyPropertyChanged
    /// <summary>
    /// Every property setter raises this with the property's name; list mutations and presence
    /// cleared through XxxSpecified = false do not raise it.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local first means that if the last subscriber unsubscribes on
      // another thread between the check and the call, the call cannot hit a null reference.
      var handler = PropertyChanged;
      if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #endregion INotifyPropertyChanged

    #region ProtoBuf Extensions
    /// <summary>
    /// An explicit interface implementation, reachable only through IExtensible. protobuf-net uses
    /// it to hold fields whose tags this class does not declare and to write them back out when the
    /// message is serialized.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Stays null until an undeclared field is read or an extension is requested with
    /// createIfMissing true; it is passed by ref so the helper can create and store it on first
    /// need.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    #endregion ProtoBuf Extensions

  }
  
}
