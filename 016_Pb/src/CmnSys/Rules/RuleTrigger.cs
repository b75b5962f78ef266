/*
 * Protobuf-net message for one trigger: a repeated RuleParam list at tag 1 and an optional
 * RuleTriggerType at tag 2. Presence of the type is tracked by a nullable field and a Specified
 * flag, so an unset type is not written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleTrigger")]
  public class RuleTrigger : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private RuleTriggerType? _trigger_type = null;
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleParam> _params = new global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleParam>();
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleParam> @params
    {
      get { return _params; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"trigger_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RuleTriggerType trigger_type
    {
      // An absent type reads as RULE_TRIGGER_TYPE_UNKNOWN; setting trigger_typeSpecified to true
      // then stores UNKNOWN explicitly so that it will be serialized.
      get { return _trigger_type ?? RuleTriggerType.RULE_TRIGGER_TYPE_UNKNOWN; }
      set { _trigger_type = value;  this.OnPropertyChanged("trigger_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool trigger_typeSpecified
    {
      get { return _trigger_type != null; }
      set { if (value == (_trigger_type == null)) _trigger_type = value ? this.trigger_type : (RuleTriggerType?)null; }
    }
    private bool ShouldSerializetrigger_type() { return trigger_typeSpecified; }
    private void Resettrigger_type() { trigger_typeSpecified = false; }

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
