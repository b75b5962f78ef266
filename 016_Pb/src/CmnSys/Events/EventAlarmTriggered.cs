/*
 * Carries an alarm-triggered event as a protobuf-net message with the alarm Uuid, name, trigger
 * and root alarm Uuid under tags 1 to 4. The name keeps a nullable backing string, so
 * alarm_nameSpecified and ShouldSerializealarm_name can leave it out while unset, and the getter
 * returns "" in that case. The other three fields are absent when null. Setters raise
 * PropertyChanged after storing, and undeclared wire fields go to the extension object.
 */
namespace Pb.CmnSys.Events
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAlarmTriggered")]
  public class EventAlarmTriggered : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.Legacy.Eagle.Uuid _alarm_id = null;
    private string _alarm_name = default(string);
    private Pb.CmnSys.Alarms.AlarmTrigger _alarm_trigger = null;
    private Pb.Legacy.Eagle.Uuid _root_alarm_id = null;
    private global::ProtoBuf.IExtension extensionObject;
    public EventAlarmTriggered() {}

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
      // An unset name reads as "", so an empty name and a missing one look the same here.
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
          // Acts only when presence actually changes: true on an absent name stores "", and false
          // on a present one clears it.
          this._alarm_name = value
          ? this.alarm_name
          : (string)null;
        }
      }
    }

    private bool ShouldSerializealarm_name() { return this.alarm_nameSpecified; }
    private void Resetalarm_name() { this.alarm_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"alarm_trigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

    /// <summary>
    /// The purged event in this document carries its root alarm id under tag 5, but this class uses
    /// tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"root_alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    protected virtual void OnPropertyChanged(string propertyName) 
			{
        if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    /// <summary>
    /// Storage for undeclared wire fields is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
