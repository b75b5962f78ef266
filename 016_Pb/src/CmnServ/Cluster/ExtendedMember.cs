/*
 * Carries one extended cluster member as a protobuf-net message: a Gid and a name for the cluster;
 * cluster, session and srp byte tokens; a repeated list of secure endpoints; fixed-width peer type
 * and license class numbers; and SrpParams. Optional scalars, strings and byte arrays each pair
 * with a Specified flag plus ShouldSerialize/Reset methods that keep absent fields off the wire.
 * The nested messages and the endpoint list signal absence by null or emptiness. Setters raise
 * PropertyChanged, and fields other than 1 to 9 are kept through the extension object.
 */
namespace Pb.CmnServ.Cluster
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtendedMember")]
  public class ExtendedMember : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.Gid _cluster_gid;
    /// <summary>
    /// A null cluster_gid is not written, and a reader without field 1 leaves it null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cluster_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid cluster_gid
    {
      get { return _cluster_gid; }
      set { _cluster_gid = value; OnPropertyChanged("cluster_gid"); }
    }

    private byte[] _cluster_token;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cluster_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] cluster_token
    {
      get { return _cluster_token; }
      set { _cluster_token = value; OnPropertyChanged("cluster_token"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cluster_tokenSpecified
    {
      // Any non-null array, including a zero-length one, counts as present.
      get { return cluster_token != null; }
      set
      {
        bool valueIsNull = value == (cluster_token == null);
        // Clearing the flag while a token is set nulls it through the property, so PropertyChanged
        // fires for cluster_token.
        if(valueIsNull) cluster_token = value ? this.cluster_token : default;
      }
    }

    private bool ShouldSerializecluster_token() { return cluster_tokenSpecified; }
    private void Resetcluster_token() { cluster_tokenSpecified = false; }

    private byte[] _session_token;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] session_token
    {
      get { return _session_token; }
      set { _session_token = value; OnPropertyChanged("session_token"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_tokenSpecified
    {
      get { return session_token != null; }
      set
      {
        bool valueIsNull = value == (session_token == null);
        if(valueIsNull) session_token = value ? this.session_token : default;
      }
    }

    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

    /// <summary>
    /// Readonly and without a setter: callers and the deserializer add to this same list, and list
    /// edits raise no PropertyChanged. Field 4 repeats once per endpoint, and an empty list sends
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.Net.EndpointStr> _secure_endpoints = new global::System.Collections.Generic.List<Pb.Net.EndpointStr>();
    [global::ProtoBuf.ProtoMember(4, Name=@"secure_endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.Net.EndpointStr> secure_endpoints
    {
      get { return _secure_endpoints; }
    }

    private uint? _peer_type;
    /// <summary>
    /// FixedSize on a uint makes field 5 a fixed32, always 4 bytes; the same holds for
    /// license_class below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"peer_type", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint peer_type
    {
      // Unset reads as 0, so peer_typeSpecified is the only way to tell "not sent" from type 0.
      get { return _peer_type ?? default; }
      set { _peer_type = value; OnPropertyChanged("peer_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool peer_typeSpecified
    {
      get { return _peer_type != null; }
      // Setting true on an unset value stores 0 directly in the field. For example,
      // peer_typeSpecified = true followed by serializing writes field 5 with the value 0 in 4
      // bytes, and no event is raised.
      set { if(value == (_peer_type == null)) _peer_type = value ? this.peer_type : (uint?)null; }
    }

    private bool ShouldSerializepeer_type() { return peer_typeSpecified; }
    private void Resetpeer_type() { peer_typeSpecified = false; }

    private string _cluster_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cluster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cluster_name
    {
      // Returns "" for an unset name, so the flag tests _cluster_name itself.
      get { return _cluster_name ?? ""; }
      set { _cluster_name = value; OnPropertyChanged("cluster_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cluster_nameSpecified
    {
      get { return _cluster_name != null; }
      set
      {
        bool valueIsNull = value == (_cluster_name == null);
        // Turning the flag on stores "" and sends an empty string; turning it off nulls the field.
        // Both bypass the property setter and its event.
        if(valueIsNull) _cluster_name = value ? this.cluster_name : default(string);
      }
    }

    private bool ShouldSerializecluster_name() { return cluster_nameSpecified; }
    private void Resetcluster_name() { cluster_nameSpecified = false; }

    private uint? _license_class;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"license_class", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint license_class
    {
      get { return _license_class ?? default; }
      set { _license_class = value; OnPropertyChanged("license_class"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool license_classSpecified
    {
      get { return _license_class != null; }
      set { if(value == (_license_class == null)) _license_class = value ? this.license_class : (uint?)null; }
    }

    private bool ShouldSerializelicense_class() { return license_classSpecified; }
    private void Resetlicense_class() { license_classSpecified = false; }

    private Pb.Net.SrpParams _srp_params;
    /// <summary>
    /// srp_params is field 8 here but field 2 in EphemeralCredential; field numbers are scoped per
    /// message, so the two are independent on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"srp_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.SrpParams srp_params
    {
      get { return _srp_params; }
      set { _srp_params = value; OnPropertyChanged("srp_params"); }
    }

    private byte[] _srp_token;
    /// <summary>
    /// Same presence rules as the other tokens: null means absent, and clearing srp_tokenSpecified
    /// nulls it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"srp_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] srp_token
    {
      get { return _srp_token; }
      set { _srp_token = value; OnPropertyChanged("srp_token"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool srp_tokenSpecified
    {
      get { return srp_token != null; }
      set
      {
        bool valueIsNull = value == (srp_token == null);
        if(valueIsNull) srp_token = value ? this.srp_token : default;
      }
    }

    private bool ShouldSerializesrp_token() { return srp_tokenSpecified; }
    private void Resetsrp_token() { srp_tokenSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Called only from property setters, never from the numeric or string Specified setters, which
    /// write backing fields directly.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Holds unknown fields protobuf-net reads, so they are kept when the member is written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
