/*
 * Defines protobuf-net message contracts for route tables and per-endpoint status. HttpRoute and
 * UdpRoute each describe one next hop, and HttpRouteMap and UdpRouteMap group those routes under a
 * route_id byte key. EndpointOverview pairs an endpoint with a state, a nested Status of counters
 * and timestamps, a best flag and a next poke time. Each optional scalar lives in a nullable or
 * reference backing field, so "unset" differs from zero or false; the Specified property and the
 * private ShouldSerialize and Reset methods expose that presence to the serializer. Setters raise
 * PropertyChanged, and each class keeps an extension object so that unknown wire fields survive a
 * round trip.
 */
namespace Pb.Rpc.SvcNodes
{
  /// <summary>
  /// One next hop for an HTTP route: a cluster id, the next node's id and endpoint, and an
  /// is_direct flag. The ProtoContract name is the message name that protobuf-net uses for this
  /// type, whatever the C# class is called.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HttpRoute")]
  public class HttpRoute : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public HttpRoute() {}
    
    /// <summary>
    /// Null means the field is absent. An empty array counts as present and is written as a
    /// zero-length bytes field.
    /// </summary>
    private byte[] _cluster_id;
    /// <summary>
    /// Field number 1 identifies this value on the wire, so changing a ProtoMember number breaks
    /// compatibility with stored data and with peers. DataFormat.Default on a byte[] writes a
    /// length-delimited bytes field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cluster_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] cluster_id
    {
      get { return _cluster_id; }
      // Every assignment raises PropertyChanged, even when the same array is assigned again. The
      // array is kept by reference, so later edits to its bytes change what gets serialized but
      // raise no event.
      set { _cluster_id = value;
      OnPropertyChanged("cluster_id"); }
    }
    /// <summary>
    /// XmlIgnore stops XmlSerializer from writing this flag as its own element, and
    /// Browsable(false) hides it from property grids. The flag only mirrors whether cluster_id is
    /// null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cluster_idSpecified
    {
      get { return this.cluster_id != null; }
      // The body runs only when the requested presence differs from the current one. Setting false
      // on a non-null array stores null through the cluster_id setter and raises PropertyChanged.
      // Setting true on a null array assigns cluster_id to itself, so it stays null because there
      // is no default array to store, and it still passes through the setter.
      set { if (value == (this.cluster_id == null)) this.cluster_id = value ? this.cluster_id : default(byte[]); }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializeX and ResetX by name through reflection, so these private
    /// methods take effect even though nothing here calls them. Renaming the property without
    /// renaming them breaks that link.
    /// </summary>
    private bool ShouldSerializecluster_id() { return cluster_idSpecified; }
    /// <summary>
    /// Clears the field back to null by going through the Specified setter.
    /// </summary>
    private void Resetcluster_id() { cluster_idSpecified = false; }

    private byte[] _next_hop_node_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"next_hop_node_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] next_hop_node_id
    {
      get { return _next_hop_node_id; }
      set { _next_hop_node_id = value;
      OnPropertyChanged("next_hop_node_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool next_hop_node_idSpecified
    {
      get { return this.next_hop_node_id != null; }
      set { if (value == (this.next_hop_node_id == null)) this.next_hop_node_id = value ? this.next_hop_node_id : default(byte[]); }
    }
    private bool ShouldSerializenext_hop_node_id() { return next_hop_node_idSpecified; }
    private void Resetnext_hop_node_id() { next_hop_node_idSpecified = false; }

    /// <summary>
    /// A nested message held by reference. Null means absent and is not written, which
    /// DefaultValue(null) also states for serializers that read it. There is no Specified pair, so
    /// presence is judged by null alone.
    /// </summary>
    private global::Pb.Net.MetaEndpointStr _next_hop_endpoint = default(global::Pb.Net.MetaEndpointStr);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"next_hop_endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.MetaEndpointStr next_hop_endpoint
    {
      get { return _next_hop_endpoint; }
      set { _next_hop_endpoint = value;
      OnPropertyChanged("next_hop_endpoint"); }
    }

    /// <summary>
    /// Uses bool? so that "not set" is kept apart from an explicit false. The public getter returns
    /// false in both cases, so callers must read is_directSpecified to tell them apart.
    /// </summary>
    private bool? _is_direct;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_direct", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_direct
    {
      get { return _is_direct ?? default(bool); }
      set { _is_direct = value;
      OnPropertyChanged("is_direct"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_directSpecified
    {
      get { return _is_direct != null; }
      // Example: with _is_direct null, setting the flag true tests true == true and stores
      // this.is_direct, which reads false. The field is now present with false and will be
      // serialized. Setting the flag false while the field holds true tests false == false and
      // resets the field to null. Unlike the byte[] pairs, this writes the backing field directly
      // and raises no PropertyChanged.
      set { if (value == (_is_direct == null)) _is_direct = value ? this.is_direct : default(bool?); }
    }
    private bool ShouldSerializeis_direct() { return is_directSpecified; }
    private void Resetis_direct() { is_directSpecified = false; }
    /// <summary>
    /// Raised through OnPropertyChanged from the main property setters. Specified setters on
    /// nullable value fields do not raise it, and neither do edits inside nested messages or lists.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Passes the property name as a literal string, so renaming a property also needs this string
    /// changed. The method is virtual, so a subclass can intercept notifications.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Holds fields read from the wire that this contract has no member for. It stays null until
    /// one is needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible member. The Extensible helper creates the extension object only when
    /// createIfMissing is true, so a message with no unknown fields never allocates one. Unknown
    /// fields stored here are written back on serialize.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Groups HTTP routes under one route_id. The list order is the order in which the repeated field
  /// is written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HttpRouteMap")]
  public class HttpRouteMap : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public HttpRouteMap() {}
    
    /// <summary>
    /// route_id follows the same byte[] presence rules as cluster_id above: null is absent, and an
    /// empty array is written.
    /// </summary>
    private byte[] _route_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"route_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] route_id
    {
      get { return _route_id; }
      set { _route_id = value;
      OnPropertyChanged("route_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool route_idSpecified
    {
      get { return this.route_id != null; }
      set { if (value == (this.route_id == null)) this.route_id = value ? this.route_id : default(byte[]); }
    }
    private bool ShouldSerializeroute_id() { return route_idSpecified; }
    private void Resetroute_id() { route_idSpecified = false; }

    /// <summary>
    /// The list is readonly and created at construction, so route is never null and can't be
    /// replaced; callers add and remove entries in place. Those edits raise no PropertyChanged.
    /// protobuf-net adds decoded items to this existing list, so merging into an instance that
    /// already has entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.Rpc.SvcNodes.HttpRoute> _route = new global::System.Collections.Generic.List<Pb.Rpc.SvcNodes.HttpRoute>();
    /// <summary>
    /// There is no Specified pair and no IsRequired. An empty list writes nothing and an absent
    /// field reads back as an empty list, so the two cases cannot be told apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.Rpc.SvcNodes.HttpRoute> route
    {
      get { return _route; }
    }
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One next hop for a UDP route: a node id and an EndpointIp, with no cluster id or is_direct.
  /// Its numbering starts next_hop_node_id at 1 rather than HttpRoute's 2, so the two messages do
  /// not share field numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UdpRoute")]
  public class UdpRoute : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged  {
    public UdpRoute() {}

    private byte[] _next_hop_node_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"next_hop_node_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] next_hop_node_id
    {
      get { return _next_hop_node_id; }
      set { _next_hop_node_id = value;
      OnPropertyChanged("next_hop_node_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool next_hop_node_idSpecified
    {
      get { return this.next_hop_node_id != null; }
      set { if (value == (this.next_hop_node_id == null)) this.next_hop_node_id = value ? this.next_hop_node_id : default(byte[]); }
    }
    private bool ShouldSerializenext_hop_node_id() { return next_hop_node_idSpecified; }
    private void Resetnext_hop_node_id() { next_hop_node_idSpecified = false; }

    /// <summary>
    /// A nested endpoint message kept by reference. Null means absent and it is then not written.
    /// </summary>
    private global::Pb.Net.EndpointIp _next_hop_endpoint = default(global::Pb.Net.EndpointIp);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"next_hop_endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.EndpointIp next_hop_endpoint
    {
      get { return _next_hop_endpoint; }
      set { _next_hop_endpoint = value;
      OnPropertyChanged("next_hop_endpoint"); }
    }
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mirrors HttpRouteMap for UdpRoute entries: route_id is field 1 and the repeated route is field
  /// 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UdpRouteMap")]
  public class UdpRouteMap : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public UdpRouteMap() {}
    
    private byte[] _route_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"route_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] route_id
    {
      get { return _route_id; }
      set { _route_id = value;
      OnPropertyChanged("route_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool route_idSpecified
    {
      get { return this.route_id != null; }
      set { if (value == (this.route_id == null)) this.route_id = value ? this.route_id : default(byte[]); }
    }
    private bool ShouldSerializeroute_id() { return route_idSpecified; }
    private void Resetroute_id() { route_idSpecified = false; }

    /// <summary>
    /// The same rules as HttpRouteMap.route apply: never null, edited in place, and no change
    /// events for additions, removals or item edits.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.UdpRoute> _route = new global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.UdpRoute>();
    [global::ProtoBuf.ProtoMember(2, Name=@"route", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.UdpRoute> route
    {
      get { return _route; }
    }
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Every field here is optional and nullable, so an explicit zero is kept apart from absent. This
  /// class only stores the values; it does not relate them to each other or update them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
  public class Status : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged  {
    public Status() {}
    
    private ulong? _last_poked_utms;
    /// <summary>
    /// TwosComplement writes the ulong as a plain varint without zigzag encoding. The value 300
    /// takes two bytes, and values near ulong.MaxValue take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_poked_utms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_poked_utms
    {
      // Returns 0 when unset, so code comparing these timestamps must check
      // last_poked_utmsSpecified first or treat 0 as unset.
      get { return _last_poked_utms ?? default(ulong);}
      set { _last_poked_utms = value;
      OnPropertyChanged("last_poked_utms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_poked_utmsSpecified
    {
      get { return _last_poked_utms != null; }
      // Setting this true on an unset field stores the getter's 0, which makes the field present
      // with value 0 so that it is written.
      set { if (value == (_last_poked_utms == null)) _last_poked_utms = value ? this.last_poked_utms : default(ulong?); }
    }
    private bool ShouldSerializelast_poked_utms() { return last_poked_utmsSpecified; }
    private void Resetlast_poked_utms() { last_poked_utmsSpecified = false; }

    private ulong? _last_poke_rsp_utms;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_poke_rsp_utms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_poke_rsp_utms
    {
      get { return _last_poke_rsp_utms ?? default(ulong);}
      set { _last_poke_rsp_utms = value;
      OnPropertyChanged("last_poke_rsp_utms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_poke_rsp_utmsSpecified
    {
      get { return _last_poke_rsp_utms != null; }
      set { if (value == (_last_poke_rsp_utms == null)) _last_poke_rsp_utms = value ? this.last_poke_rsp_utms : default(ulong?); }
    }
    private bool ShouldSerializelast_poke_rsp_utms() { return last_poke_rsp_utmsSpecified; }
    private void Resetlast_poke_rsp_utms() { last_poke_rsp_utmsSpecified = false; }

    private ulong? _last_poke_req_utms;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_poke_req_utms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_poke_req_utms
    {
      get { return _last_poke_req_utms ?? default(ulong);}
      set { _last_poke_req_utms = value;
      OnPropertyChanged("last_poke_req_utms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_poke_req_utmsSpecified
    {
      get { return _last_poke_req_utms != null; }
      set { if (value == (_last_poke_req_utms == null)) _last_poke_req_utms = value ? this.last_poke_req_utms : default(ulong?); }
    }
    private bool ShouldSerializelast_poke_req_utms() { return last_poke_req_utmsSpecified; }
    private void Resetlast_poke_req_utms() { last_poke_req_utmsSpecified = false; }

    private ulong? _last_resolving_utms;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_resolving_utms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_resolving_utms
    {
      get { return _last_resolving_utms ?? default(ulong);}
      set { _last_resolving_utms = value;
      OnPropertyChanged("last_resolving_utms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_resolving_utmsSpecified
    {
      get { return _last_resolving_utms != null; }
      set { if (value == (_last_resolving_utms == null)) _last_resolving_utms = value ? this.last_resolving_utms : default(ulong?); }
    }
    private bool ShouldSerializelast_resolving_utms() { return last_resolving_utmsSpecified; }
    private void Resetlast_resolving_utms() { last_resolving_utmsSpecified = false; }

    private ulong? _last_resolved_utms;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"last_resolved_utms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_resolved_utms
    {
      get { return _last_resolved_utms ?? default(ulong);}
      set { _last_resolved_utms = value;
      OnPropertyChanged("last_resolved_utms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_resolved_utmsSpecified
    {
      get { return _last_resolved_utms != null; }
      set { if (value == (_last_resolved_utms == null)) _last_resolved_utms = value ? this.last_resolved_utms : default(ulong?); }
    }
    private bool ShouldSerializelast_resolved_utms() { return last_resolved_utmsSpecified; }
    private void Resetlast_resolved_utms() { last_resolved_utmsSpecified = false; }

    private ulong? _last_discovery_utms;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_discovery_utms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong last_discovery_utms
    {
      get { return _last_discovery_utms ?? default(ulong);}
      set { _last_discovery_utms = value;
      OnPropertyChanged("last_discovery_utms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_discovery_utmsSpecified
    {
      get { return _last_discovery_utms != null; }
      set { if (value == (_last_discovery_utms == null)) _last_discovery_utms = value ? this.last_discovery_utms : default(ulong?); }
    }
    private bool ShouldSerializelast_discovery_utms() { return last_discovery_utmsSpecified; }
    private void Resetlast_discovery_utms() { last_discovery_utmsSpecified = false; }

    /// <summary>
    /// A uint varint takes one byte up to 127 and at most five bytes at uint.MaxValue.
    /// </summary>
    private uint? _rtt_msec;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rtt_msec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rtt_msec
    {
      get { return _rtt_msec ?? default(uint);}
      set { _rtt_msec = value;
      OnPropertyChanged("rtt_msec"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rtt_msecSpecified
    {
      get { return _rtt_msec != null; }
      set { if (value == (_rtt_msec == null)) _rtt_msec = value ? this.rtt_msec : default(uint?); }
    }
    private bool ShouldSerializertt_msec() { return rtt_msecSpecified; }
    private void Resetrtt_msec() { rtt_msecSpecified = false; }

    private uint? _failure_count;
    /// <summary>
    /// An increment such as failure_count++ on an unset field reads 0 and writes 1, which marks the
    /// field present. At uint.MaxValue, an unchecked increment wraps to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"failure_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint failure_count
    {
      get { return _failure_count ?? default(uint);}
      set { _failure_count = value;
      OnPropertyChanged("failure_count"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool failure_countSpecified
    {
      get { return _failure_count != null; }
      set { if (value == (_failure_count == null)) _failure_count = value ? this.failure_count : default(uint?); }
    }
    private bool ShouldSerializefailure_count() { return failure_countSpecified; }
    private void Resetfailure_count() { failure_countSpecified = false; }

    /// <summary>
    /// Same shape as the other uint fields: unset reads 0, and setting it marks it present.
    /// </summary>
    private uint? _last_poke_interval;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"last_poke_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint last_poke_interval
    {
      get { return _last_poke_interval ?? default(uint);}
      set { _last_poke_interval = value;
      OnPropertyChanged("last_poke_interval"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_poke_intervalSpecified
    {
      get { return _last_poke_interval != null; }
      set { if (value == (_last_poke_interval == null)) _last_poke_interval = value ? this.last_poke_interval : default(uint?); }
    }
    private bool ShouldSerializelast_poke_interval() { return last_poke_intervalSpecified; }
    private void Resetlast_poke_interval() { last_poke_intervalSpecified = false; }
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One endpoint's view: the endpoint itself, its state, a nested Status, an is_best flag and the
  /// next poke time. The endpoint and status are kept by reference and may be null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndpointOverview")]
  public class EndpointOverview : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged  {
    public EndpointOverview() {}

    private global::Pb.CmnSys.Nodes.Endpoint _endpoint = default(global::Pb.CmnSys.Nodes.Endpoint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Nodes.Endpoint endpoint
    {
      get { return _endpoint; }
      set { _endpoint = value;
      OnPropertyChanged("endpoint"); }
    }

    /// <summary>
    /// Stored as StateType? so an explicit state is kept apart from absent. TwosComplement writes
    /// the enum's integer value as a varint.
    /// </summary>
    private Pb.Rpc.SvcNodes.StateType? _state;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.Rpc.SvcNodes.StateType state
    {
      // When unset, the getter returns STATE_TYPE_INIT rather than throwing or reporting absence.
      get { return _state ?? StateType.STATE_TYPE_INIT; }
      set { _state = value;
      OnPropertyChanged("state"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stateSpecified
    {
      get { return _state != null; }
      // Setting this true on an unset state stores STATE_TYPE_INIT from the getter, so that value
      // is then written explicitly.
      set { if (value == (_state == null)) _state = value ? this.state : default(Pb.Rpc.SvcNodes.StateType?); }
    }
    private bool ShouldSerializestate() { return stateSpecified; }
    private void Resetstate() { stateSpecified = false; }

    /// <summary>
    /// Mutating the Status after assigning it raises events only on the Status object itself, not
    /// on this EndpointOverview.
    /// </summary>
    private global::Pb.Rpc.SvcNodes.Status _status = default(global::Pb.Rpc.SvcNodes.Status);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Rpc.SvcNodes.Status status
    {
      get { return _status; }
      set { _status = value;
      OnPropertyChanged("status"); }
    }

    /// <summary>
    /// Same presence rules as is_direct: unset and explicit false both read as false.
    /// </summary>
    private bool? _is_best;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_best", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_best
    {
      get { return _is_best ?? default(bool); }
      set { _is_best = value;
      OnPropertyChanged("is_best"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_bestSpecified
    {
      get { return _is_best != null; }
      set { if (value == (_is_best == null)) _is_best = value ? this.is_best : default(bool?); }
    }
    private bool ShouldSerializeis_best() { return is_bestSpecified; }
    private void Resetis_best() { is_bestSpecified = false; }

    /// <summary>
    /// Unset reads as 0. Setting next_poke_utmsSpecified to true stores 0 and marks the field
    /// present.
    /// </summary>
    private ulong? _next_poke_utms;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"next_poke_utms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong next_poke_utms
    {
      get { return _next_poke_utms ?? default(ulong);}
      set { _next_poke_utms = value;
      OnPropertyChanged("next_poke_utms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool next_poke_utmsSpecified
    {
      get { return _next_poke_utms != null; }
      set { if (value == (_next_poke_utms == null)) _next_poke_utms = value ? this.next_poke_utms : default(ulong?); }
    }
    private bool ShouldSerializenext_poke_utms() { return next_poke_utmsSpecified; }
    private void Resetnext_poke_utms() { next_poke_utmsSpecified = false; }
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Each instance keeps its own extension object, so unknown fields are never shared between
    /// messages.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
