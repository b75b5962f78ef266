/*
 * Links a numeric part type to a PixelBox for protobuf-net. A null pixel_box and an unset
 * part_type are each left out when serialized.
 */
namespace Pb.Metadata.Annex
{
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"RelatedPart")]
    public class RelatedPart : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// part_type is a plain uint, not an enum. The code defines no set of valid values, and an
        /// unset part_type reads as 0.
        /// </summary>
        private uint? _part_type;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"part_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint part_type
        {
            get => _part_type ?? default;
            set { _part_type = value; OnPropertyChanged("part_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool part_typeSpecified
        {
            get => _part_type != null;
            set { if (value == (_part_type == null)) _part_type = value ? this.part_type : (uint?)null; }
        }
        private bool ShouldSerializepart_type() => part_typeSpecified;
        private void Resetpart_type() => part_typeSpecified = false;

        /// <summary>
        /// A null pixel_box means no box is attached. The Appearance list related_parts holds
        /// instances of this type.
        /// </summary>
        private PixelBox _pixel_box;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "pixel_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PixelBox pixel_box
        {
            get => _pixel_box;
            set { _pixel_box = value; OnPropertyChanged("pixel_box"); }
        }
#pragma warning disable CS0067
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
