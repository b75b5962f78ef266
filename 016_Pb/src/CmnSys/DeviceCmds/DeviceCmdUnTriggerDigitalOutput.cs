/*
 * Carries an untrigger request for a digital output and has no fields, so the message type is the
 * entire command.
 */
namespace Pb.CmnSys.DeviceCmds
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdUnTriggerDigitalOutput")]
  public class DeviceCmdUnTriggerDigitalOutput : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Stays null until protobuf-net needs to store unknown fields, which are then kept and can be
    /// written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
