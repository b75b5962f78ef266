/*
 * Holds a protobuf message with a repeated list of product key strings (field 1) and an optional
 * boolean reactivation_request (field 2). The boolean is backed by a nullable field, so an absent
 * value and an explicit false stay distinct on the wire. Reading an absent value still returns
 * false.
 */
namespace Pb.CmnSys.Licensing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeactivationRequest")]
    public class DeactivationRequest : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The list is readonly and never replaced, and the serializer fills it by adding items. A
        /// merge into an existing instance therefore adds to what it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _productKeys = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = "productKeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> productKeys
        {
            get { return _productKeys; }
        }

        private bool? _reactivation_request;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "reactivation_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool reactivation_request
        {
            get { return _reactivation_request ?? default(bool); }
            // Any assignment, including false, marks the field present, so it is serialized from
            // then on.
            set { _reactivation_request = value;
            OnPropertyChanged("reactivation_request");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reactivation_requestSpecified
        {
            get { return _reactivation_request != null; }
            // Example: with the field unset, setting true stores false and makes it present, and
            // setting false afterwards returns it to null. Setting the flag to its current state
            // does nothing.
            set { if (value == (_reactivation_request == null))_reactivation_request = value ? this.reactivation_request : (bool?)null; }
        }
        /// <summary>
        /// These two private methods follow the ShouldSerialize/Reset naming pattern, which
        /// serializers and designers find by reflection, even though nothing in this class calls
        /// them.
        /// </summary>
        private bool ShouldSerializereactivation_request() { return reactivation_requestSpecified; }
        private void Resetreactivation_request() { reactivation_requestSpecified = false; }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
