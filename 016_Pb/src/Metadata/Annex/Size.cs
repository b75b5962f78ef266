/*
 * Describes a width and height pair for protobuf-net using floats, unlike the uint dimensions of
 * PixelBox. Each value keeps a nullable backing field, so an unset dimension reads as 0 and is not
 * serialized. Nothing here rejects negative values.
 */
namespace Pb.Metadata.Annex
{
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Size")]
    public class Size : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// float allows fractional and negative values. An unset width reads as 0.0, and assigning
        /// 0.0 explicitly marks it present so it is written.
        /// </summary>
        private float? _width;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public float width
        {
            get => _width ?? default;
            set { _width = value; OnPropertyChanged("width"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool widthSpecified
        {
            get => _width != null;
            set { if (value == (_width == null)) _width = value ? this.width : (float?)null; }
        }
        private bool ShouldSerializewidth() => widthSpecified;
        private void Resetwidth() => widthSpecified = false;

        private float? _height;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public float height
        {
            get => _height ?? default;
            set { _height = value; OnPropertyChanged("height"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool heightSpecified
        {
            get => _height != null;
            // Setting heightSpecified to true while absent stores 0.0. Setting it to false nulls
            // the height without raising PropertyChanged.
            set { if (value == (_height == null)) _height = value ? this.height : (float?)null; }
        }
        private bool ShouldSerializeheight() => heightSpecified;
        private void Resetheight() => heightSpecified = false;
#pragma warning disable CS0067
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
