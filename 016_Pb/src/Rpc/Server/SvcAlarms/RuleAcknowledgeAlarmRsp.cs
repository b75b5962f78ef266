/*
 * Carries no ProtoMember of its own, so its body holds only what extensionObject retained from an
 * incoming message. OnPropertyChanged is never called inside the class; it and the event exist for
 * INotifyPropertyChanged and for subclasses.
 */
namespace Pb.Rpc.Server.SvcAlarms
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Xml.Serialization;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RuleAcknowledgeAlarmRsp")]
  public class RuleAcknowledgeAlarmRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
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
