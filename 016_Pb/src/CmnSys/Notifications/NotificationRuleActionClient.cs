/*
 * Wraps a rule action and a do_stop flag in a protobuf-net message. The rule action is a nested
 * message held by reference with no presence flag, so null alone marks it absent. do_stop follows
 * the nullable-with-Specified pattern and reads false when not sent.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationRuleActionClient")]
  public class NotificationRuleActionClient : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private global::Pb.CmnSys.Rules.RuleAction _rule_action_client = null;
    private bool? _do_stop = null;

    /// <summary>
    /// Nested message field: a null reference is declared as the default, so nothing is written for
    /// it, and it has no Specified property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rule_action_client", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string) null)]
    public global::Pb.CmnSys.Rules.RuleAction rule_action_client
    {
      // Returns the stored reference as is, which may be null, so callers must check before use.
      get => _rule_action_client;
      set
      {
        _rule_action_client = value;
        this.OnPropertyChanged("rule_action_client");
      }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"do_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool do_stop
    {
      get => _do_stop ?? false;
      set
      {
        _do_stop = value;
        this.OnPropertyChanged("do_stop");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool do_stopSpecified
    {
      get => _do_stop != null;
      set
      {
        // True on an absent flag stores false; false on a present one clears it.
        if (value == (_do_stop == null))
          _do_stop = value ? this.do_stop : (bool?)null;
      }
    }
    private bool ShouldSerializedo_stop() => this.do_stopSpecified;
    private void Resetdo_stop() => this.do_stopSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
