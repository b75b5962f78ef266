/*
 * Holds an optional magnitude and direction as 32-bit floats. Each sits in a nullable field, so 0
 * differs from absent. Specified and ShouldSerialize/Reset members let protobuf-net skip unset
 * fields. Setters raise PropertyChanged. Motion refers to an instance through its velocity
 * property.
 */
namespace Pb.Metadata.Annex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Velocity")]
    public class Velocity : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// No sign or range check: any float, including negative, NaN or infinity, is stored as
        /// given.
        /// </summary>
        private float? _magnitude;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"magnitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float magnitude
        {
            get { return _magnitude ?? default(float); }
            set { _magnitude = value; OnPropertyChanged("magnitude"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool magnitudeSpecified
        {
            get { return _magnitude != null; }
            // With the field null, setting true stores 0f silently; setting false clears a stored
            // value.
            set { if (value == (_magnitude==null)) _magnitude = value ? this.magnitude : (float?)null; }
        }
        private bool ShouldSerializemagnitude() { return magnitudeSpecified; }
        private void Resetmagnitude() { magnitudeSpecified = false; }

        /// <summary>
        /// Independent of magnitude: a direction may be present while magnitude is absent, and the
        /// reverse.
        /// </summary>
        private float? _direction;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float direction
        {
            get { return _direction ?? default(float); }
            set { _direction = value; OnPropertyChanged("direction"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool directionSpecified
        {
            get { return _direction != null; }
            // Same presence toggle as magnitude, acting only when presence changes.
            set { if (value == (_direction==null)) _direction = value ? this.direction : (float?)null; }
        }
        private bool ShouldSerializedirection() { return directionSpecified; }
        private void Resetdirection() { directionSpecified = false; }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The protected OnPropertyChanged method raises the event by invoking the delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Fires on every assignment to magnitude or direction.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Holds wire fields other than 1 and 2, so they survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
