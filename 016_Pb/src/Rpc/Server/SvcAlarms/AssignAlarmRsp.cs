/*
 * Message with no ProtoMember of its own, so without extension data it has an empty body. Fields a
 * sender adds beyond the contract are kept in extensionObject and can be written back. Nothing in
 * the class raises PropertyChanged.
 */
namespace Pb.Rpc.Server.SvcAlarms
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Xml.Serialization;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AssignAlarmRsp")]
  public class AssignAlarmRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = this.PropertyChanged;
        if (handler != null)
        {
            handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
