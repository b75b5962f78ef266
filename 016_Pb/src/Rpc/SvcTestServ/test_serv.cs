/*
 * Defines protobuf-net message contracts for a test service. They cover a coordinator-assisted
 * discovery request carrying DiscoveredServer entries, a status-set request carrying
 * StatusSetEntry items, a VsStat statistics query and a ping check. Only
 * CoordinatorAssistedDiscoveryReq, StatusSetEntriesReq and GetVsStatsRsp declare fields; the other
 * five classes hold nothing but an extension store. List fields are read-only and filled by adding
 * items. The single stats reference is replaceable through a setter that raises PropertyChanged.
 */
namespace Pb.Rpc.SvcTestServ
{
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CoordinatorAssistedDiscoveryReq")]
  public class CoordinatorAssistedDiscoveryReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// One list per instance, never reassigned. Merging encoded data into an existing instance
    /// appends to the servers already present unless the list is cleared first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.TestServ.DiscoveredServer> _servers = new global::System.Collections.Generic.List<global::Pb.CmnServ.TestServ.DiscoveredServer>();
    private global::ProtoBuf.IExtension extensionObject;
    public CoordinatorAssistedDiscoveryReq() {}
    
    /// <summary>
    /// Tag 1 with the default format: each server is written as its own length-delimited
    /// sub-message under this tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"servers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.TestServ.DiscoveredServer> servers
    {
      get { return _servers; }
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
  /// Declares no fields; a reply of this type carries only what a peer adds as unknown fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CoordinatorAssistedDiscoveryRsp")]
  public class CoordinatorAssistedDiscoveryRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public CoordinatorAssistedDiscoveryRsp() {}
    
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StatusSetEntriesReq")]
  public class StatusSetEntriesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Entries are added, not assigned, and the order of Add calls is the order in which they are
    /// written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnServ.TestServ.StatusSetEntry> _entries = new global::System.Collections.Generic.List<global::Pb.CmnServ.TestServ.StatusSetEntry>();
    private global::ProtoBuf.IExtension extensionObject;
    public StatusSetEntriesReq() {}
    
    [global::ProtoBuf.ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnServ.TestServ.StatusSetEntry> entries
    {
      get { return _entries; }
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
      // The store is created only when createIfMissing is true; otherwise a message without
      // unknown fields returns null here.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StatusSetEntriesRsp")]
  public class StatusSetEntriesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public StatusSetEntriesRsp() {}
    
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
  /// Declares no fields, so the query has no parameters to fill before sending.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetVsStatsReq")]
  public class GetVsStatsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public GetVsStatsReq() {}
    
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetVsStatsRsp")]
  public class GetVsStatsRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public GetVsStatsRsp() {}
    
    /// <summary>
    /// Null until set. With IsRequired false and DefaultValue(null), a null stats is left out of
    /// the output, and a reader then sees null rather than an empty VsStat.
    /// </summary>
    private global::Pb.CmnServ.TestServ.VsStat _stats;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnServ.TestServ.VsStat stats
    {
      get { return _stats; }
      // Raises PropertyChanged("stats") on every assignment, including reassigning the same
      // reference or null.
      set { _stats = value; OnPropertyChanged("stats"); }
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
  /// Neither PingCheckReq nor PingCheckRsp declares a field, so each encodes to zero bytes when its
  /// extension store is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PingCheckReq")]
  public class PingCheckReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public PingCheckReq() {}
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual so a subclass can change how notifications are raised; with no handler attached the
    /// call does nothing.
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PingCheckRsp")]
  public class PingCheckRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public PingCheckRsp() {}
    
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
