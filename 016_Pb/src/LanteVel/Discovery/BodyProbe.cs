/*
 * Describes a probe: type strings, an optional scope-matching rule string and a list of scope
 * strings, under tags 1 to 3. The rule uses the same presence scheme as the other optional strings
 * here: a null backing field for unset, and "" from the getter. How the rule is applied to the
 * scopes is left to the code that reads this message.
 */
namespace Pb.CmnSys.Discovery
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BodyProbe")]
    public class BodyProbe : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private readonly global::System.Collections.Generic.List<string> _types = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"types", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> types
        {
            get { return _types; }
        }

        /// <summary>
        /// Assigning null returns the rule to unset and still raises PropertyChanged. Assigning ""
        /// makes it present, and it is written as an empty string.
        /// </summary>
        private string _scopeMatchingRule;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"scopeMatchingRule", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string scopeMatchingRule
        {
            get {
                return _scopeMatchingRule ?? "";
            }
            set {
                _scopeMatchingRule = value;
                OnPropertyChanged("scopeMatchingRule");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool scopeMatchingRuleSpecified {
            get {
                return _scopeMatchingRule != null;
            }
            set {
                // The condition makes repeated calls harmless: asking for the state already in
                // place changes nothing.
                if (value == (_scopeMatchingRule == null))
                    _scopeMatchingRule = value ? this.scopeMatchingRule : (string) null;
            }
        }
        private bool ShouldSerializescopeMatchingRule() => scopeMatchingRuleSpecified;
        private void ResetscopeMatchingRule() => scopeMatchingRuleSpecified = false;

        /// <summary>
        /// Kept apart from the rule string. An empty list writes no tag 3 values.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _scopes = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"scopes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> scopes
        {
            get { return _scopes; }
        }

        /// <summary>
        /// Holds wire fields with no matching member, created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
