/*
 * Defines a protobuf message with no fields, so an instance encodes to nothing unless unknown
 * fields read from the wire remain in its extension store.
 */
namespace Pb.CmnSys.DevCmds
{

  using global::System;
  using global::System.ComponentModel;
  using global::System.Xml.Serialization;
  using global::ProtoBuf;
  using global::System.Collections.Generic;
  using CollectionDisplayName = global::System.ComponentModel.DisplayNameAttribute;
  using AttributeTargets = global::System.AttributeTargets;

  
  
  /// <summary>PTZ Stop Request</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PTZStopReq")]
  public class PTZStopReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Present only to satisfy INotifyPropertyChanged; nothing in this class raises it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the extension store on first request when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
