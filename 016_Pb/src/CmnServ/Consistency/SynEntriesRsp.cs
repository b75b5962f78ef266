/*
 * Returns one Domain plus three separate Range lists, ambiguous, diffminus and diffplus, under
 * tags 2, 3 and 4. The lists share no storage, so one Range object added to more than one list is
 * written once per list. Only assigning domain raises PropertyChanged.
 */
namespace Pb.CmnServ.Consistency
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynEntriesRsp")]
  public class SynEntriesRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// All three lists are created with the object and have no setters; reusing an instance for a
    /// second read appends to each of them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Range> _ambiguous = new global::System.Collections.Generic.List<Range>();
    private readonly global::System.Collections.Generic.List<Range> _diffminus = new global::System.Collections.Generic.List<Range>();
    private readonly global::System.Collections.Generic.List<Range> _diffplus = new global::System.Collections.Generic.List<Range>();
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

    /// <summary>
    /// An empty list writes nothing, so a reader can't tell an empty ambiguous list from one the
    /// sender never filled.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"ambiguous", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Range> ambiguous
    {
      get { return _ambiguous; }
    }
  
    [global::ProtoBuf.ProtoMember(3, Name=@"diffminus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Range> diffminus
    {
      get { return _diffminus; }
    }
  
    [global::ProtoBuf.ProtoMember(4, Name=@"diffplus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Range> diffplus
    {
      get { return _diffplus; }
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
    /// Unknown tags from a peer are kept here and written back out along with the known lists.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
