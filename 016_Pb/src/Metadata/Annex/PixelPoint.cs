/*
 * Describes a pixel coordinate for protobuf-net as unsigned x and y. Each has a nullable backing
 * field, so an unset coordinate reads as 0 but is not serialized.
 */
namespace Pb.Metadata.Annex
{
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"PixelPoint")]
    public class PixelPoint : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Because x is uint, it cannot hold negative offsets. Reading x = 0 alone does not show
        /// whether the coordinate was set, so check xSpecified.
        /// </summary>
        private uint? _x;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint x
        {
            get => _x ?? default;
            set { _x = value; OnPropertyChanged("x"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get => _x != null;
            // Only a change of presence state has an effect. Setting true while present keeps the
            // stored value, and setting false nulls it.
            set { if (value == (_x == null)) _x = value ? this.x : (uint?)null; }
        }
        private bool ShouldSerializex() => xSpecified;
        private void Resetx() => xSpecified = false;

        private uint? _y;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint y
        {
            get => _y ?? default;
            set { _y = value; OnPropertyChanged("y"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ySpecified
        {
            get => _y != null;
            // Same presence toggle as xSpecified, applied to y.
            set { if (value == (_y == null)) _y = value ? this.y : (uint?)null; }
        }
        private bool ShouldSerializey() => ySpecified;
        private void Resety() => ySpecified = false;
#pragma warning disable CS0067
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
