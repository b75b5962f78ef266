/*
 * Protobuf-net message that pairs an unsigned counter with a RuleActionType. Each value is
 * optional through a nullable backing field, a Specified flag and a ShouldSerialize hook, so only
 * values that were set are written.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleActionTypeAndCount")]
  public class RuleActionTypeAndCount : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means absent, and the getter then reports 0, which can only be told apart from an
    /// explicit zero through counterSpecified.
    /// </summary>
    private uint? _counter = null;
    private RuleActionType? _rule_action_type = null;
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"counter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint counter
    {
      get { return _counter ?? default(uint); }
      set { _counter = value;  this.OnPropertyChanged("counter"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool counterSpecified
    {
      get { return _counter != null; }
      // Changes state only when it differs from the current one: true on an absent counter stores
      // 0 and makes it serializable, and false clears it. No PropertyChanged is raised on this
      // path.
      set { if (value == (_counter == null)) _counter = value ? this.counter : (uint?)null; }
    }
    private bool ShouldSerializecounter() { return counterSpecified; }
    /// <summary>
    /// Clears presence through the Specified setter, following the Reset naming pattern that
    /// component-model tools use to restore a property's default.
    /// </summary>
    private void Resetcounter() { counterSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rule_action_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RuleActionType rule_action_type
    {
      // An absent type reads as RULE_ACTION_TYPE_UNKNOWN, but ShouldSerializerule_action_type
      // still returns false then, so the fallback is not written unless set explicitly.
      get { return _rule_action_type ?? RuleActionType.RULE_ACTION_TYPE_UNKNOWN; }
      set { _rule_action_type = value;  this.OnPropertyChanged("rule_action_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rule_action_typeSpecified
    {
      get { return _rule_action_type != null; }
      set { if (value == (_rule_action_type == null)) _rule_action_type = value ? this.rule_action_type : (RuleActionType?)null; }
    }
    private bool ShouldSerializerule_action_type() { return rule_action_typeSpecified; }
    private void Resetrule_action_type() { rule_action_typeSpecified = false; }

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
