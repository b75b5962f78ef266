// Wire contracts for the panel region of interest that saved views and their state changes carry, named by the existing contracts and
// interfaces but declared nowhere. No file reads or writes a field of them, so they declare none:
// every field they receive is kept in the extension object and written back unchanged.
namespace Pb.CmnSys
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PanelRoi")]
  public class PanelRoi : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public PanelRoi() {}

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
