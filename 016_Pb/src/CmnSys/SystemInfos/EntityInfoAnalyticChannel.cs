/*
 * Defines a protobuf-net message contract with no fields of its own. Any field it reads from the
 * wire is kept in the extension object and written back out. It also carries the same
 * PropertyChanged plumbing as the other contracts.
 */
namespace Pb.CmnSys.SystemInfos
{
[global::ProtoBuf.ProtoContract(Name = @"EntityInfoAnalyticChannel")]
[global::System.Serializable]
public class EntityInfoAnalyticChannel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
    public EntityInfoAnalyticChannel() {}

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
