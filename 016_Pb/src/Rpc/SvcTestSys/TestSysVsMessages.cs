/*
 * Defines the request and response message contracts that a test RPC service exchanges through
 * protobuf-net, in Req/Rsp pairs for reading and popping membership views, popping recorded
 * messages, broadcasting a message, switching recording and starting repeated messages. Each class
 * only holds data. Optional scalars sit in nullable backing fields so that presence survives a
 * round trip, and a companion Specified flag plus ShouldSerialize and Reset members let
 * serializers and tooling see and clear that presence. Public setters raise PropertyChanged, but
 * presence toggles write the backing field directly and raise nothing, and each class keeps an
 * extension object so unknown wire fields are retained between decode and re-encode.
 */
namespace Pb.Rpc.SvcTestSys {
  /// <summary>
  /// Request that names the target service by an opaque byte identifier. With service_id unset,
  /// nothing is written for tag 1, so apart from any kept extension data the message encodes to an
  /// empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVsMembershipReq")]
  public class GetVsMembershipReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Null means absent. An empty array is still present and goes on the wire as a field of length
    /// zero.
    /// </summary>
    private byte[] _service_id;
    /// <summary>
    /// Tag 1 is this field's wire identity. Renumbering or reusing it breaks decoding against peers
    /// built from the existing contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] service_id
    {
      get { return _service_id; }
      // The array reference is stored as given, so later edits to the caller's array show up when
      // this message is serialized. Assigning null makes the field absent and still raises
      // PropertyChanged.
      set { this._service_id = value; OnPropertyChanged("service_id"); }
    }
    /// <summary>
    /// Presence flag for service_id. XmlIgnore and Browsable(false) keep it out of XML output and
    /// property grids, so only the data property appears there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool service_idSpecified
    {
      get { return _service_id != null; }
      // The body runs only when the requested state differs from the current one, because value
      // equals (_service_id == null) only in that case. Clearing goes through the backing field
      // and bypasses the property setter, so no PropertyChanged is raised.
      set { if (value == (_service_id== null)) _service_id = value ? this.service_id : (byte[])null; }
    }
    /// <summary>
    /// Serializers that honour ShouldSerialize members, protobuf-net among them, consult this
    /// method, so the field is emitted only while the array is non-null.
    /// </summary>
    private bool ShouldSerializeservice_id() { return service_idSpecified; }
    /// <summary>
    /// Component-model tooling calls this to restore the unset state. It routes through the flag,
    /// so it clears the field without a change event.
    /// </summary>
    private void Resetservice_id() { service_idSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises change notifications for data binding. The method is virtual so a subclass can
    /// intercept or extend notification.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local first means a subscriber that another thread removes
      // between the null check and the call cannot cause a NullReferenceException.
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    /// <summary>
    /// Explicit IExtensible implementation. protobuf-net calls it to store and fetch fields whose
    /// tags this contract does not declare, and the store is created lazily only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Stays null until an unknown field arrives or an extension is requested with creation. It is
    /// passed by ref so the helper can fill it in place.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

  }

