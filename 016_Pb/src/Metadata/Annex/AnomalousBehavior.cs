/*
 * Holds one protobuf-net message with two optional unsigned numbers. Each number sits in a
 * nullable backing field, so "never set" and "set to 0" stay distinct. The public property reads 0
 * while the field is unset. The Specified property reports and switches presence, and the private
 * ShouldSerialize/Reset pair lets protobuf-net write a field only when it is present. Every setter
 * raises PropertyChanged, and unrecognized wire fields are kept in the extension object.
 */
namespace Pb.Metadata.Annex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnomalousBehavior")]
    public class AnomalousBehavior : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent; field 1 is written as a plain varint because the value is unsigned.
        /// </summary>
        private uint? _anomaly_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_type
        {
            get { return _anomaly_type ?? default(uint); }
            set { _anomaly_type = value; OnPropertyChanged("anomaly_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool anomaly_typeSpecified
        {
            get { return _anomaly_type != null; }
            // Acts only when presence would change. With the field null, setting true stores 0
            // (the getter's fallback) and raises no PropertyChanged; setting false on a stored 5
            // clears it to null. Setting the current state does nothing.
            set { if (value == (_anomaly_type==null)) _anomaly_type = value ? this.anomaly_type : (uint?)null; }
        }
        private bool ShouldSerializeanomaly_type() { return anomaly_typeSpecified; }
        private void Resetanomaly_type() { anomaly_typeSpecified = false; }

        private uint? _rareness;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rareness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rareness
        {
            get { return _rareness ?? default(uint); }
            set { _rareness = value; OnPropertyChanged("rareness"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rarenessSpecified
        {
            get { return _rareness != null; }
            set { if (value == (_rareness==null)) _rareness = value ? this.rareness : (uint?)null; }
        }
        private bool ShouldSerializerareness() { return rarenessSpecified; }
        private void Resetrareness() { rarenessSpecified = false; }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The protected OnPropertyChanged method raises the event by invoking the delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Setters call this even when the new value equals the old one, so listeners see every
            // assignment. Nothing happens when no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Filled lazily with fields this class does not map, so they survive a decode and
        /// re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
