/*
 * Defines the protobuf-net messages for subscribing to and unsubscribing from event notifications.
 * NotificationSubscribeReq carries a list of Pb.CmnSys.Events.EventType values as field 1. The
 * subscribe response and both unsubscribe messages have no fields and keep anything a peer sends
 * only in their extension objects. The topic list is read-only and filled by adding values, and an
 * empty list writes no field at all.
 */
namespace Pb.Rpc.SvcNotificationPublisher
{
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"NotificationSubscribeReq")]
  public class NotificationSubscribeReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Created once and never reassigned; add topics with Add. Repeated topics are kept as
    /// duplicates, since nothing here removes them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> _event_topics = new global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType>();
    private global::ProtoBuf.IExtension extensionObject;
    public NotificationSubscribeReq() {}
    
    /// <summary>
    /// TwosComplement writes each enum value as a plain varint of its integer value rather than
    /// zigzag. For example, value 3 becomes the single byte 0x03, while a negative value takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"event_topics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Events.EventType> event_topics
    {
      get { return _event_topics; }
    }
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Unknown fields decoded from a peer are kept here rather than dropped, and protobuf-net
    /// writes them back when the message is serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"NotificationSubscribeRsp")]
  public class NotificationSubscribeRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public NotificationSubscribeRsp() {}
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Nothing in this class calls it, since the list has no setter. Because it is virtual, a
    /// subclass can override it.
    /// </summary>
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
  
  /// <summary>
  /// Carries no fields, so the request itself names no topics.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"NotificationUnsubscribeReq")]
  public class NotificationUnsubscribeReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public NotificationUnsubscribeReq() {}
    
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"NotificationUnsubscribeRsp")]
  public class NotificationUnsubscribeRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public NotificationUnsubscribeRsp() {}
    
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
