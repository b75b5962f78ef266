/*
 * Carries an alarm-record-end event as a protobuf-net message with three optional fields: the
 * alarm Uuid (tag 1), the name (tag 2) and the trigger (tag 3). Only the name tracks presence,
 * through a nullable backing string and alarm_nameSpecified. The Uuid and the trigger count as
 * absent when they are null. Each setter raises PropertyChanged after storing its value.
 */
namespace Pb.CmnSys.Events
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAlarmRecordEnd")]
  public class EventAlarmRecordEnd : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.Legacy.Eagle.Uuid _alarm_id = null;
    private string _alarm_name = default(string);
    private Pb.CmnSys.Alarms.AlarmTrigger _alarm_trigger = null;
    private global::ProtoBuf.IExtension extensionObject;
    public EventAlarmRecordEnd() {}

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
      // An absent name and an explicit empty name both read as "", and only alarm_nameSpecified
      // tells them apart.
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
        // Does nothing when the name is already in the requested state, so turning presence on
        // never overwrites a name that is already present.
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

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Runs after each public setter stores its value, even when that value is unchanged.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) 
			{
        if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    /// <summary>
    /// Fields read from the wire that this class does not declare are kept here. The storage is
    /// created only when protobuf-net asks for it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
