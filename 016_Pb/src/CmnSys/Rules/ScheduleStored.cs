/*
 * Protobuf-net message with one optional byte-array field, schedule_uuid at tag 1, which is
 * present whenever the stored array is non-null. Undeclared tags are kept in the extension object
 * for round trips.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScheduleStored")]
  public class ScheduleStored : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _schedule_uuid = null;
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"schedule_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] schedule_uuid
    {
      // Returns the stored array itself, so writing into it changes this message without raising
      // PropertyChanged.
      get { return _schedule_uuid ?? default(byte[]); }
      set { _schedule_uuid = value;  this.OnPropertyChanged("schedule_uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool schedule_uuidSpecified
    {
      get { return _schedule_uuid != null; }
      // Setting false drops the array; otherwise presence comes from assigning a non-null array
      // through schedule_uuid, after which ShouldSerializeschedule_uuid lets protobuf-net write
      // it.
      set { if (value == (_schedule_uuid == null)) _schedule_uuid = value ? this.schedule_uuid : null; }
    }
    private bool ShouldSerializeschedule_uuid() { return schedule_uuidSpecified; }
    private void Resetschedule_uuid() { schedule_uuidSpecified = false; }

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
