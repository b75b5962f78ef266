/*
 * Carries a list of Entry messages for one Domain under tags 1 and 2. Each Entry is written as a
 * nested length-delimited message, so its own lists and optional parts go along with it.
 */
namespace Pb.CmnServ.Consistency
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetEntriesReq")]
  public class SetEntriesReq : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private readonly global::System.Collections.Generic.List<Entry> _entries = new global::System.Collections.Generic.List<Entry>();
    private Domain _domain = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Domain domain
    {
      get { return _domain; }
      // Raises PropertyChanged even when the new domain is the same reference as the old one,
      // since no comparison is made.
      set { _domain = value;
      OnPropertyChanged("domain");
    }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Entry> entries
    {
      get { return _entries; }
    }
  
    private ProtoBuf.IExtension extensionObject;

#region INotifyPropertyChanged implementation

public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// Reads the delegate once, so subscribers added or removed during the call don't change which
/// handlers are invoked.
/// </summary>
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
