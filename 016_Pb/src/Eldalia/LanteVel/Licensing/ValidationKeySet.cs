/*
 * Groups a repeated list of ValidationKey messages (field 1) and a repeated list of raw byte
 * arrays (field 2) into one protobuf message. Both lists are get-only and created with the
 * instance, so nothing in this class raises PropertyChanged.
 */
namespace Pb.CmnSys.Licensing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidationKeySet")]
    public class ValidationKeySet : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Each key is written as a nested length-delimited message under field 1, in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ValidationKey> _validation_keys = new global::System.Collections.Generic.List<ValidationKey>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = "validation_keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ValidationKey> validation_keys
        {
            get { return _validation_keys; }
        }

        /// <summary>
        /// Each byte array is written as an opaque bytes entry under field 2, and its contents are
        /// not inspected here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _license_requests = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = "license_requests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> license_requests
        {
            get { return _license_requests; }
        }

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
