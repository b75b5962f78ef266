/*
 * Describes a circle for protobuf-net as a center Point plus a float radius. The radius tracks
 * presence separately from its value, so an unset radius reads as 0 and is not written.
 */
namespace Pb.Metadata.Annex
{
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Circle")]
    public class Circle : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null center means the center is absent. Assigning a Point raises PropertyChanged.
        /// </summary>
        private Point _center;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "center", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Point center
        {
            get => _center;
            set { _center = value; OnPropertyChanged("center"); }
        }

        /// <summary>
        /// An absent radius reads as 0. Assigning any value, including 0, marks it present so it is
        /// serialized.
        /// </summary>
        private float? _radius;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"radius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public float radius
        {
            get => _radius ?? default;
            set { _radius = value; OnPropertyChanged("radius"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool radiusSpecified
        {
            get => _radius != null;
            // Setting radiusSpecified to true while the radius is absent stores 0. Setting it to
            // false clears the value; neither case raises PropertyChanged.
            set { if (value == (_radius == null)) _radius = value ? this.radius : (float?)null; }
        }
        private bool ShouldSerializeradius() => radiusSpecified;
        private void Resetradius() => radiusSpecified = false;
#pragma warning disable CS0067
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
