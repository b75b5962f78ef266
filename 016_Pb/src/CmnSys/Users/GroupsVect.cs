/*
 * Wraps a repeated list of Group messages in one protocol buffer message, so a set of groups can
 * be stored or sent as a unit. Its only field is number 1, and items are edited in place through
 * the list.
 */
namespace Pb.CmnSys.Users
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupsVect")]
  public class GroupsVect : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private readonly global::System.Collections.Generic.List<Group> _items = new global::System.Collections.Generic.List<Group>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Group> items
    {
      get { return _items; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
      // The delegate is copied to a local first. A handler removed on another thread between the
      // null check and the call then cannot cause a null dereference.
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
