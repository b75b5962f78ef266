/*
 * Defines a protobuf message with no members of its own; on the wire it holds only the unknown
 * fields it kept in its extension object from a previous read.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.DevCmds
{
  [Serializable(), ProtoContract(Name=@"TriggerDigitalOutputReq")]
  public class TriggerDigitalOutputReq : IExtensible, INotifyPropertyChanged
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
    /// Unknown fields read into this message live here; the store is created only on demand, when
    /// createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
