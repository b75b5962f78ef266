/*
 * Combines an identifier, an ObjectState and a list of AnomalousBehavior entries into one
 * protobuf-net message. The id uses a nullable field with Specified and ShouldSerialize/Reset
 * members, so an absent id differs from 0. object_state is a reference where null means absent.
 * The anomaly list is created once and never replaced. Setters raise PropertyChanged, but list
 * edits do not.
 */
namespace Pb.Metadata.Annex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Object")]
    public class Object : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly and created with the instance, so the list is never null; protobuf-net adds
        /// decoded entries to this same list, which is why the property has no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AnomalousBehavior> _anomalous_behaviors = new global::System.Collections.Generic.List<AnomalousBehavior>();
        private ulong? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong id
        {
            get { return _id ?? default(ulong); }
            set { _id = value; OnPropertyChanged("id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            // Turning presence on for a null id stores 0 without an event; turning it off discards
            // the stored id.
            set { if (value == (_id==null)) _id = value ? this.id : (ulong?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        private ObjectState _object_state;
        /// <summary>
        /// A nested sub-message; null leaves field 2 out of the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ObjectState object_state
        {
            get { return _object_state; }
            set { _object_state = value; OnPropertyChanged("object_state"); }
        }
        /// <summary>
        /// Repeated field 3: an empty list writes nothing, and each entry becomes one
        /// AnomalousBehavior sub-message. Add and Remove act directly on the list and raise no
        /// PropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"anomalous_behaviors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AnomalousBehavior> anomalous_behaviors { get { return _anomalous_behaviors; } }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The protected OnPropertyChanged method raises the event by invoking the delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Fires for id and object_state assignments only.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Holds wire fields this class does not map, so they are kept on a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
