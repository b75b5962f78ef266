/*
 * Declares the Params message: an optional media_category enum plus three nested messages,
 * ParamsImg, ParamsAud and ParamsMetadata. The enum uses the nullable-with-Specified pattern,
 * reading MEDIA_CATEGORY_UNKNOWN when unset, while each nested message counts as present only when
 * its reference is non-null.
 */
namespace Pb.Media
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Params")]
    public class Params : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset. The getter then returns MEDIA_CATEGORY_UNKNOWN, which cannot be told
        /// apart from an explicitly stored MEDIA_CATEGORY_UNKNOWN without media_categorySpecified.
        /// </summary>
        private MediaCategory? _media_category;

        /// <summary>
        /// An enum with TwosComplement is written as the varint of its underlying number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"media_category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MediaCategory media_category
        {
            get { return _media_category ?? MediaCategory.MEDIA_CATEGORY_UNKNOWN; }
            set { _media_category = value; this.OnPropertyChanged("media_category"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool media_categorySpecified
        {
            get { return _media_category != null; }
            // Enabling presence on an unset field stores MEDIA_CATEGORY_UNKNOWN, since that is
            // what the getter returns.
            set { if (value == (_media_category == null))_media_category = value ? media_category : (MediaCategory?)null; }
        }
        private bool ShouldSerializemedia_category() { return media_categorySpecified; }
        private void Resetmedia_category() { media_categorySpecified = false; }

        private ParamsImg _params_img;
        /// <summary>
        /// Field numbers 100 to 102 take a two-byte key on the wire: field 100 as a
        /// length-delimited message gives key 100*8+2 = 802, which is a two-byte varint. Nothing in
        /// this class stops more than one of the three nested messages from being set at once.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"params_img", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ParamsImg))]
        public ParamsImg params_img
        {
            get { return _params_img; }
            set { _params_img = value; this.OnPropertyChanged("params_img"); }
        }

        private ParamsAud _params_aud;
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"params_aud", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ParamsAud))]
        public ParamsAud params_aud
        {
            get { return _params_aud; }
            set { _params_aud = value; this.OnPropertyChanged("params_aud"); }
        }

        private ParamsMetadata _params_metadata;
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"params_metadata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ParamsMetadata))]
        public ParamsMetadata params_metadata
        {
            get { return _params_metadata; }
            // Stores the reference as given; assigning null removes field 102 from the output.
            set { _params_metadata = value; this.OnPropertyChanged("params_metadata"); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
