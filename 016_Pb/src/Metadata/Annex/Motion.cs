/*
 * Stores motion data as one protobuf-net message: an age in milliseconds, a MotionState, a nested
 * Velocity, a move count and a seconds-since-last-move value. The scalar fields use nullable
 * backing fields so that absence differs from zero. Their Specified properties and
 * ShouldSerialize/Reset methods let protobuf-net skip unset fields. The Velocity is a plain
 * reference where null means absent. Each setter raises PropertyChanged with its property's name.
 */
namespace Pb.Metadata.Annex
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Motion")]
    public class Motion : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 64-bit unsigned; null means it was neither decoded nor assigned, and the getter then
        /// reports 0.
        /// </summary>
        private ulong? _age_ms;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"age_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong age_ms
        {
            get { return _age_ms ?? default(ulong); }
            set { _age_ms = value; OnPropertyChanged("age_ms"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool age_msSpecified
        {
            get { return _age_ms != null; }
            // With the field null, setting true stores 0 without raising PropertyChanged; setting
            // false clears a stored value; matching the current state changes nothing.
            set { if (value == (_age_ms==null)) _age_ms = value ? this.age_ms : (ulong?)null; }
        }
        private bool ShouldSerializeage_ms() { return age_msSpecified; }
        private void Resetage_ms() { age_msSpecified = false; }

        private MotionState? _motion_state;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"motion_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MotionState motion_state
        {
            // An unset value reads as MOTION_STATE_UNKNOWN rather than the enum's default, so
            // callers cannot tell an unset state from an explicit unknown without
            // motion_stateSpecified.
            get { return _motion_state ?? MotionState.MOTION_STATE_UNKNOWN; }
            set { _motion_state = value; OnPropertyChanged("motion_state"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool motion_stateSpecified
        {
            get { return _motion_state != null; }
            // Switching presence on copies the getter's fallback, so an empty field becomes
            // MOTION_STATE_UNKNOWN, not default(MotionState).
            set { if (value == (_motion_state==null)) _motion_state = value ? this.motion_state : (MotionState?)null; }
        }
        private bool ShouldSerializemotion_state() { return motion_stateSpecified; }
        private void Resetmotion_state() { motion_stateSpecified = false; }

        /// <summary>
        /// No Specified pair here: presence is the reference itself, and DefaultValue(null) marks
        /// null as the unset state.
        /// </summary>
        private Velocity _velocity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"velocity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Velocity velocity
        {
            get { return _velocity; }
            // Only reassigning the reference raises PropertyChanged here; edits to the Velocity's
            // own properties raise events on that object instead.
            set { _velocity = value; OnPropertyChanged("velocity"); }
        }

        /// <summary>
        /// Nullable so that an explicit count of 0 can be told apart from no count at all.
        /// </summary>
        private uint? _number_of_times_moved;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"number_of_times_moved", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint number_of_times_moved
        {
            get { return _number_of_times_moved ?? default(uint); }
            set { _number_of_times_moved = value; OnPropertyChanged("number_of_times_moved"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool number_of_times_movedSpecified
        {
            get { return _number_of_times_moved != null; }
            // Example: count null, set true gives 0 with the flag true; a stored 3 set false
            // becomes null and then reads 0.
            set { if (value == (_number_of_times_moved==null)) _number_of_times_moved = value ? this.number_of_times_moved : (uint?)null; }
        }
        private bool ShouldSerializenumber_of_times_moved() { return number_of_times_movedSpecified; }
        private void Resetnumber_of_times_moved() { number_of_times_movedSpecified = false; }

        /// <summary>
        /// Like the count, an unset value reads 0, so seconds_since_last_movedSpecified is the only
        /// way to know whether it was supplied.
        /// </summary>
        private uint? _seconds_since_last_moved;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"seconds_since_last_moved", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint seconds_since_last_moved
        {
            get { return _seconds_since_last_moved ?? default(uint); }
            set { _seconds_since_last_moved = value; OnPropertyChanged("seconds_since_last_moved"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seconds_since_last_movedSpecified
        {
            get { return _seconds_since_last_moved != null; }
            set { if (value == (_seconds_since_last_moved==null)) _seconds_since_last_moved = value ? this.seconds_since_last_moved : (uint?)null; }
        }
        private bool ShouldSerializeseconds_since_last_moved() { return seconds_since_last_movedSpecified; }
        private void Resetseconds_since_last_moved() { seconds_since_last_movedSpecified = false; }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The protected OnPropertyChanged method raises the event by invoking the delegate.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raised from every setter, including the reference-typed velocity.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Created on demand by the protobuf-net helper; it keeps wire fields outside members 1 to
        /// 5.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
