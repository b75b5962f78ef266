/*
 * Returns one Domain and a failures list of Keys, tags 1 and 2, in the same layout as
 * SetEntriesRsp. An empty failures list writes no field 2 at all, so a reader sees an empty list,
 * not null.
 */
namespace Pb.CmnServ.Consistency
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemEntriesRsp")]
  public class RemEntriesRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Owned by the message for its whole life; the list can't be replaced, only cleared or added
    /// to.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Key> _failures = new global::System.Collections.Generic.List<Key>();
    /// <summary>
    /// Null by default and left out of the output while null, matching the DefaultValue(null) hint.
    /// </summary>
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

    [global::ProtoBuf.ProtoMember(2, Name=@"failures", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Key> failures
    {
      get { return _failures; }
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
