/*
 * Sends a list of Ranges for one Domain under tags 1 and 2, and SynEntriesRsp uses the same Range
 * type in its three lists. Each Range's optional scalars travel only while their Specified flags
 * are set, so a peer can tell an unset bound flag from an explicit false.
 */
namespace Pb.CmnServ.Consistency
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynEntriesReq")]
  public class SynEntriesReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Each Range is a nested message; a Range with nothing set still appears as an empty element
    /// and keeps its place in the list.
    /// </summary>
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

    [global::ProtoBuf.ProtoMember(2, Name=@"ranges", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
