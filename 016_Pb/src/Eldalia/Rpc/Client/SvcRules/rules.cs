/*
 * Declares four protobuf-net message contracts in two request/response pairs. Three of the classes
 * declare no fields, so they encode to an empty message and carry only PropertyChanged and a
 * per-instance store for unknown fields. TriggerMacroReq holds one optional unsigned value. Its
 * nullable backing field decides, through macroValSpecified and ShouldSerializemacroVal, whether
 * field 1 is written.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::System.Linq;
using global::ProtoBuf;
namespace Pb.Rpc.Client.SvcRules
{
    
  /// <summary>
  /// The class has no fields of its own, so an instance serializes to zero bytes. Any fields a peer
  /// sends land in extensionObject.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResetToDefaultRulesReq")]
  public class ResetToDefaultRulesReq : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResetToDefaultRulesRsp")]
  public class ResetToDefaultRulesRsp : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"TriggerMacroReq")]
  public class TriggerMacroReq : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// Null marks macroVal as absent. A non-null 0 is still written, so an explicit zero differs
    /// from no value on the wire.
    /// </summary>
    private uint? _macroVal;
    /// <summary>
    /// The value is encoded as a uint32 varint: 127 fits in one byte, and 128 needs two.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"macroVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint macroVal
    {
      get => _macroVal ?? default;
      set { _macroVal = value; OnPropertyChanged("macroVal"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool macroValSpecified
    {
      get => _macroVal != null;
      // Setting true on an absent value stores 0 through the getter default and makes it present.
      // Setting false clears it to null. Setting the flag to the state it already has changes
      // nothing, and no path raises PropertyChanged.
      set { if (value == (_macroVal == null)) _macroVal = value ? this.macroVal : (uint?)null; }
    }
    private bool ShouldSerializemacroVal() => macroValSpecified;
    private void ResetmacroVal() => macroValSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  /// <summary>
  /// The reply is empty; beyond any unknown fields kept in extensionObject it carries no data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"TriggerMacroRsp")]
  public class TriggerMacroRsp : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
