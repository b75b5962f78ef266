/*
 * Defines a protobuf message with no fields of its own, so writing it emits only the unknown
 * fields it kept from an earlier read, which is often nothing at all.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.DevCmds
{
  [Serializable(), ProtoContract(Name=@"IrisStopReq")]
  public class IrisStopReq : IExtensible, INotifyPropertyChanged
  {
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Lets protobuf-net store and fetch those unknown fields; the store is created lazily, on the
    /// first call that asks for it.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
