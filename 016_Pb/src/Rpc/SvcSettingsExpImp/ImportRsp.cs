// Wire contracts for the ISettingsExpImp Import reply, named by the existing contracts and
// interfaces but declared nowhere. No file reads or writes a field of them, so they declare none:
// every field they receive is kept in the extension object and written back unchanged.
namespace Pb.Rpc.SvcSettingsExpImp
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImportRsp")]
  public class ImportRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public ImportRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
