/*
 * Protobuf-net message holding a repeated list of unsigned integers at tag 1, each encoded as a
 * plain varint because of TwosComplement. The list exists from construction and is filled in
 * place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScheduleDay")]
  public class ScheduleDay : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// An empty list and an absent field look the same on the wire: nothing is written for zero
    /// entries, and reading yields an empty list again.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _schedule = new global::System.Collections.Generic.List<uint>();
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> schedule
    {
      get { return _schedule; }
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
