/*
 * Groups five optional nested messages into fields 1 to 5 of one protobuf-net message: shape,
 * classification, motion, world coordinates and temperature. Each is a reference whose null value
 * means the part is absent, so no Specified or ShouldSerialize members are needed. Setters raise
 * PropertyChanged only when a whole part is reassigned. Edits inside a nested object notify
 * through that object. Unrecognized wire fields are kept in the extension object.
 */
namespace Pb.Metadata.Annex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObjectState")]
    public class ObjectState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null by default; DataFormat.Default encodes a set value as a length-delimited
        /// sub-message.
        /// </summary>
        private Shape _shape;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shape", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Shape shape
        {
            get { return _shape; }
            set { _shape = value; OnPropertyChanged("shape"); }
        }

        private Classification _classification;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"classification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Classification classification
        {
            get { return _classification; }
            set { _classification = value; OnPropertyChanged("classification"); }
        }

        /// <summary>
        /// A Motion value carries its own optional scalars and its own nullable Velocity, so each
        /// level needs its own presence check.
        /// </summary>
        private Motion _motion;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"motion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Motion motion
        {
            get { return _motion; }
            set { _motion = value; OnPropertyChanged("motion"); }
        }

        /// <summary>
        /// WorldCoordinates wraps a single Point3D. Reading a coordinate therefore takes checks on
        /// world_coordinates, then bottom_center_in_meters, then the x, y or z Specified flag.
        /// </summary>
        private WorldCoordinates _world_coordinates;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"world_coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WorldCoordinates world_coordinates
        {
            get { return _world_coordinates; }
            set { _world_coordinates = value; OnPropertyChanged("world_coordinates"); }
        }

        private Temperature _temperature;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"temperature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Temperature temperature
        {
            get { return _temperature; }
            // Assigning null removes field 5 from the next encode and still raises
            // PropertyChanged.
            set { _temperature = value; OnPropertyChanged("temperature"); }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The protected OnPropertyChanged method raises the event by invoking the delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The event names the ObjectState property that was reassigned, never a property
            // inside a nested object.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Lazily created storage for extra wire fields beyond 1 to 5.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
