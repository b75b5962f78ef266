/*
 * Holds the top of a nested structure: a list of DomainState, each pairing a Domain with its
 * Ranges. It has no scalar fields, so its only serialized content is tag 1.
 */
namespace Pb.CmnServ.Consistency
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"State")]
  public class State : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Never null; a State with no domains serializes to an empty message, and list order is kept
    /// on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DomainState> _domains = new global::System.Collections.Generic.List<DomainState>();
    [global::ProtoBuf.ProtoMember(1, Name=@"domains", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DomainState> domains
    {
      get { return _domains; }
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
