/*
 * Protobuf-net message holding the repeated RuleTrigger list at tag 1. It is exposed through a
 * getter-only property over a list created with the object, so the list is never null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleTriggerSet")]
  public class RuleTriggerSet : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Items added, removed or changed in this list raise no PropertyChanged, because nothing in
    /// this class calls OnPropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleTrigger> _triggers = new global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleTrigger>();
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"triggers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleTrigger> triggers
    {
      get { return _triggers; }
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
