/*
 * Protobuf-net message for one rule: identity and text fields, an enabled flag, a usage count, a
 * rule type, a condition set, an action sequence, and two sub-messages at tags 100 and 101 for the
 * triggered and scheduled variants. Scalar and string fields use a nullable backing store plus a
 * Specified flag and a ShouldSerialize hook, so only fields that were set get written, while
 * message fields are simply null when absent. Each setter raises PropertyChanged, and undeclared
 * tags are kept in the extension object for round trips.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rule")]
  public class Rule : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Holds the array reference exactly as assigned by the setter, and null marks the field as
    /// absent; the getter also returns null in that case.
    /// </summary>
    private byte[] _uuid = null;
    private string _name = null;
    private string _description = null;
    private Pb.CmnSys.Rules.RuleActionSequence _action_sequence = null;
    private bool? _enabled = null;
    private uint? _usage = null;
    private RuleType? _rule_type = null;
    private Pb.CmnSys.Rules.RuleConditionSet _rule_condition_set = null;
    private Pb.CmnSys.Rules.RuleTriggered _rule_triggered = null;
    private Pb.CmnSys.Rules.RuleScheduled _rule_scheduled = null;
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] uuid
    {
      get { return _uuid ?? default(byte[]); }
      set { _uuid = value;  this.OnPropertyChanged("uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uuidSpecified
    {
      get { return _uuid != null; }
      // Setting false drops the stored array; otherwise presence comes from assigning a non-null
      // array through uuid, after which ShouldSerializeuuid lets protobuf-net write it.
      set { if (value == (_uuid == null)) _uuid = value ? this.uuid : null; }
    }
    private bool ShouldSerializeuuid() { return uuidSpecified; }
    private void Resetuuid() { uuidSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An absent name reads as the empty string, so callers cannot tell unset from empty without
      // nameSpecified.
      get { return _name ?? ""; }
      set { _name = value;  this.OnPropertyChanged("name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Setting true on an absent name stores the getter's fallback and marks it present, so it
      // will then be serialized; setting false clears it back to null.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      get { return _description ?? ""; }
      set { _description = value;  this.OnPropertyChanged("description"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified
    {
      get { return _description != null; }
      set { if (value == (_description == null)) _description = value ? this.description : null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"action_sequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.RuleActionSequence action_sequence
    {
      // Nested message fields carry no Specified flag: null is the absent state, and protobuf-net
      // does not write a null member.
      get { return _action_sequence; }
      set { _action_sequence = value;  this.OnPropertyChanged("action_sequence"); }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enabled
    {
      // An unset flag reads as false, so only enabledSpecified distinguishes an explicit false
      // from an absent flag.
      get { return _enabled ?? default(bool); }
      set { _enabled = value;  this.OnPropertyChanged("enabled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enabledSpecified
    {
      get { return _enabled != null; }
      set { if (value == (_enabled == null)) _enabled = value ? this.enabled : (bool?)null; }
    }
    private bool ShouldSerializeenabled() { return enabledSpecified; }
    private void Resetenabled() { enabledSpecified = false; }

    /// <summary>
    /// TwosComplement writes the uint as a plain varint rather than as a zigzag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"usage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint usage
    {
      get { return _usage ?? default(uint); }
      set { _usage = value;  this.OnPropertyChanged("usage"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usageSpecified
    {
      get { return _usage != null; }
      set { if (value == (_usage == null)) _usage = value ? this.usage : (uint?)null; }
    }
    private bool ShouldSerializeusage() { return usageSpecified; }
    private void Resetusage() { usageSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rule_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RuleType rule_type
    {
      // An absent rule_type reads as RULE_TYPE_TRIGGERED, and setting rule_typeSpecified to true
      // on an absent field stores that same value explicitly.
      get { return _rule_type ?? RuleType.RULE_TYPE_TRIGGERED; }
      set { _rule_type = value;  this.OnPropertyChanged("rule_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rule_typeSpecified
    {
      get { return _rule_type != null; }
      set { if (value == (_rule_type == null)) _rule_type = value ? this.rule_type : (RuleType?)null; }
    }
    private bool ShouldSerializerule_type() { return rule_typeSpecified; }
    private void Resetrule_type() { rule_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rule_condition_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.RuleConditionSet rule_condition_set
    {
      get { return _rule_condition_set; }
      set { _rule_condition_set = value;  this.OnPropertyChanged("rule_condition_set"); }
    }

    /// <summary>
    /// Nothing in this class ties these two variant payloads to rule_type, so after assignment or
    /// deserialization both, one or neither may be non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"rule_triggered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.RuleTriggered rule_triggered
    {
      get { return _rule_triggered; }
      set { _rule_triggered = value;  this.OnPropertyChanged("rule_triggered"); }
    }

    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"rule_scheduled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.RuleScheduled rule_scheduled
    {
      get { return _rule_scheduled; }
      set { _rule_scheduled = value;  this.OnPropertyChanged("rule_scheduled"); }
    }

    /// <summary>
    /// Copies the delegate to a local before the null check, so a handler removed on another thread
    /// between the check and the call cannot cause a null invocation. It fires on every set, even
    /// when the new value equals the old.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = this.PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// protobuf-net keeps fields whose tags this class does not declare here, creating the store
    /// lazily when createIfMissing is true, and writes them back on re-serialization.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
