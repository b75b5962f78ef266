/*
 * Asks for entries of one Domain, selected by any mix of explicit Keys under tag 2 and Ranges
 * under tag 3. Both lists have no setter and start empty, so a request with neither filled still
 * serializes, carrying only the domain if one is set.
 */
namespace Pb.CmnServ.Consistency
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEntriesReq")]
  public class GetEntriesReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Filled with Add rather than by assignment; protobuf-net also appends here during a read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Key> _keys = new global::System.Collections.Generic.List<Key>();
    private readonly global::System.Collections.Generic.List<Range> _ranges = new global::System.Collections.Generic.List<Range>();
    private Domain _domain = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Domain domain
    {
      get { return _domain; }
      set { _domain = value;
      OnPropertyChanged("domain");
    }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Key> keys
    {
      get { return _keys; }
    }
  
    [global::ProtoBuf.ProtoMember(3, Name=@"ranges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Range> ranges
    {
      get { return _ranges; }
    }
  
    private ProtoBuf.IExtension extensionObject;

#region INotifyPropertyChanged implementation

public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

protected virtual void OnPropertyChanged(string propertyName)
{
    var handler = PropertyChanged;
    if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
}
#endregion
    
    /// <summary>
    /// Lets protobuf-net keep fields with unknown tags in extensionObject, creating that store only
    /// when createIfMissing is true, so they are written back out when the message is serialized
    /// again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
