/*
 * Defines a protobuf message with no fields, so an instance serializes to no bytes unless unknown
 * fields read from the wire were kept in its extension store.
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

  
  
  /// <summary>Focus Automatic request</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FocusOneShotReq")]
  public class FocusOneShotReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Satisfies INotifyPropertyChanged; the class has no properties that raise it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// Created when first asked for with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
