/*
 * Wraps a single optional Point3D as field 1 of a protobuf-net message, where null means absent.
 * Reassigning the point raises PropertyChanged here. Editing its x, y or z raises the event on the
 * Point3D instead.
 */
namespace Pb.Metadata.Annex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldCoordinates")]
    public class WorldCoordinates : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Held by reference: if the same Point3D instance is assigned to two objects, an edit
        /// through one is seen by both.
        /// </summary>
        private Point3D _bottom_center_in_meters;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bottom_center_in_meters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Point3D bottom_center_in_meters
        {
            get { return _bottom_center_in_meters; }
            set { _bottom_center_in_meters = value; OnPropertyChanged("bottom_center_in_meters"); }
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
            // Only the bottom_center_in_meters reassignment reaches these handlers.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Lazily created storage for wire fields other than 1.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