  /// <summary>
  /// Response carrying one membership configuration, serialized as a nested message under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVsMembershipRsp")]
  public class GetVsMembershipRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// May be null. In that case tag 1 is not written and a decoded response also has null here, so
    /// readers must check before use.
    /// </summary>
    private Pb.CmnSys.VirtualSynchronyTest.VsConfiguration _membership;
    /// <summary>
    /// DefaultValue(null) marks null as the default, so a null membership is omitted rather than
    /// encoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"membership", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.VirtualSynchronyTest.VsConfiguration membership
    {
      get { return _membership; }
      // The reference is assigned without copying. Changes made later to the same configuration
      // object are reflected when this response is serialized.
      set { this._membership = value; OnPropertyChanged("membership"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    private global::ProtoBuf.IExtension extensionObject;

  }

  /// <summary>
  /// Request with an optional wait limit and an optional service identifier. An empty instance is
  /// valid to encode, and decoding an empty payload yields both fields absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PopVsMembershipReq")]
  public class PopVsMembershipReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Nullable so that "not sent" differs from an explicit 0, a difference the public property
    /// alone cannot show.
    /// </summary>
    private uint? _timeout_ms;
    /// <summary>
    /// TwosComplement on an unsigned field gives a plain varint. A value such as 100 takes one
    /// byte, while values from 2^28 upward take five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timeout_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint timeout_ms
    {
      // Reads as 0 when absent, so code that only reads timeout_ms treats a missing timeout and an
      // explicit 0 alike. Check timeout_msSpecified to tell them apart.
      get { return _timeout_ms ?? default(uint); }
      // Any assignment, including 0, makes the field present and so marks it for serialization.
      set { _timeout_ms = value; OnPropertyChanged("timeout_ms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeout_msSpecified
    {
      get { return _timeout_ms != null; }
      // With _timeout_ms null, setting the flag to true stores this.timeout_ms, which is 0, so the
      // field becomes present with value 0. Setting it to false while the field holds 250 stores
      // null, and the getter returns 0 again. Neither path raises PropertyChanged.
      set { if (value == (_timeout_ms == null)) _timeout_ms = value ? this.timeout_ms : (uint?)null; }
    }
    /// <summary>
    /// While present, the value is written even if it is 0, because the check is on null rather
    /// than on the number.
    /// </summary>
    private bool ShouldSerializetimeout_ms() { return timeout_msSpecified; }
    private void Resettimeout_ms() { timeout_msSpecified = false; }

    /// <summary>
    /// The same optional identifier as the other requests, here under tag 2 because tag 1 holds the
    /// timeout.
    /// </summary>
    private byte[] _service_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] service_id
    {
      get { return _service_id; }
      set { this._service_id = value; OnPropertyChanged("service_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool service_idSpecified
    {
      get { return _service_id != null; }
      set { if (value == (_service_id== null)) _service_id = value ? this.service_id : (byte[])null; }
    }
    private bool ShouldSerializeservice_id() { return service_idSpecified; }
    private void Resetservice_id() { service_idSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Like every setter here, service_id and timeout_ms report changes through this method using
    /// their wire names as property names.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Response to the pop request. It has the same shape as GetVsMembershipRsp but is a separate
  /// contract, so the two can change independently.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PopVsMembershipRsp")]
  public class PopVsMembershipRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Null means the response carries no configuration. Nothing else in this class records why.
    /// </summary>
    private Pb.CmnSys.VirtualSynchronyTest.VsConfiguration _membership;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"membership", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.VirtualSynchronyTest.VsConfiguration membership
    {
      get { return _membership; }
      set { this._membership = value; OnPropertyChanged("membership"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Holds any tags a peer sends beyond membership, so they are written back out if this instance
    /// is re-encoded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

  }

  /// <summary>
  /// Request for recorded messages, combining a wait limit, a service identifier and a count, each
  /// optional on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PopVsLastMessageReq")]
  public class PopVsLastMessageReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Unlike the timeout in PopVsMembershipReq, this one is 64-bit, so values above 4294967295 fit
    /// here. On the wire it is still a varint, taking up to ten bytes.
    /// </summary>
    private ulong? _timeout_ms;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timeout_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timeout_ms
    {
      get { return _timeout_ms ?? default(ulong); }
      set { _timeout_ms = value; OnPropertyChanged("timeout_ms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeout_msSpecified
    {
      get { return _timeout_ms != null; }
      // Setting the flag true on an absent timeout stores 0UL, turning it into an explicit zero
      // that will be serialized.
      set { if (value == (_timeout_ms == null)) _timeout_ms = value ? this.timeout_ms : (ulong?)null; }
    }
    private bool ShouldSerializetimeout_ms() { return timeout_msSpecified; }
    private void Resettimeout_ms() { timeout_msSpecified = false; }

    /// <summary>
    /// Tag 2, as in PopVsMembershipReq, so both requests place the identifier under the same
    /// number.
    /// </summary>
    private byte[] _service_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] service_id
    {
      get { return _service_id; }
      set { this._service_id = value; OnPropertyChanged("service_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool service_idSpecified
    {
      get { return _service_id != null; }
      set { if (value == (_service_id== null)) _service_id = value ? this.service_id : (byte[])null; }
    }
    private bool ShouldSerializeservice_id() { return service_idSpecified; }
    private void Resetservice_id() { service_idSpecified = false; }

    /// <summary>
    /// Count of messages under tag 3. Absent and 0 both read as 0 through the property, so only
    /// num_to_popSpecified distinguishes them.
    /// </summary>
    private uint? _num_to_pop;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num_to_pop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint num_to_pop
    {
      get { return _num_to_pop ?? default(uint); }
      set { _num_to_pop = value; OnPropertyChanged("num_to_pop"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_to_popSpecified
    {
      get { return _num_to_pop != null; }
      // Clearing the flag discards a stored count such as 5 and makes the getter return 0, with no
      // change event.
      set { if (value == (_num_to_pop == null)) _num_to_pop = value ? this.num_to_pop : (uint?)null; }
    }
    private bool ShouldSerializenum_to_pop() { return num_to_popSpecified; }
    private void Resetnum_to_pop() { num_to_popSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Response holding zero or more messages in the order they appear on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PopVsLastMessageRsp")]
  public class PopVsLastMessageRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// The list is readonly and created at construction, so messages is not null on any instance.
    /// Decoding appends each repeated entry to this list, so merging a second payload into the same
    /// instance adds to the existing entries rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.VirtualSynchronyTest.VsMessage> _messages = new global::System.Collections.Generic.List<Pb.CmnSys.VirtualSynchronyTest.VsMessage>();
    /// <summary>
    /// No IsRequired and no Specified flag, because a repeated field has no presence. An empty list
    /// simply writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.VirtualSynchronyTest.VsMessage> messages
    {
      // Getter only, so callers add and remove items in place. List raises no events, so such
      // edits produce no PropertyChanged notification.
      get { return _messages; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Request to broadcast one message to the service named by service_id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BroadcastVsMessageReq")]
  public class BroadcastVsMessageReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Null leaves tag 1 out, and the receiver then decodes a null message.
    /// </summary>
    private Pb.CmnSys.VirtualSynchronyTest.VsMessage _message;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.VirtualSynchronyTest.VsMessage message
    {
      get { return _message; }
      // The message object is shared, not copied. Edits after assignment change what gets
      // serialized.
      set { this._message = value; OnPropertyChanged("message"); }
    }

    /// <summary>
    /// Tag 2 here, because tag 1 is taken by the message.
    /// </summary>
    private byte[] _service_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] service_id
    {
      get { return _service_id; }
      set { this._service_id = value; OnPropertyChanged("service_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool service_idSpecified
    {
      get { return _service_id != null; }
      set { if (value == (_service_id== null)) _service_id = value ? this.service_id : (byte[])null; }
    }
    private bool ShouldSerializeservice_id() { return service_idSpecified; }
    private void Resetservice_id() { service_idSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Response with no declared fields. An instance encodes to an empty payload unless extension
  /// data was kept from decoding, so on the wire it is a bare acknowledgement.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BroadcastVsMessageRsp")]
  public class BroadcastVsMessageRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Although this class has no fields of its own, tags sent by a peer are stored here and
    /// written again on re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

  }

  /// <summary>
  /// Request that sets the recording switch for a service, using the identifier under tag 1 and the
  /// switch under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnableVsRecordingReq")]
  public class EnableVsRecordingReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private byte[] _service_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] service_id
    {
      get { return _service_id; }
      set { this._service_id = value; OnPropertyChanged("service_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool service_idSpecified
    {
      get { return _service_id != null; }
      set { if (value == (_service_id== null)) _service_id = value ? this.service_id : (byte[])null; }
    }
    private bool ShouldSerializeservice_id() { return service_idSpecified; }
    private void Resetservice_id() { service_idSpecified = false; }

    /// <summary>
    /// Three states: null (not sent), false and true. The getter collapses null to false.
    /// </summary>
    private bool? _record;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool record
    {
      /// <summary>
      /// Reading record on a fresh instance returns false even though nothing was set. A receiver
      /// that needs to know whether the sender chose false must read recordSpecified.
      /// </summary>
      get { return _record ?? default(bool); }
      set { _record = value; OnPropertyChanged("record"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recordSpecified
    {
      get { return _record != null; }
      // Setting the flag true on an absent field stores false, the getter's default, which makes
      // an explicit false present and serialized.
      set { if (value == (_record == null)) _record = value ? this.record : (bool?)null; }
    }
    private bool ShouldSerializerecord() { return recordSpecified; }
    private void Resetrecord() { recordSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    private global::ProtoBuf.IExtension extensionObject;

  }

  /// <summary>
  /// Empty acknowledgement for the recording request. It shares the layout of BroadcastVsMessageRsp
  /// but is a distinct contract.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnableVsRecordingRsp")]
  public class EnableVsRecordingRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    private global::ProtoBuf.IExtension extensionObject;

  }

  /// <summary>
  /// Request with six optional settings plus the service identifier. Each field tracks its own
  /// presence, so any subset can be sent and the rest stay off the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VSRepeatMessageReq")]
  public class VSRepeatMessageReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    private byte[] _service_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] service_id
    {
      get { return _service_id; }
      set { this._service_id = value; OnPropertyChanged("service_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool service_idSpecified
    {
      get { return _service_id != null; }
      set { if (value == (_service_id== null)) _service_id = value ? this.service_id : (byte[])null; }
    }
    private bool ShouldSerializeservice_id() { return service_idSpecified; }
    private void Resetservice_id() { service_idSpecified = false; }

    /// <summary>
    /// Tri-state like record in EnableVsRecordingReq. An unset is_safe reads as false, so
    /// is_safeSpecified is the only way to see whether it was sent.
    /// </summary>
    private bool? _is_safe;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_safe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_safe
    {
      get { return _is_safe ?? default(bool); }
      set { _is_safe = value; OnPropertyChanged("is_safe"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_safeSpecified
    {
      get { return _is_safe != null; }
      set { if (value == (_is_safe == null)) _is_safe = value ? this.is_safe : (bool?)null; }
    }
    private bool ShouldSerializeis_safe() { return is_safeSpecified; }
    private void Resetis_safe() { is_safeSpecified = false; }

    /// <summary>
    /// Tag 3. An explicit seed of 0 is written and decodes as present, whereas an unset seed is
    /// omitted, yet both read back as 0.
    /// </summary>
    private uint? _seed;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint seed
    {
      get { return _seed ?? default(uint); }
      set { _seed = value; OnPropertyChanged("seed"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool seedSpecified
    {
      get { return _seed != null; }
      set { if (value == (_seed == null)) _seed = value ? this.seed : (uint?)null; }
    }
    private bool ShouldSerializeseed() { return seedSpecified; }
    private void Resetseed() { seedSpecified = false; }

    /// <summary>
    /// The class imposes no relation between min_bytes and max_bytes. Any pair of uint values, such
    /// as 500 and 100, round-trips as given.
    /// </summary>
    private uint? _min_bytes;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"min_bytes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint min_bytes
    {
      get { return _min_bytes ?? default(uint); }
      set { _min_bytes = value; OnPropertyChanged("min_bytes"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool min_bytesSpecified
    {
      get { return _min_bytes != null; }
      set { if (value == (_min_bytes == null)) _min_bytes = value ? this.min_bytes : (uint?)null; }
    }
    private bool ShouldSerializemin_bytes() { return min_bytesSpecified; }
    private void Resetmin_bytes() { min_bytesSpecified = false; }

    /// <summary>
    /// Tag 5, with the same varint encoding and presence rules as min_bytes. An absent value reads
    /// as 0.
    /// </summary>
    private uint? _max_bytes;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"max_bytes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_bytes
    {
      get { return _max_bytes ?? default(uint); }
      set { _max_bytes = value; OnPropertyChanged("max_bytes"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_bytesSpecified
    {
      get { return _max_bytes != null; }
      set { if (value == (_max_bytes == null)) _max_bytes = value ? this.max_bytes : (uint?)null; }
    }
    private bool ShouldSerializemax_bytes() { return max_bytesSpecified; }
    private void Resetmax_bytes() { max_bytesSpecified = false; }

    /// <summary>
    /// Stored as uint, so the largest period that fits is 4294967295. Values over 2^28 cost five
    /// bytes on the wire.
    /// </summary>
    private uint? _repeat_period_ms;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"repeat_period_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint repeat_period_ms
    {
      get { return _repeat_period_ms ?? default(uint); }
      set { _repeat_period_ms = value; OnPropertyChanged("repeat_period_ms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool repeat_period_msSpecified
    {
      get { return _repeat_period_ms != null; }
      set { if (value == (_repeat_period_ms == null)) _repeat_period_ms = value ? this.repeat_period_ms : (uint?)null; }
    }
    private bool ShouldSerializerepeat_period_ms() { return repeat_period_msSpecified; }
    private void Resetrepeat_period_ms() { repeat_period_msSpecified = false; }

    /// <summary>
    /// Tag 7 closes this request. Like the period, an absent duration reads as 0 and only
    /// repeat_duration_msSpecified reveals that it was not sent.
    /// </summary>
    private uint? _repeat_duration_ms;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"repeat_duration_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint repeat_duration_ms
    {
      get { return _repeat_duration_ms ?? default(uint); }
      set { _repeat_duration_ms = value; OnPropertyChanged("repeat_duration_ms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool repeat_duration_msSpecified
    {
      get { return _repeat_duration_ms != null; }
      // Setting the flag true while the field is absent stores 0, so the request then explicitly
      // carries a zero duration.
      set { if (value == (_repeat_duration_ms == null)) _repeat_duration_ms = value ? this.repeat_duration_ms : (uint?)null; }
    }
    private bool ShouldSerializerepeat_duration_ms() { return repeat_duration_msSpecified; }
    private void Resetrepeat_duration_ms() { repeat_duration_msSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Empty acknowledgement for the repeat request. Only extension data, when present, makes its
  /// encoding non-empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VSRepeatMessageRsp")]
  public class VSRepeatMessageRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if(handler != null) { handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Lazily created store for unknown tags, filled in place through the ref in
    /// GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

  }

}
