/*
 * A protobuf-net message contract with one optional nested message at tag 1. Assigning that
 * message raises PropertyChanged, and a null value counts as absent and is not written.
 */
namespace Pb.CmnSys.SystemInfos
{
[global::ProtoBuf.ProtoContract(Name = @"EntityInfoPresenceDetector")]
[global::System.Serializable]
public class EntityInfoPresenceDetector : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
    public EntityInfoPresenceDetector() {}

    private DeviceSetupInfo _setup_info;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"setup_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DeviceSetupInfo setup_info
    {
        get { return _setup_info; }
        // The setter raises PropertyChanged on every assignment, even when the same reference or
        // null is assigned. Only replacing the whole object is reported here, because edits inside
        // the nested object are not observed by this class.
        set { _setup_info = value;
    OnPropertyChanged("setup_info");}
    }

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
