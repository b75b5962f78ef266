/*
 * Holds an optional x, y and z as 32-bit floats in a protobuf-net message. Each coordinate has its
 * own nullable field, so a coordinate of 0 differs from a missing one. Specified properties and
 * ShouldSerialize/Reset methods let protobuf-net skip absent coordinates. Each setter raises
 * PropertyChanged.
 */
namespace Pb.Metadata.Annex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Point3D")]
    public class Point3D : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Three independent fields: a point may carry any subset. For example, with only x and z
        /// set, y reads 0 but ySpecified is false.
        /// </summary>
        private float? _x;
        private float? _y;
        private float? _z;
        /// <summary>
        /// FixedSize writes the float as four bytes, protobuf's standard encoding for float,
        /// instead of a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x ?? default(float); }
            set { _x = value; OnPropertyChanged("x"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            // With _x null, setting true stores 0f and raises no event; setting false on a stored
            // 1.5f clears it; matching the current state does nothing.
            set { if (value == (_x==null)) _x = value ? this.x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        /// <summary>
        /// Clears x to null, so the next encode omits field 1.
        /// </summary>
        private void Resetx() { xSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y ?? default(float); }
            set { _y = value; OnPropertyChanged("y"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ySpecified
        {
            get { return _y != null; }
            // Same presence toggle for y, independent of x and z.
            set { if (value == (_y==null)) _y = value ? this.y : (float?)null; }
        }
        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float z
        {
            get { return _z ?? default(float); }
            set { _z = value; OnPropertyChanged("z"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool zSpecified
        {
            get { return _z != null; }
            // Same presence toggle for z; a stored NaN still counts as present.
            set { if (value == (_z==null)) _z = value ? this.z : (float?)null; }
        }
        private bool ShouldSerializez() { return zSpecified; }
        private void Resetz() { zSpecified = false; }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The protected OnPropertyChanged method raises the event by invoking the delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raised for x, y and z assignments, even when the value is unchanged.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Lazily created storage for wire fields beyond 1 to 3.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
