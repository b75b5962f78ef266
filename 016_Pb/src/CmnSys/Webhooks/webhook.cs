/*
 * Defines the protobuf-net messages for webhooks: a webhook registration, and the messages carried
 * when a notification is delivered. WebhookNotification groups a WebhookHeader with up to three
 * bodies: an empty hello message, an empty heartbeat message, or a list of notifications. Scalar
 * members follow one scheme: a nullable field where null means absent, a getter that falls back to
 * a default, and a Specified property and ShouldSerialize method that read that field. Message and
 * list members use a null or empty reference instead. Every class raises PropertyChanged from its
 * setters and keeps unknown fields for round trips.
 */
using Pb.CmnSys.Events;
using Pb.CmnSys.Notifications;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Webhooks
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Webhook")]
  public class Webhook : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// A nested message, treated as absent when null; it has no Specified flag.
    /// </summary>
    private Gid _gid;

    
    private string _url;

    
    /// <summary>
    /// Null means no interval was given, and the getter then reads 0. Set
    /// heartbeat_intervalSpecified or assign a value to send an explicit 0.
    /// </summary>
    private long? _heartbeat_interval;

    
    private uint? _max_retry_attempt;

    
    /// <summary>
    /// Readonly and created with the object, so the property never returns null; protobuf-net fills
    /// it by adding items when reading.
    /// </summary>
    private readonly List<Pb.CmnSys.Events.EventType> _event_topics = new List<Pb.CmnSys.Events.EventType>();

    
    private bool? _from_blacklist;

    
    private string _authentication_token;
    private global::ProtoBuf.IExtension extensionObject;

    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid gid
    {
      get { return _gid; }
      set { this._gid = value; OnPropertyChanged("gid"); }
    }

    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string url
    {
      // Reads "" when absent, so an empty result does not show whether the url was sent; check
      // urlSpecified for that.
      get { return _url ?? ""; }
      set { this._url = value; OnPropertyChanged("url"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool urlSpecified
    {
      get { return _url != null; }
      set
      {
        // Acts only on a presence change. True on a null field stores "", and false clears the
        // field; PropertyChanged is not raised.
        if (value == (_url == null))
          _url = value ? this.url : (string)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this before writing tag 2 and skips the tag when the url is absent.
    /// </summary>
    private bool ShouldSerializeurl() { return urlSpecified; }
    private void Reseturl() { urlSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"heartbeat_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long heartbeat_interval
    {
      get { return _heartbeat_interval ?? (long)0; }
      set { this._heartbeat_interval = value; OnPropertyChanged("heartbeat_interval"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool heartbeat_intervalSpecified
    {
      get { return _heartbeat_interval != null; }
      set
      {
        if (value == (_heartbeat_interval == null))
          _heartbeat_interval = value ? this.heartbeat_interval : (long?)null;
      }
    }
    private bool ShouldSerializeheartbeat_interval() { return heartbeat_intervalSpecified; }
    private void Resetheartbeat_interval() { heartbeat_intervalSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"max_retry_attempt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_retry_attempt
    {
      // Absent reads as 0, the same as an explicit 0; max_retry_attemptSpecified distinguishes the
      // two.
      get { return _max_retry_attempt ?? (uint)0; }
      set { this._max_retry_attempt = value; OnPropertyChanged("max_retry_attempt"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool max_retry_attemptSpecified
    {
      get { return _max_retry_attempt != null; }
      set
      {
        if (value == (_max_retry_attempt == null))
          _max_retry_attempt = value ? this.max_retry_attempt : (uint?)null;
      }
    }
    private bool ShouldSerializemax_retry_attempt() { return max_retry_attemptSpecified; }
    private void Resetmax_retry_attempt() { max_retry_attemptSpecified = false; }

    
    /// <summary>
    /// A repeated enum field encoded as varints. Each item is a separate element, and reading a
    /// message appends items to this list.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"event_topics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<Pb.CmnSys.Events.EventType> event_topics
    {
      // Getter only: callers change the contents through Add or Clear, and those changes raise no
      // PropertyChanged.
      get { return _event_topics; }
    }

    
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"from_blacklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool from_blacklist
    {
      // Reads false when absent; from_blacklistSpecified is true only once a value has been
      // assigned or the flag was set.
      get { return _from_blacklist ?? (bool)false; }
      set { this._from_blacklist = value; OnPropertyChanged("from_blacklist"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool from_blacklistSpecified
    {
      get { return _from_blacklist != null; }
      set
      {
        if (value == (_from_blacklist == null))
          _from_blacklist = value ? this.from_blacklist : (bool?)null;
      }
    }
    private bool ShouldSerializefrom_blacklist() { return from_blacklistSpecified; }
    private void Resetfrom_blacklist() { from_blacklistSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"authentication_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string authentication_token
    {
      // Reads "" when absent; the token is only written when authentication_tokenSpecified is
      // true.
      get { return _authentication_token ?? ""; }
      set { this._authentication_token = value; OnPropertyChanged("authentication_token"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool authentication_tokenSpecified
    {
      get { return _authentication_token != null; }
      set
      {
        if (value == (_authentication_token == null))
          _authentication_token = value ? this.authentication_token : (string)null;
      }
    }
    private bool ShouldSerializeauthentication_token() { return authentication_tokenSpecified; }
    /// <summary>
    /// Returns the token to absent, so it is left out of the next write.
    /// </summary>
    private void Resetauthentication_token() { authentication_tokenSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Keeps fields this contract doesn't declare, so they survive a read-then-write round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Per-delivery metadata. Each member keeps its absent and present state separately, using the
  /// same nullable-field scheme as Webhook.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebhookHeader")]
  public class WebhookHeader : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    private string _destination_url;

    
    private string _cluster_id;

    
    /// <summary>
    /// FixedSize makes this an 8-byte field, so every present value costs the same regardless of
    /// size.
    /// </summary>
    private long? _timestamp;

    
    private string _authentication_token;

    
    private WebhookNotificationType? _type;
    private global::ProtoBuf.IExtension extensionObject;

    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"destination_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string destination_url
    {
      get { return _destination_url ?? ""; }
      set { this._destination_url = value; OnPropertyChanged("destination_url"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool destination_urlSpecified
    {
      get { return _destination_url != null; }
      set
      {
        if (value == (_destination_url == null))
          _destination_url = value ? this.destination_url : (string)null;
      }
    }
    private bool ShouldSerializedestination_url() { return destination_urlSpecified; }
    private void Resetdestination_url() { destination_urlSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"cluster_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cluster_id
    {
      get { return _cluster_id ?? ""; }
      set { this._cluster_id = value; OnPropertyChanged("cluster_id"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool cluster_idSpecified
    {
      get { return _cluster_id != null; }
      set
      {
        if (value == (_cluster_id == null))
          _cluster_id = value ? this.cluster_id : (string)null;
      }
    }
    private bool ShouldSerializecluster_id() { return cluster_idSpecified; }
    private void Resetcluster_id() { cluster_idSpecified = false; }

    
    /// <summary>
    /// Tag 3 is always written as 8 bytes when present; a varint would need 10 bytes for negative
    /// values.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long timestamp
    {
      get { return _timestamp ?? (long)0; }
      set { this._timestamp = value; OnPropertyChanged("timestamp"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set
      {
        // Example: setting timestampSpecified to true on a new header stores 0, so an 8-byte zero
        // is then written.
        if (value == (_timestamp == null))
          _timestamp = value ? this.timestamp : (long?)null;
      }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"authentication_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string authentication_token
    {
      // Shares the field name with Webhook.authentication_token, but nothing in these classes
      // copies one into the other.
      get { return _authentication_token ?? ""; }
      set { this._authentication_token = value; OnPropertyChanged("authentication_token"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool authentication_tokenSpecified
    {
      get { return _authentication_token != null; }
      set
      {
        if (value == (_authentication_token == null))
          _authentication_token = value ? this.authentication_token : (string)null;
      }
    }
    private bool ShouldSerializeauthentication_token() { return authentication_tokenSpecified; }
    private void Resetauthentication_token() { authentication_tokenSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public WebhookNotificationType type
    {
      // Falls back to WebhookNotificationType.UNKNOWN when absent, so UNKNOWN can mean either not
      // sent or explicitly sent.
      get { return _type ?? WebhookNotificationType.UNKNOWN; }
      set { this._type = value; OnPropertyChanged("type"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set
      {
        // True on an absent field stores UNKNOWN as a present value; false clears it.
        if (value == (_type == null))
          _type = value ? this.type : (WebhookNotificationType?)null;
      }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Has no fields. When the hello member on a WebhookNotification is a non-null instance, the
  /// hello body is written as an empty nested message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebhookHelloMsg")]
  public class WebhookHelloMsg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Even with no declared fields, unknown fields that arrive are kept here and written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Also empty; a non-null instance on WebhookNotification.heartbeat is what marks a heartbeat
  /// body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebhookHeartbeatMsg")]
  public class WebhookHeartbeatMsg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebhookNotificationMsg")]
  public class WebhookNotificationMsg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Readonly and never null. Repeated nested Notification messages are appended here in wire
    /// order when reading.
    /// </summary>
    private readonly List<Pb.CmnSys.Notifications.Notification> _notifications = new List<Pb.CmnSys.Notifications.Notification>();

    
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"notifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Pb.CmnSys.Notifications.Notification> notifications
    {
      // Getter only: adding or removing notifications does not raise PropertyChanged.
      get { return _notifications; }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The envelope for one delivery. The header and the three body members are independent nullable
  /// references, and nothing in this class limits how many bodies are set at once.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebhookNotification")]
  public class WebhookNotification : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    private WebhookHeader _header;

    
    private WebhookHelloMsg _hello;

    
    private WebhookHeartbeatMsg _heartbeat;

    
    private WebhookNotificationMsg _notification;
    private global::ProtoBuf.IExtension extensionObject;

    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WebhookHeader header
    {
      // Null means no header was sent or set; the members of WebhookHeader are then unavailable.
      get { return _header; }
      set { this._header = value; OnPropertyChanged("header"); }
    }

    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"hello", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WebhookHelloMsg hello
    {
      // Presence of the body is shown by a non-null reference, not by any value inside it.
      get { return _hello; }
      set { this._hello = value; OnPropertyChanged("hello"); }
    }

    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"heartbeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WebhookHeartbeatMsg heartbeat
    {
      // Like hello, a non-null WebhookHeartbeatMsg is written as an empty nested message under tag
      // 3.
      get { return _heartbeat; }
      set { this._heartbeat = value; OnPropertyChanged("heartbeat"); }
    }

    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WebhookNotificationMsg notification
    {
      // Tag 4 carries the list body; null leaves it out, while an instance with an empty list is
      // still written.
      get { return _notification; }
      set { this._notification = value; OnPropertyChanged("notification"); }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Fields not declared in this contract are stored here, so they are kept across a
    /// read-then-write round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
