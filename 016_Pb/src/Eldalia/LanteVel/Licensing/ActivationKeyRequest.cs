/*
 * Describes a protobuf message with a repeated list of product key strings under field 1 and an
 * optional validation key type under field 2. The type is stored in a nullable field, so the
 * serializer can tell a value that was never set from one set to the default. Every value setter
 * raises PropertyChanged.
 */
namespace Pb.CmnSys.Licensing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivationKeyRequest")]
    public class ActivationKeyRequest : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// This list is get-only and created once, so deserialization adds to it rather than
        /// replacing it. Each element is written as its own field-1 entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _productKeys = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = "productKeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> productKeys
        {
            get { return _productKeys; }
        }

        private ValidationKeyTypes? _validation_key_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "validation_key_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ValidationKeyTypes validation_key_type
        {
            // An unset field reads as VALIDATION_TYPE__ACTIVATION, so the getter alone cannot tell
            // unset from explicitly set; use validation_key_typeSpecified for that.
            get { return _validation_key_type ?? ValidationKeyTypes.VALIDATION_TYPE__ACTIVATION; }
            set { _validation_key_type = value;
            OnPropertyChanged("validation_key_type");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool validation_key_typeSpecified
        {
            get { return _validation_key_type != null; }
            // State changes only when the requested flag differs from the current one. Setting
            // true on an unset field stores the getter's default, VALIDATION_TYPE__ACTIVATION, and
            // setting false clears it to null. No PropertyChanged is raised here.
            set { if (value == (_validation_key_type == null))_validation_key_type = value ? this.validation_key_type : (ValidationKeyTypes?)null; }
        }
        private bool ShouldSerializevalidation_key_type() { return validation_key_typeSpecified; }
        private void Resetvalidation_key_type() { validation_key_typeSpecified = false; }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied first so that a handler unsubscribing between the check and
            // the call cannot cause a null invocation.
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields with numbers this class does not declare are kept here during deserialization so
        /// they are written back out. The store is created lazily, and only when createIfMissing is
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
