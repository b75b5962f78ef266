/*
 * Describes a pixel rectangle for protobuf-net as a top_left PixelPoint plus unsigned width and
 * height. Width and height track presence separately from their values, and top_left is absent
 * when null. No code here checks the box against any image bounds.
 */
namespace Pb.Metadata.Annex
{
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"PixelBox")]
    public class PixelBox : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null top_left means the corner is absent. Callers reading x or y through it must
        /// handle null first.
        /// </summary>
        private PixelPoint _top_left;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "top_left", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PixelPoint top_left
        {
            get => _top_left;
            set { _top_left = value; OnPropertyChanged("top_left"); }
        }

        /// <summary>
        /// Width and height are uint, so neither can be negative. An unset width reads as 0 and is
        /// omitted; width = 0 assigned explicitly is written.
        /// </summary>
        private uint? _width;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint width
        {
            get => _width ?? default;
            set { _width = value; OnPropertyChanged("width"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool widthSpecified
        {
            get => _width != null;
            // Setting widthSpecified to true while unset stores 0. Setting it to false clears the
            // width, without raising PropertyChanged.
            set { if (value == (_width == null)) _width = value ? this.width : (uint?)null; }
        }
        private bool ShouldSerializewidth() => widthSpecified;
        private void Resetwidth() => widthSpecified = false;

        private uint? _height;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint height
        {
            get => _height ?? default;
            set { _height = value; OnPropertyChanged("height"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool heightSpecified
        {
            get => _height != null;
            set { if (value == (_height == null)) _height = value ? this.height : (uint?)null; }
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
