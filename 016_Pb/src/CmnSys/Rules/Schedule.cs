/*
 * Protobuf-net message describing a schedule: a schedule_type enum at tag 1 and two alternative
 * payloads, a ScheduleDay at tag 100 and a ScheduleStored at tag 101. The enum is optional through
 * a nullable field and a Specified flag, and the payloads are absent when null. Each setter raises
 * PropertyChanged.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Schedule")]
  public class Schedule : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.Rules.ScheduleType? _schedule_type = null;
    private Pb.CmnSys.Rules.ScheduleDay _schedule_day = null;
    private Pb.CmnSys.Rules.ScheduleStored _schedule_stored = null;
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"schedule_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.Rules.ScheduleType schedule_type
    {
      // An absent type reads as SCHEDULE_TYPE_DAY, yet it is not written until it is set
      // explicitly or schedule_typeSpecified is set to true, which stores that same value.
      get { return _schedule_type ?? Pb.CmnSys.Rules.ScheduleType.SCHEDULE_TYPE_DAY; }
      set { _schedule_type = value;  this.OnPropertyChanged("schedule_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool schedule_typeSpecified
    {
      get { return _schedule_type != null; }
      set { if (value == (_schedule_type == null)) _schedule_type = value ? this.schedule_type : (Pb.CmnSys.Rules.ScheduleType?)null; }
    }
    private bool ShouldSerializeschedule_type() { return schedule_typeSpecified; }
    private void Resetschedule_type() { schedule_typeSpecified = false; }

    /// <summary>
    /// Nothing here checks schedule_type against which payload is non-null, so a deserialized
    /// Schedule may have both, one or neither set, whatever the type says.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"schedule_day", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.ScheduleDay schedule_day
    {
      get { return _schedule_day; }
      // Replacing the payload raises PropertyChanged with "schedule_day", but edits inside the
      // ScheduleDay instance do not.
      set { _schedule_day = value;  this.OnPropertyChanged("schedule_day"); }
    }

    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"schedule_stored", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.ScheduleStored schedule_stored
    {
      get { return _schedule_stored; }
      set { _schedule_stored = value;  this.OnPropertyChanged("schedule_stored"); }
    }

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = this.PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
