/*
 * Carries one Domain and a list of Keys, tags 1 and 2. The keys list is created with the object
 * and has no setter, so callers fill it with Add, and it writes nothing when empty.
 */
namespace Pb.CmnServ.Consistency
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemEntriesReq")]
  public class RemEntriesReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Duplicate keys are kept as separate elements; nothing here removes them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Key> _keys = new global::System.Collections.Generic.List<Key>();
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
    /// Hands off to the protobuf-net Extensible helper, which allocates extensionObject on first
    /// demand and otherwise may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
