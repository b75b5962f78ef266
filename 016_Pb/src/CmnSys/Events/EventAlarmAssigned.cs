/*
 * Carries an alarm-assignment event as a protobuf-net message with seven optional fields. They are
 * the alarm and root alarm Uuids, an alarm trigger, the alarm name, and the assigned user's
 * numeric id, name and byte-array id. The name, id and byte fields track presence by whether the
 * backing field is null, expose it through a Specified property, and are skipped on write through
 * ShouldSerialize while absent. The Uuid and trigger fields are absent when null. Each public
 * setter raises PropertyChanged after storing its value, and wire fields this class does not
 * declare are kept in the extension object.
 */
namespace Pb.CmnSys.Events
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAlarmAssigned")]
  public class EventAlarmAssigned : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Message-typed fields like this one have no Specified pair and are written only when they are
    /// not null.
    /// </summary>
    private Pb.Legacy.Eagle.Uuid _alarm_id = null;
    private string _alarm_name = default(string);
    /// <summary>
    /// Nullable so that an assigned user id of 0 can be told apart from no id at all, although the
    /// getter returns 0 in both cases.
    /// </summary>
    private uint? _assigned_user_id = null;
    private string _assigned_user_name = default(string);
    private byte[] _assigned_user_uuid = null;
    private Pb.CmnSys.Alarms.AlarmTrigger _alarm_trigger = null;
    private Pb.Legacy.Eagle.Uuid _root_alarm_id = null;
    private global::ProtoBuf.IExtension extensionObject;
    public EventAlarmAssigned() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid alarm_id
    {
      get { return _alarm_id; }
      set
      {
        _alarm_id = value;
        this.OnPropertyChanged("alarm_id");
      }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"alarm_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string alarm_name
    {
      // Assigning null makes the name absent again, while the getter still returns "".
      get { return _alarm_name ?? ""; }
      set
      {
        _alarm_name = value;
        this.OnPropertyChanged("alarm_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool alarm_nameSpecified
    {
      get { return this._alarm_name != null; }
      set
      {
        if (value == (this._alarm_name == null))
        {
          this._alarm_name = value
          ? this.alarm_name
          : (string)null;
        }
      }
    }

    private bool ShouldSerializealarm_name() { return this.alarm_nameSpecified; }
    private void Resetalarm_name() { this.alarm_nameSpecified = false; }

    /// <summary>
    /// For a uint, TwosComplement is a plain varint: values under 128 take one byte, and 300 takes
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"assigned_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint assigned_user_id
    {
      get { return _assigned_user_id ?? default(uint); }
      set
      {
        _assigned_user_id = value;
        this.OnPropertyChanged("assigned_user_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assigned_user_idSpecified
    {
      get { return this._assigned_user_id != null; }
      set
      {
        if (value == (this._assigned_user_id == null))
        {
          // Example: on a fresh message, setting assigned_user_idSpecified to true stores 0, so
          // tag 3 is then written with the value 0.
          this._assigned_user_id = value
          ? this.assigned_user_id
          : (uint?)null;
        }
      }
    }

    private bool ShouldSerializeassigned_user_id() { return this.assigned_user_idSpecified; }
    private void Resetassigned_user_id() { this.assigned_user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"assigned_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string assigned_user_name
    {
      get { return _assigned_user_name ?? ""; }
      set
      {
        _assigned_user_name = value;
        this.OnPropertyChanged("assigned_user_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assigned_user_nameSpecified
    {
      get { return this._assigned_user_name != null; }
      set
      {
        if (value == (this._assigned_user_name == null))
        {
          this._assigned_user_name = value
          ? this.assigned_user_name
          : (string)null;
        }
      }
    }

    private bool ShouldSerializeassigned_user_name() { return this.assigned_user_nameSpecified; }
    private void Resetassigned_user_name() { this.assigned_user_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"assigned_user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] assigned_user_uuid
    {
      get { return this._assigned_user_uuid ?? null; }
      set
      {
        // The array reference is stored as given. Later changes the caller makes to that array
        // therefore change this message's content too, without raising PropertyChanged.
        _assigned_user_uuid = value;
        this.OnPropertyChanged("assigned_user_uuid");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool assigned_user_uuidSpecified
    {
      get { return this._assigned_user_uuid != null; }
      set
      {
        if (value == (this._assigned_user_uuid == null))
        {
          this._assigned_user_uuid = value
          ? this.assigned_user_uuid
          : (byte[])null;
        }
      }
    }

    private bool ShouldSerializeassigned_user_uuid() { return this.assigned_user_uuidSpecified; }
    private void Resetassigned_user_uuid() { this.assigned_user_uuidSpecified = false; }

    /// <summary>
    /// Tags 6 and 7 hold the trigger and the root alarm id. Like alarm_id, both count as absent
    /// whenever they are null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"alarm_trigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Alarms.AlarmTrigger alarm_trigger
    {
      get { return _alarm_trigger; }
      set
      {
        _alarm_trigger = value;
        this.OnPropertyChanged("alarm_trigger");
      }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"root_alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid root_alarm_id
    {
      get { return _root_alarm_id; }
      set
      {
        _root_alarm_id = value;
        this.OnPropertyChanged("root_alarm_id");
      }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Called from every public setter with the member name as declared. The Specified setters and
    /// the Reset methods do not go through it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) 
			{
        if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    /// <summary>
    /// Lets protobuf-net keep fields it reads but this class does not declare. Storage is created
    /// only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
