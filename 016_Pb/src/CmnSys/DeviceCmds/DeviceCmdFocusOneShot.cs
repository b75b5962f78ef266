/*
 * Defines a protobuf-net message with no fields of its own. An encoded instance carries nothing
 * except whatever unmapped fields its extension object holds. It implements
 * INotifyPropertyChanged, though no member in this class raises the event.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using Pb.CmnSys.PtzSpaces;
namespace Pb.CmnSys.DeviceCmds
{
  [Serializable, ProtoContract(Name=@"DeviceCmdFocusOneShot")]
  public class DeviceCmdFocusOneShot : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public DeviceCmdFocusOneShot() {}
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Filled only when decoding encounters fields this class does not map.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
