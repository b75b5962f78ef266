/*
 * Defines the protobuf-net messages of a gossip exchange. MembershipHeader bundles an optional
 * byte-array security token with a Pb.CmnSys.VersionGv membership version. GreetingReq,
 * GreetingRsp, ClosureReq and ClosureRsp each embed one as field 1. GreetingReq, GreetingRsp and
 * ClosureReq carry NodeDigest lists, and GreetingRsp, ClosureReq and ClosureRsp carry Node lists;
 * each list sits in a read-only field that is filled by adding items. Scalar setters raise
 * PropertyChanged with the property name, while changes to list contents raise nothing.
 */
namespace Pb.Rpc.SvcGossip
{
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"MembershipHeader")]
  public class MembershipHeader : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the token is absent. The Specified and ShouldSerialize members below test only
    /// for null, so an empty array still counts as present.
    /// </summary>
    private byte[] _securityToken;

    private global::Pb.CmnSys.VersionGv _membershipVersion;
    private global::ProtoBuf.IExtension extensionObject;
    public MembershipHeader() {}

    /// <summary>
    /// Tag 1, optional. The array is stored by reference, so editing its bytes after assignment
    /// changes what is later serialized without raising PropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"securityToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] securityToken
    {
      get { return _securityToken; }
      set { _securityToken = value; OnPropertyChanged("securityToken"); }
    }

    /// <summary>
    /// Reports whether securityToken holds a value. XmlIgnore and Browsable(false) keep this helper
    /// out of XML output and property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool securityTokenSpecified
    {
      get { return _securityToken != null; }
      // Acts only when the requested state differs from the current one. False on a set token
      // clears it to null. True on a null token assigns securityToken, which is itself null, so
      // the field stays absent. No PropertyChanged is raised.
      set { if (value == (_securityToken == null)) _securityToken = value ? securityToken : (byte[])null; }
    }
    /// <summary>
    /// ShouldSerializeX and ResetX are found by name through reflection, so renaming the property
    /// requires renaming these too. Here the token is written only when it is non-null.
    /// </summary>
    private bool ShouldSerializesecurityToken() { return securityTokenSpecified; }
    private void ResetsecurityToken() { securityTokenSpecified = false; }
    
    /// <summary>
    /// Tag 2, optional. No Specified member exists for it, so presence is judged only by the null
    /// check implied by DefaultValue(null).
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"membershipVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.VersionGv membershipVersion
    {
      get { return _membershipVersion; }
      set { _membershipVersion = value; OnPropertyChanged("membershipVersion"); }
    }
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Both setters call this after storing the value, so handlers already see the new value; the
    /// Specified setter bypasses it.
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
  /// Carries a membership header and a digest list. When the header is null, field 1 is left out of
  /// the encoded message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GreetingReq")]
  public class GreetingReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public GreetingReq() {}
    
    private MembershipHeader _membershipHeader;
    /// <summary>
    /// Read-only list created per instance: fill it with Add. Deserialization appends decoded
    /// digests to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest> _digests = new global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"membershipHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MembershipHeader membershipHeader
    {
      get { return _membershipHeader; }
      set { _membershipHeader = value; OnPropertyChanged("membershipHeader"); }
    }
    
    [global::ProtoBuf.ProtoMember(2, Name=@"digests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest> digests
    {
      get { return _digests; }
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
      // With createIfMissing false and no unknown fields stored, the helper returns the null store
      // rather than creating one.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Extends the greeting fields with a third list, nodes, at tag 3. The digests and nodes lists
  /// are independent, and nothing here ties their counts or order together.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GreetingRsp")]
  public class GreetingRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public GreetingRsp() {}
    
    private MembershipHeader _membershipHeader;
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest> _digests = new global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest>();
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node> _nodes = new global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"membershipHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MembershipHeader membershipHeader
    {
      get { return _membershipHeader; }
      // Replacing the header raises PropertyChanged("membershipHeader"). Edits inside the existing
      // header raise only that header's own event.
      set { _membershipHeader = value; OnPropertyChanged("membershipHeader"); }
    }
    
    [global::ProtoBuf.ProtoMember(2, Name=@"digests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest> digests
    {
      get { return _digests; }
    }
  
    /// <summary>
    /// Tag 3 here, while ClosureRsp places nodes at tag 2. Tags are numbered per message, so each
    /// class keeps its own.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"nodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node> nodes
    {
      get { return _nodes; }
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
  
  /// <summary>
  /// Has the same three fields at the same tags as GreetingRsp, but it is a separate contract, so
  /// either can change without touching the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ClosureReq")]
  public class ClosureReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public ClosureReq() {}
    
    private MembershipHeader _membershipHeader;
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest> _digests = new global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest>();
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node> _nodes = new global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"membershipHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MembershipHeader membershipHeader
    {
      get { return _membershipHeader; }
      set { _membershipHeader = value; OnPropertyChanged("membershipHeader"); }
    }
    
    [global::ProtoBuf.ProtoMember(2, Name=@"digests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.NodeDigest> digests
    {
      get { return _digests; }
    }
  
    [global::ProtoBuf.ProtoMember(3, Name=@"nodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node> nodes
    {
      get { return _nodes; }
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
  
  /// <summary>
  /// Has no digest list, so nodes sits at tag 2 rather than the tag 3 it has in GreetingRsp and
  /// ClosureReq.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ClosureRsp")]
  public class ClosureRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public ClosureRsp() {}
    
    private MembershipHeader _membershipHeader;
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node> _nodes = new global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"membershipHeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MembershipHeader membershipHeader
    {
      get { return _membershipHeader; }
      // Assigning null raises the event too, and then field 1 is omitted on the wire.
      set { _membershipHeader = value; OnPropertyChanged("membershipHeader"); }
    }
    
    [global::ProtoBuf.ProtoMember(2, Name=@"nodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.Gossip.Node> nodes
    {
      get { return _nodes; }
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
