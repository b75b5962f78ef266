/*
 * Declares protobuf-net contracts for node RPCs. GetNodesOverviewReq is an empty request answered
 * by GetNodesOverviewRsp, whose NodesOverview nests PeerOverview entries and route maps.
 * AddServerNodeReq/Rsp and SetNodeDiscoveryReq/Rsp form two more request and response pairs.
 * Optional numbers use nullable fields with Specified flags and ShouldSerialize methods, so only
 * assigned values are written. Repeated fields are read-only lists that are never null, and
 * message-typed fields are null when absent. Value setters raise PropertyChanged, and every class
 * keeps an extension object for undeclared fields.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.Rpc.SvcNodes
{
  #region Messages

  /// <summary>
  /// Describes one peer: its raw id bytes, its node record, and the HTTP and UDP endpoints it
  /// exposes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PeerOverview")]
  public class PeerOverview : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The setter stores the caller's array reference as given, so later edits to that array change
    /// what this message holds.
    /// </summary>
    private byte[] _peer_id;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"peer_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] peer_id
    {
      // Returns the stored array, or null when none was set; no empty array is substituted.
      get {
        byte[] result = _peer_id;
        if (result == null)
        {
          result = null;
        }

        return result;
      }
      set
      {
        _peer_id = value;
        OnPropertyChanged("peer_id");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool peer_idSpecified
    {
      // True exactly when the array is non-null, so an empty but non-null array counts as
      // specified and is written as a zero-length field.
      get { return _peer_id != null; }
      set
      {
        if(value == (_peer_id == null))
          _peer_id = value ? this.peer_id : null;
      }
    }

    /// <summary>
    /// Lets the serializer skip tag 1 when the array is null.
    /// </summary>
    private bool ShouldSerializepeer_id()
    {
      return peer_idSpecified;
    }

    private void Resetpeer_id()
    {
      peer_idSpecified = false;
    }

    /// <summary>
    /// Null means the peer carries no node record; DefaultValue(null) keeps it out of the output.
    /// </summary>
    private CmnSys.Nodes.Node _node;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"node", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CmnSys.Nodes.Node node {
      get { return _node; }
      set
      {
        _node = value;
        OnPropertyChanged("node");
      }
    }

    /// <summary>
    /// Created with the instance and never reassigned, so the getter never returns null. Fill it
    /// with Add or Clear; list changes raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.EndpointOverview> _http_endpoints = new global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.EndpointOverview>();

    /// <summary>
    /// Repeated field on tag 3; an empty list writes nothing, and on reading the decoded endpoints
    /// are added to the existing list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"http_endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.EndpointOverview> http_endpoints
    {
      get { return _http_endpoints; }
    }

    /// <summary>
    /// Kept apart from the HTTP list on its own tag 4, so each endpoint's protocol survives the
    /// round trip.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.EndpointOverview> _udp_endpoints = new global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.EndpointOverview>();

    [global::ProtoBuf.ProtoMember(4, Name = @"udp_endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.EndpointOverview> udp_endpoints
    {
      get { return _udp_endpoints; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the event only when handlers are attached.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns the extension store for unknown fields, creating it only when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Aggregates every peer together with three route maps; each map is an independent optional
  /// field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NodesOverview")]
  public class NodesOverview : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Read-only repeated field; list order is the order written on tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.PeerOverview> _peers = new global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.PeerOverview>();

    [global::ProtoBuf.ProtoMember(1, Name = @"peers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Rpc.SvcNodes.PeerOverview> peers
    {
      get { return _peers; }
    }

    /// <summary>
    /// Null means no routed HTTP map; with DefaultValue(null) it is not written.
    /// </summary>
    private HttpRouteMap _http_routes;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"http_routes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HttpRouteMap http_routes
    {
      get { return _http_routes; }
      set
      {
        _http_routes = value;
        OnPropertyChanged("http_routes");
      }
    }

    /// <summary>
    /// Set independently of http_routes on tag 3, so either map may be present without the other.
    /// </summary>
    private HttpRouteMap _http_routes_direct;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"http_routes_direct", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HttpRouteMap http_routes_direct
    {
      get { return _http_routes_direct; }
      set
      {
        _http_routes_direct = value;
        OnPropertyChanged("http_routes_direct");
      }
    }

    /// <summary>
    /// The UDP map has only this variant on tag 4; null means absent.
    /// </summary>
    private UdpRouteMap _udp_routes_direct;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"udp_routes_direct", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UdpRouteMap udp_routes_direct
    {
      get { return _udp_routes_direct; }
      set
      {
        _udp_routes_direct = value;
        OnPropertyChanged("udp_routes_direct");
      }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Carries no fields, but still keeps an extension object so unknown fields in a request are
  /// preserved.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetNodesOverviewReq")]
  public class GetNodesOverviewReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetNodesOverviewRsp")]
  public class GetNodesOverviewRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the response carries no overview.
    /// </summary>
    private NodesOverview _self;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NodesOverview self
    {
      get { return _self; }
      set
      {
        _self = value;
        OnPropertyChanged("self");
      }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Asks to add a server node from two endpoint strings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddServerNodeReq")]
  public class AddServerNodeReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private Pb.Net.MetaEndpointStr _manual_secure_http_endpoint;

    /// <summary>
    /// The two endpoints are the only members in this file marked IsRequired = true, so they have
    /// no Specified flag or ShouldSerialize method.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"manual_secure_http_endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Pb.Net.MetaEndpointStr manual_secure_http_endpoint
    {
      get { return _manual_secure_http_endpoint; }
      set
      {
        _manual_secure_http_endpoint = value;
        OnPropertyChanged("manual_secure_http_endpoint");
      }
    }

    private Pb.Net.MetaEndpointStr _manual_unsecure_http_endpoint;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"manual_unsecure_http_endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Pb.Net.MetaEndpointStr manual_unsecure_http_endpoint
    {
      get { return _manual_unsecure_http_endpoint; }
      set
      {
        _manual_unsecure_http_endpoint = value;
        OnPropertyChanged("manual_unsecure_http_endpoint");
      }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddServerNodeRsp")]
  public class AddServerNodeRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Reads 0 when absent, so use errorSpecified to tell "no error code" from an explicit 0. With
    /// TwosComplement it is a plain varint, so negative codes take ten bytes on the wire.
    /// </summary>
    private int? _error;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set
      {
        _error = value;
        OnPropertyChanged("error");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      set
      {
        // True on an unset field stores 0; false clears it to null.
        if(value == (_error == null))
          _error = value ? this.error : (int?)null;
      }
    }

    private bool ShouldSerializeerror()
    {
      return errorSpecified;
    }

    private void Reseterror()
    {
      errorSpecified = false;
    }

    /// <summary>
    /// The node record returned with the result; null when the response has none.
    /// </summary>
    private CmnSys.Nodes.Node _node;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"node", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CmnSys.Nodes.Node node {
      get { return _node; }
      set
      {
        _node = value;
        OnPropertyChanged("node");
      }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Toggles node discovery, with an optional timeout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SetNodeDiscoveryReq")]
  public class SetNodeDiscoveryReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Three states: unset (null), false and true. The getter folds unset into false.
    /// </summary>
    private bool? _is_enabled;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"is_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_enabled
    {
      get { return _is_enabled ?? default(bool); }
      set
      {
        _is_enabled = value;
        OnPropertyChanged("is_enabled");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool is_enabledSpecified
    {
      get { return _is_enabled != null; }
      set
      {
        // Example: unset, then set true stores false, so the field is written as an explicit
        // false.
        if(value == (_is_enabled == null))
          _is_enabled = value ? this.is_enabled : (bool?)null;
      }
    }

    private bool ShouldSerializeis_enabled()
    {
      return is_enabledSpecified;
    }

    private void Resetis_enabled()
    {
      is_enabledSpecified = false;
    }

    /// <summary>
    /// Unsigned seconds written as a varint on tag 2; unset reads 0, which timeout_secSpecified
    /// distinguishes from an explicit 0.
    /// </summary>
    private ulong? _timeout_sec;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"timeout_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong timeout_sec
    {
      get { return _timeout_sec ?? default(ulong); }
      set
      {
        _timeout_sec = value;
        OnPropertyChanged("timeout_sec");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool timeout_secSpecified
    {
      get { return _timeout_sec != null; }
      set
      {
        // True on an unset field stores 0; false clears it to null.
        if(value == (_timeout_sec == null))
          _timeout_sec = value ? this.timeout_sec : (ulong?)null;
      }
    }

    private bool ShouldSerializetimeout_sec()
    {
      return timeout_secSpecified;
    }

    private void Resettimeout_sec()
    {
      timeout_secSpecified = false;
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Empty acknowledgement; only the extension store can carry data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SetNodeDiscoveryRsp")]
  public class SetNodeDiscoveryRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Creates the extension store on demand only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }


  #endregion

}
