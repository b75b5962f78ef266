/*
 * Carries an alarm's acknowledgement settings as separate grant and deny branches. Each branch has
 * an optional rule id held as raw bytes (fields 1 and 2) and a list of RuleAction messages (fields
 * 3 and 4). Only the two rule-id setters raise PropertyChanged. The action lists are fixed
 * references that callers and the deserializer fill in place, and edits to them raise no
 * notification. Fields read from the wire that this contract does not declare are kept in the
 * extension object, so they are written back out when the message is serialized again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace Pb.CmnSys.Alarms
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlarmConfigGrantDeny")]
    public partial class AlarmConfigGrantDeny : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public AlarmConfigGrantDeny() {}
        
        private byte[] _acknowledge_grant_rule_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acknowledge_grant_rule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] acknowledge_grant_rule_id
        {
            // An unset byte[] reads back as null, because the default of an array is null, so
            // callers need a null check before using the id.
            get { return _acknowledge_grant_rule_id ?? default; }
            set { _acknowledge_grant_rule_id = value; OnPropertyChanged("acknowledge_grant_rule_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acknowledge_grant_rule_idSpecified
        {
            get { return _acknowledge_grant_rule_id != null; }
            set { if (value == (_acknowledge_grant_rule_id == null)) _acknowledge_grant_rule_id = value ? this.acknowledge_grant_rule_id : default; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;name&gt; to decide whether to write the field, so
        /// the id is written only while the backing array is non-null. A zero-length array still
        /// counts as present.
        /// </summary>
        private bool ShouldSerializeacknowledge_grant_rule_id() { return acknowledge_grant_rule_idSpecified; }
        private void Resetacknowledge_grant_rule_id() { acknowledge_grant_rule_idSpecified = false; }
        
        private byte[] _acknowledge_deny_rule_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acknowledge_deny_rule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] acknowledge_deny_rule_id
        {
            get { return _acknowledge_deny_rule_id ?? default; }
            set { _acknowledge_deny_rule_id = value; OnPropertyChanged("acknowledge_deny_rule_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acknowledge_deny_rule_idSpecified
        {
            get { return _acknowledge_deny_rule_id != null; }
            set { if (value == (_acknowledge_deny_rule_id == null)) _acknowledge_deny_rule_id = value ? this.acknowledge_deny_rule_id : default; }
        }
        private bool ShouldSerializeacknowledge_deny_rule_id() { return acknowledge_deny_rule_idSpecified; }
        private void Resetacknowledge_deny_rule_id() { acknowledge_deny_rule_idSpecified = false; }
        
        /// <summary>
        /// The list is readonly and created up front, so it is never null, and the deserializer
        /// appends to this same instance. An empty list writes nothing for field 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction> _ack_grant_actions = new global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction>();
        [global::ProtoBuf.ProtoMember(3, Name=@"ack_grant_actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction> ack_grant_actions
        {
            get { return _ack_grant_actions; }
        }
  
        /// <summary>
        /// This follows the same contract as ack_grant_actions but for field 4. Grant and deny
        /// actions stay in separate lists, each in the order added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction> _ack_deny_actions = new global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction>();
        [global::ProtoBuf.ProtoMember(4, Name=@"ack_deny_actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction> ack_deny_actions
        {
            get { return _ack_deny_actions; }
        }
  
        /// <summary>
        /// GetExtensionObject creates this lazily when createIfMissing is true. It stores fields
        /// this contract does not declare so they survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only the rule-id setters call this, after the field is stored. The Specified setters and
        /// list edits do not.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
