/*
 * Anonymous claim response without declared fields, so it encodes as an empty message. The
 * extension object, created when protobuf-net asks for it, keeps any unrecognized fields so they
 * round-trip. No member here raises PropertyChanged.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcCloud
{
  [Serializable]
  [ProtoContract(Name="AnonymousClaimRsp")]
  public class AnonymousClaimRsp : IExtensible, INotifyPropertyChanged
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
