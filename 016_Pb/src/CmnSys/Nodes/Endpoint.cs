/*
 * Defines two protobuf-net message types: a network endpoint, and a node server record that holds
 * a list of endpoints along with cluster, version, licence and connection details. Each optional
 * scalar field uses the same presence pattern. A nullable backing field sits behind a property
 * whose getter substitutes a default when the field is null. A paired Specified property, with
 * ShouldSerialize and Reset methods, lets protobuf-net and the component model decide whether the
 * field goes on the wire. Nested message fields instead treat null as absent. Each public setter
 * raises PropertyChanged, and unknown wire fields are kept in a per-instance extension object so
 * they survive a round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Nodes
{

  /// <summary>
  /// Endpoint carries five optional fields, numbered 1 to 5 on the wire, so an instance with
  /// nothing set serializes to an empty message.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"Endpoint")]
  public class Endpoint : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null here means never set or cleared; an empty string that was assigned still counts as
    /// present and is written.
    /// </summary>
    private string _hostname;
    [ProtoMember(1, IsRequired = false, Name = @"hostname", DataFormat = DataFormat.Default)]
    public string hostname
    {
      // Readers never see null, because an unset hostname reads as an empty string, so callers
      // must use hostnameSpecified, not the value, to tell absent from empty.
      get { return _hostname ?? ""; }
      // Assigning null through this setter clears presence, since the Specified getter only tests
      // the backing field.
      set { _hostname = value; OnPropertyChanged("hostname"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool hostnameSpecified
    {
      get { return _hostname != null; }
      // Acts only when the requested state differs from the current one. True on an unset field
      // stores the getter's default, here an empty string, making it present; false on a set field
      // drops it to null. Repeating the current state is a no-op, and neither branch raises
      // PropertyChanged.
      set { if (value == (_hostname == null)) _hostname = value ? hostname : (string)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by name, so they may stay private but
    /// must keep the exact property name after the prefix.
    /// </summary>
    private bool ShouldSerializehostname() => hostnameSpecified;
    private void Resethostname() => hostnameSpecified = false;

    private string _ip;
    [ProtoMember(2, IsRequired = false, Name = @"ip", DataFormat = DataFormat.Default)]
    public string ip
    {
      get { return _ip ?? ""; }
      set { _ip = value; OnPropertyChanged("ip"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool ipSpecified
    {
      get { return _ip != null; }
      set { if (value == (_ip == null)) _ip = value ? ip : (string)null; }
    }
    private bool ShouldSerializeip() => ipSpecified;
    private void Resetip() => ipSpecified = false;

    /// <summary>
    /// Held as uint? so that an explicit port of 0 can be told apart from no port; TwosComplement
    /// writes it as a plain varint.
    /// </summary>
    private uint? _port;
    [ProtoMember(3, IsRequired = false, Name = @"port", DataFormat = DataFormat.TwosComplement)]
    public uint port
    {
      // Example: a fresh instance reads port as 0 with portSpecified false; after port = 0 it
      // still reads 0, but portSpecified becomes true and the field is written.
      get { return _port ?? 0; }
      set { _port = value; OnPropertyChanged("port"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool portSpecified
    {
      get { return _port != null; }
      set { if (value == (_port == null)) _port = value ? port : (uint?)null; }
    }
    private bool ShouldSerializeport() => portSpecified;
    private void Resetport() => portSpecified = false;

    /// <summary>
    /// Bytes field with no empty default: the getter returns null when unset, so callers must
    /// null-check attributes before use.
    /// </summary>
    private byte[] _attributes;
    [ProtoMember(4, IsRequired = false, Name = @"attributes", DataFormat = DataFormat.Default)]
    public byte[] attributes
    {
      get { return _attributes ?? null; }
      set { _attributes = value; OnPropertyChanged("attributes"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool attributesSpecified
    {
      get { return _attributes != null; }
      set { if (value == (_attributes == null)) _attributes = value ? attributes : (byte[])null; }
    }
    private bool ShouldSerializeattributes() => attributesSpecified;
    private void Resetattributes() => attributesSpecified = false;

    private string _fqdn;
    [ProtoMember(5, IsRequired = false, Name = @"fqdn", DataFormat = DataFormat.Default)]
    public string fqdn
    {
      get { return _fqdn ?? ""; }
      set { _fqdn = value; OnPropertyChanged("fqdn"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool fqdnSpecified
    {
      get { return _fqdn != null; }
      set { if (value == (_fqdn == null)) _fqdn = value ? fqdn : (string)null; }
    }
    private bool ShouldSerializefqdn() => fqdnSpecified;
    private void Resetfqdn() => fqdnSpecified = false;

    /// <summary>
    /// Holds fields read from the wire that this class does not declare; created lazily through
    /// GetExtensionObject.
    /// </summary>
    private IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local first means a handler removed on another thread between
      // the check and the call cannot cause a NullReferenceException.
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Explicit interface member, reachable only through an IExtensible reference; it returns the
    /// stored extension object, creating one first only when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// NodeServer mixes presence-tracked scalars in fields 1, 2, 4, 5, 10, 11 and 12 with nested
  /// messages in fields 3, 6, 8 and 9, which have no Specified flag, and a repeated endpoint list
  /// in field 7.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"NodeServer")]
  public class NodeServer : IExtensible, INotifyPropertyChanged
  {
    private byte[] _cluster_id;
    [ProtoMember(1, IsRequired = false, Name = @"cluster_id", DataFormat = DataFormat.Default)]
    public byte[] cluster_id
    {
      get { return _cluster_id ?? null; }
      set { _cluster_id = value; OnPropertyChanged("cluster_id"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool cluster_idSpecified
    {
      get { return _cluster_id != null; }
      set { if (value == (_cluster_id == null)) _cluster_id = value ? cluster_id : (byte[])null; }
    }
    private bool ShouldSerializecluster_id() => cluster_idSpecified;
    private void Resetcluster_id() => cluster_idSpecified = false;

    private string _cluster_name;
    [ProtoMember(2, IsRequired = false, Name = @"cluster_name", DataFormat = DataFormat.Default)]
    public string cluster_name
    {
      get { return _cluster_name ?? ""; }
      set { _cluster_name = value; OnPropertyChanged("cluster_name"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool cluster_nameSpecified
    {
      get { return _cluster_name != null; }
      set { if (value == (_cluster_name == null)) _cluster_name = value ? cluster_name : (string)null; }
    }
    private bool ShouldSerializecluster_name() => cluster_nameSpecified;
    private void Resetcluster_name() => cluster_nameSpecified = false;

    /// <summary>
    /// Nested message: null means absent, and DefaultValue(null) marks null as the value
    /// serializers and designers treat as the default.
    /// </summary>
    private Pb.Eagle.Version _server_version;
    [DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name = @"server_version", DataFormat = DataFormat.Default)]
    public Pb.Eagle.Version server_version
    {
      get => _server_version;
      set { _server_version = value; OnPropertyChanged("server_version"); }
    }

    private string _machine_name;
    [ProtoMember(4, IsRequired = false, Name = @"machine_name", DataFormat = DataFormat.Default)]
    public string machine_name
    {
      get { return _machine_name ?? ""; }
      set { _machine_name = value; OnPropertyChanged("machine_name"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool machine_nameSpecified
    {
      get { return _machine_name != null; }
      set { if (value == (_machine_name == null)) _machine_name = value ? machine_name : (string)null; }
    }
    private bool ShouldSerializemachine_name() => machine_nameSpecified;
    private void Resetmachine_name() => machine_nameSpecified = false;

    private string _name;
    [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? name : (string)null; }
    }
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;

    private ServerCompat _compat;
    [DefaultValue(null)]
    [ProtoMember(6, IsRequired = false, Name = @"compat", DataFormat = DataFormat.Default)]
    public ServerCompat compat
    {
      get => _compat;
      set { _compat = value; OnPropertyChanged("compat"); }
    }

    /// <summary>
    /// Readonly and created up front, so the list is never null and cannot be replaced;
    /// protobuf-net fills it by adding each decoded endpoint in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Endpoint> _udp_endpoints = new global::System.Collections.Generic.List<Endpoint>();
    /// <summary>
    /// With no Specified pair, an empty list writes nothing, and adding or removing endpoints
    /// raises no PropertyChanged, since only property setters call OnPropertyChanged.
    /// </summary>
    [ProtoMember(7, Name = @"udp_endpoints", DataFormat = DataFormat.Default)]
    public global::System.Collections.Generic.List<Endpoint> udp_endpoints => _udp_endpoints;

    private VersionGv _cluster_joined_version;
    [DefaultValue(null)]
    [ProtoMember(8, IsRequired = false, Name = @"cluster_joined_version", DataFormat = DataFormat.Default)]
    public VersionGv cluster_joined_version
    {
      get => _cluster_joined_version;
      set { _cluster_joined_version = value; OnPropertyChanged("cluster_joined_version"); }
    }

    private Pb.CmnSys.SystemInfos.LicenseInfo _license_info;
    [DefaultValue(null)]
    [ProtoMember(9, IsRequired = false, Name = @"license_info", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.SystemInfos.LicenseInfo license_info
    {
      get => _license_info;
      set { _license_info = value; OnPropertyChanged("license_info"); }
    }

    /// <summary>
    /// Same uint? pattern as Endpoint.port: 0 is the value read whether or not the field was sent.
    /// </summary>
    private uint? _login_preference;
    [ProtoMember(10, IsRequired = false, Name = @"login_preference", DataFormat = DataFormat.TwosComplement)]
    public uint login_preference
    {
      get { return _login_preference ?? 0; }
      set { _login_preference = value; OnPropertyChanged("login_preference"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool login_preferenceSpecified
    {
      get { return _login_preference != null; }
      set { if (value == (_login_preference == null)) _login_preference = value ? login_preference : (uint?)null; }
    }
    private bool ShouldSerializelogin_preference() => login_preferenceSpecified;
    private void Resetlogin_preference() => login_preferenceSpecified = false;

    private byte[] _parent_cluster_id;
    [ProtoMember(11, IsRequired = false, Name = @"parent_cluster_id", DataFormat = DataFormat.Default)]
    public byte[] parent_cluster_id
    {
      get { return _parent_cluster_id ?? null; }
      set { _parent_cluster_id = value; OnPropertyChanged("parent_cluster_id"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool parent_cluster_idSpecified
    {
      get { return _parent_cluster_id != null; }
      set { if (value == (_parent_cluster_id == null)) _parent_cluster_id = value ? parent_cluster_id : (byte[])null; }
    }
    private bool ShouldSerializeparent_cluster_id() => parent_cluster_idSpecified;
    private void Resetparent_cluster_id() => parent_cluster_idSpecified = false;

    /// <summary>
    /// bool? keeps three states: unset reads as false, and is_cloud_connectedSpecified
    /// distinguishes that from an explicit false.
    /// </summary>
    private bool? _is_cloud_connected;
    [ProtoMember(12, IsRequired = false, Name = @"is_cloud_connected", DataFormat = DataFormat.Default)]
    public bool is_cloud_connected
    {
      get { return _is_cloud_connected ?? false; }
      set { _is_cloud_connected = value; OnPropertyChanged("is_cloud_connected"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool is_cloud_connectedSpecified
    {
      get { return _is_cloud_connected != null; }
      set { if (value == (_is_cloud_connected == null)) _is_cloud_connected = value ? is_cloud_connected : (bool?)null; }
    }
    private bool ShouldSerializeis_cloud_connected() => is_cloud_connectedSpecified;
    private void Resetis_cloud_connected() => is_cloud_connectedSpecified = false;

    private IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
