/*
 * Defines a protobuf message that declares no fields, so an instance carries no data beyond
 * unknown fields it kept from a message it was read from.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.DevCmds
{
  [Serializable(), ProtoContract(Name=@"RebootReq")]
  public class RebootReq : IExtensible, INotifyPropertyChanged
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
    /// Gives protobuf-net the place where unknown fields are kept; nothing is allocated until a
    /// caller passes createIfMissing as true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
