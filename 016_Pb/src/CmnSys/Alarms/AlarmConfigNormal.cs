/*
 * Holds an alarm's acknowledgement setup as one optional rule id in raw bytes (field 1) and a list
 * of RuleAction messages (field 2). It uses the same presence and notification scheme as
 * AlarmConfigGrantDeny, but with a single rule id and action list instead of a grant and deny
 * pair.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace Pb.CmnSys.Alarms
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlarmConfigNormal")]
    public partial class AlarmConfigNormal : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public AlarmConfigNormal() {}
        
        private byte[] _acknowledge_rule_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acknowledge_rule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] acknowledge_rule_id
        {
            // Returns null while unset. acknowledge_rule_idSpecified is true for any non-null
            // array, including an empty one.
            get { return _acknowledge_rule_id ?? default; }
            set { _acknowledge_rule_id = value; OnPropertyChanged("acknowledge_rule_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acknowledge_rule_idSpecified
        {
            get { return _acknowledge_rule_id != null; }
            set { if (value == (_acknowledge_rule_id == null)) _acknowledge_rule_id = value ? this.acknowledge_rule_id : default; }
        }
        private bool ShouldSerializeacknowledge_rule_id() { return acknowledge_rule_idSpecified; }
        /// <summary>
        /// Resetting goes through the Specified setter, which sets the array back to null only when
        /// one is stored, and raises no PropertyChanged.
        /// </summary>
        private void Resetacknowledge_rule_id() { acknowledge_rule_idSpecified = false; }
        
        /// <summary>
        /// The list is never null and items are added to this instance directly. Only assigning
        /// acknowledge_rule_id raises PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction> _ack_actions = new global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction>();
        [global::ProtoBuf.ProtoMember(2, Name=@"ack_actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Rules.RuleAction> ack_actions
        {
            get { return _ack_actions; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
