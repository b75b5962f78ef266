/*
 * Protobuf-net message for a triggered rule's payload: an optional RuleTriggerSet, an optional
 * Schedule and an optional unsigned default_rule_version. The two message fields are absent when
 * null. The version uses a nullable backing field with a Specified flag and a ShouldSerialize
 * hook, so 0 is written only when set explicitly. Each setter raises PropertyChanged, and
 * undeclared tags are kept for round trips.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleTriggered")]
  public class RuleTriggered : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.Rules.RuleTriggerSet _trigger_set = null;
    private Pb.CmnSys.Rules.Schedule _schedule = null;
    private uint? _default_rule_version = null;
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"trigger_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.RuleTriggerSet trigger_set
    {
      get { return _trigger_set; }
      set { _trigger_set = value;  this.OnPropertyChanged("trigger_set"); }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"schedule", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.Schedule schedule
    {
      get { return _schedule; }
      set { _schedule = value;  this.OnPropertyChanged("schedule"); }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"default_rule_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint default_rule_version
    {
      // Example: a message without tag 3 leaves the field null, so this returns 0 and
      // default_rule_versionSpecified returns false. After assigning 0, this still returns 0, but
      // the flag turns true.
      get { return _default_rule_version ?? default(uint); }
      set { _default_rule_version = value;  this.OnPropertyChanged("default_rule_version"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool default_rule_versionSpecified
    {
      get { return _default_rule_version != null; }
      // Only a change of state has an effect, and it assigns the field directly, so toggling
      // presence raises no PropertyChanged.
      set { if (value == (_default_rule_version == null)) _default_rule_version = value ? this.default_rule_version : (uint?)null; }
    }
    private bool ShouldSerializedefault_rule_version() { return default_rule_versionSpecified; }
    private void Resetdefault_rule_version() { default_rule_versionSpecified = false; }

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
