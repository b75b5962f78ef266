/*
 * Wraps an EndpointIp with an optional security flag as a protobuf message. The endpoint is
 * present whenever its reference is non-null. IsSecure keeps a nullable bool so that an explicit
 * false differs on the wire from no value, and each public set raises PropertyChanged.
 */
namespace Pb.Net {
    using scg = global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaEndpointIp")]
    public class MetaEndpointIp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private EndpointIp _endpoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EndpointIp endpoint
        {
            // Null when absent, so a chained read such as endpoint.port needs a check first.
            get { return _endpoint; }
            set { _endpoint = value; OnPropertyChanged("endpoint"); }
        }

        private bool? _IsSecure;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "IsSecure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsSecure
        {
            // Absent reads as false; IsSecureSpecified shows whether false was sent or only
            // defaulted.
            get { return _IsSecure ?? false; }
            set { _IsSecure = value; OnPropertyChanged("IsSecure"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool IsSecureSpecified
        {
            get { return _IsSecure != null; }
            // Turning presence on while unset stores false, which is then serialized as an
            // explicit false; turning it off nulls the field without an event.
            set { if (value == (_IsSecure == null)) _IsSecure = value ? this.IsSecure : (bool?)null; }
        }

        private bool ShouldSerializeIsSecure() { return IsSecureSpecified; }
        private void ResetIsSecure() { IsSecureSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
