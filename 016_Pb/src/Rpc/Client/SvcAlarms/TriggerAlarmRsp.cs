/*
 * Response to an alarm trigger with no fields of its own, so it serializes to zero bytes. Any
 * fields a peer sends are kept in the extension object and written back out when the message is
 * serialized again.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcAlarms
{
  [Serializable]
  [ProtoContract(Name="TriggerAlarmRsp")]
  public class TriggerAlarmRsp : IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    #region IExtensible

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
     => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
  }

}
