/*
 * Protobuf-net message holding two repeated fields: the RuleAction list at tag 1 and a
 * RuleActionTypeAndCount list at tag 2. Each is exposed as a read-only reference to a list created
 * with the object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionSequence")]
  public class RuleActionSequence : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The list is readonly and never null, so deserialization appends into it and callers mutate
    /// it in place. Adding or removing items raises no PropertyChanged, since nothing in this class
    /// calls OnPropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction> _actions = new global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction>();
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleActionTypeAndCount> _action_types = new global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleActionTypeAndCount>();
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction> actions
    {
      get { return _actions; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"action_types", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleActionTypeAndCount> action_types
    {
      get { return _action_types; }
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
