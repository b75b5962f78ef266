/*
 * Protobuf-net message wrapping one optional Schedule at tag 1. A null schedule means the field is
 * absent and is not written, and undeclared tags are kept in the extension object for round trips.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleScheduled")]
  public class RuleScheduled : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.Rules.Schedule _schedule = null;
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"schedule", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.Schedule schedule
    {
      // Returns the stored instance itself, so edits made through it are not reported by this
      // object's PropertyChanged.
      get { return _schedule; }
      set { _schedule = value;  this.OnPropertyChanged("schedule"); }
    }

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = this.PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
