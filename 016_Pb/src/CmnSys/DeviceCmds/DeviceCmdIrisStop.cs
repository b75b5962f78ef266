/*
 * Carries an iris stop command that has no fields of its own, so the message type itself is the
 * whole instruction, and an empty instance serializes to nothing beyond any unknown fields held in
 * the extension object.
 */
namespace Pb.CmnSys.DeviceCmds
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdIrisStop")]
  public class DeviceCmdIrisStop : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
