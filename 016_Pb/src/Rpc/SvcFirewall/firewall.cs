/*
 * Defines the protobuf-net message contracts for exchanging firewall rules. SetRulesReq and
 * GetRulesRsp each carry a list of Pb.CmnServ.Firewall.Rule objects as field 1, and SetRulesRsp
 * and GetRulesReq declare no fields. Each list is held in a read-only field that callers and the
 * deserializer fill by adding items, so the list instance is never replaced. Every class keeps an
 * extension object where protobuf-net holds fields it does not recognize. Every class also exposes
 * PropertyChanged, but nothing in this file raises it, because the only data members are list
 * getters.
 */
namespace Pb.Rpc.SvcFirewall
{
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SetRulesReq")]
  public class SetRulesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public SetRulesReq() {}
    
    /// <summary>
    /// The list is created once per instance and never reassigned. Rules are added or cleared on
    /// it, and deserialization appends to it, so an empty list means no rules were sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.Firewall.Rule> _rules = new global::System.Collections.Generic.List<global::Pb.CmnServ.Firewall.Rule>();
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tag 1 is the wire identity of the rules. Peers must use the same number, and changing it
    /// stops existing encoded messages from decoding into this property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"rules", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.Firewall.Rule> rules
    {
      get { return _rules; }
    }
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises PropertyChanged with the given name only when a handler is attached; with no
    /// subscribers it does nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// This is an explicit IExtensible implementation. The protobuf-net helper keeps unknown fields
    /// in extensionObject and creates that store on demand only when createIfMissing is true, so it
    /// can stay null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Declares no fields, so anything a peer sends in this message is kept only in the extension
  /// object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SetRulesRsp")]
  public class SetRulesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public SetRulesRsp() {}
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetRulesReq")]
  public class GetRulesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public GetRulesReq() {}
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetRulesRsp")]
  public class GetRulesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Same rule as the request list: fill it through Add, since the property has no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.Firewall.Rule> _rules = new global::System.Collections.Generic.List<global::Pb.CmnServ.Firewall.Rule>();
    private global::ProtoBuf.IExtension extensionObject;
    public GetRulesRsp() {}
    
    [global::ProtoBuf.ProtoMember(1, Name=@"rules", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.Firewall.Rule> rules
    {
      get { return _rules; }
    }
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
