/*
 * Pairs a consistency Domain with a repeated list of newer Entry messages in a protobuf-net
 * response. Only setting domain raises PropertyChanged; edits to the list do not.
 */
namespace Pb.CmnServ.Consistency
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewEntriesRsp")]
  public class NewEntriesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnServ.Consistency.Domain _domain;
    /// <summary>
    /// A null domain is left out of the message, and a reader sees null when field 1 is missing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnServ.Consistency.Domain domain
    {
      get { return _domain; }
      set { _domain = value; OnPropertyChanged("domain"); }
    }

    /// <summary>
    /// The list is created once and filled by appending, so entries arrive in the order written; an
    /// empty list sends no field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Entry> _newer = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Entry>();
    [global::ProtoBuf.ProtoMember(2, Name=@"newer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Entry> newer
    {
      get { return _newer; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
