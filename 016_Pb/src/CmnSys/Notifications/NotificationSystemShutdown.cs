/*
 * Declares a protobuf-net message with no fields, so its type alone carries the meaning. Unknown
 * tags read from the wire are kept in the lazily created extension object.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationSystemShutdown")]
  public class NotificationSystemShutdown : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Nothing in this class calls it, since the class has no settable members.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
