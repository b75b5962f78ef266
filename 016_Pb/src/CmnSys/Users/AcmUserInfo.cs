/*
 * Holds one protocol buffer message that pairs an optional Privileges message with a list of
 * partition strings. protobuf-net reads and writes the message by the field numbers on its
 * members. Fields it does not recognize go into the extension store, so they survive a read
 * followed by a write.
 */
namespace Pb.CmnSys.Users
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcmUserInfo")]
  public class AcmUserInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Privileges _acm_privileges;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acm_privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Privileges acm_privileges
    {
      get { return _acm_privileges; }
      // Raises PropertyChanged on each assignment, even when the same reference is assigned again.
      set { _acm_privileges = value; OnPropertyChanged("acm_privileges"); }
    }

    private readonly global::System.Collections.Generic.List<string> _partition_membership = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"partition_membership", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> partition_membership
    {
      // There is no setter, so protobuf-net fills this same list while reading. Callers edit it in
      // place, which raises no change notification.
      get { return _partition_membership; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
