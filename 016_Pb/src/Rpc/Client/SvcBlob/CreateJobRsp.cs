using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcBlob
{
  /// <summary>
  /// Job creation response that declares no fields, so protobuf-net reads it from an empty payload.
  /// Unknown fields from a peer are held in the extension object so they survive a read and
  /// rewrite.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="CreateJobRsp")]
  public class CreateJobRsp : IExtensible, INotifyPropertyChanged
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
