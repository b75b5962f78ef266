/*
 * An empty protobuf-net message contract: with no declared fields, every field it reads is kept in
 * the extension object and written back unchanged. No member in this class raises PropertyChanged.
 */
namespace Pb.CmnSys.SystemInfos
{
[global::ProtoBuf.ProtoContract(Name = @"EntityInfoSerialPort")]
[global::System.Serializable]
public class EntityInfoSerialPort : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
    public EntityInfoSerialPort() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (this.PropertyChanged != null)
        {
            this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
