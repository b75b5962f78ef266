/*
 * Bundles a batch of changes for a view: a request type plus entries to modify, entries to create
 * and path strings to remove, under tags 1 to 4. The request type is optional, with a getter
 * default of VIEW_REQUEST_TYPE_SUBMIT. The three lists are readonly instances that callers or the
 * deserializer fill in place.
 */
namespace Pb.CmnSys.Directory
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewRequestParams")]
    public class ViewRequestParams : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset, and reading request_type then yields VIEW_REQUEST_TYPE_SUBMIT. Only
        /// request_typeSpecified shows whether a value was actually given.
        /// </summary>
        private ViewRequestType? _request_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ViewRequestType request_type
        {
            get {
                return _request_type ?? ViewRequestType.VIEW_REQUEST_TYPE_SUBMIT;
            }
            set {
                _request_type = value;
                OnPropertyChanged("request_type");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool request_typeSpecified {
            get {
                return _request_type != null;
            }
            set {
                // The assignment runs only when the requested state differs from the current one.
                // So turning Specified on never overwrites a value already set.
                if (value == (_request_type == null))
                    _request_type = value ? this.request_type : (ViewRequestType?) null;
            }
        }
        private bool ShouldSerializerequest_type() => request_typeSpecified;
        private void Resetrequest_type() => request_typeSpecified = false;

        /// <summary>
        /// modifies and creates hold the same Entry type. Which list an entry sits in is the only
        /// thing that separates a modification from a creation.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Entry> _modifies = new global::System.Collections.Generic.List<Entry>();
        [global::ProtoBuf.ProtoMember(2, Name = @"modifies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Entry> modifies
        {
            get { return _modifies; }
        }

        private readonly global::System.Collections.Generic.List<Entry> _creates = new global::System.Collections.Generic.List<Entry>();
        [global::ProtoBuf.ProtoMember(3, Name = @"creates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Entry> creates
        {
            get { return _creates; }
        }

        /// <summary>
        /// Plain strings rather than Entry messages. Each is written as its own tag 4 value, in
        /// list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _removes = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"removes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> removes
        {
            get { return _removes; }
        }

        /// <summary>
        /// Preserves unrecognised wire fields across a read and re-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
