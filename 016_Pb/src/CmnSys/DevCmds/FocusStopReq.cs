/*
 * Defines a protobuf message with no fields, so its encoded form is empty unless an unknown field
 * read earlier sits in its extension store and gets written back.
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

  
  
  /// <summary>Focus Stop Request</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FocusStopReq")]
  public class FocusStopReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Declared for INotifyPropertyChanged; the class has no property that raises it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the store lazily when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
