/*
 * Anonymous claim status update request that carries no declared fields, so it serializes to zero
 * bytes. Unrecognized fields read from the wire go into the extension object and are written back
 * when the message is serialized again.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcCloud
{
  [Serializable]
  [ProtoContract(Name="AnonymousClaimStatusUpdateReq")]
  public class AnonymousClaimStatusUpdateReq : IExtensible, INotifyPropertyChanged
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
