/*
 * Groups RuleCondition messages into one protobuf-net message whose only field, the repeated field
 * 1, holds them in list order. The list is created once and exposed without a setter, so
 * conditions is never null and additions through it raise no PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Rules {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleConditionSet")]
  public class RuleConditionSet : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// An empty list writes no field 1 at all, so an empty set and a missing one read back the same
    /// way.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleCondition> _conditions = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleCondition>();
    [global::ProtoBuf.ProtoMember(1, Name=@"conditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleCondition> conditions
    {
      get { return _conditions; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
