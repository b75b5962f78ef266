/*
 * A protobuf-net message of optional unsigned counters and times under fields 1–8, 12 and 16–21,
 * plus a repeated nested Tier message under field 127. Each scalar is kept in a nullable backing
 * field, so an unset value can be told apart from a stored zero. The public property returns 0
 * while unset, the matching Specified property reports and toggles presence, and a private
 * ShouldSerialize method lets protobuf-net skip absent fields. Value setters raise
 * PropertyChanged; presence toggles and list edits do not. Tier repeats the same pattern for four
 * per-element values.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Stor
{
    [Serializable]
    [ProtoBuf.ProtoContract(Name = @"Usage")]
    public class Usage : ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 was never assigned or was cleared through last_recording_idSpecified;
        /// the value property then reads 0.
        /// </summary>
        private ulong? _last_recording_id;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event fires only when a handler is attached. It receives the property name as a
        /// string literal, so renaming a property also means updating that literal.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// TwosComplement writes the value as a plain varint: 5 takes one byte, 300 takes two, and
        /// anything at or above 2^63 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"last_recording_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong last_recording_id
        {
            get { return _last_recording_id ?? default(ulong); }
            // Every assignment marks the field present and raises PropertyChanged, even if the
            // value is unchanged or 0. Assigning 0 therefore still puts field 1 on the wire with
            // value 0.
            set { _last_recording_id = value; OnPropertyChanged("last_recording_id"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool last_recording_idSpecified
        {
            get { return _last_recording_id != null; }
            set
            {
                // This acts only when the requested presence differs from the current state.
                // Setting true on an unset field stores the getter's result, 0; setting true on a
                // field already holding 42 keeps 42; setting false discards the value. No
                // PropertyChanged is raised on this path.
                if(value == (_last_recording_id == null))
                    _last_recording_id = value
                        ? last_recording_id
                        : (ulong?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize methods by name, so these private members must keep
        /// the same suffix as their property. Reset clears presence exactly as setting the
        /// Specified property to false does.
        /// </summary>
        private bool ShouldSerializelast_recording_id() { return last_recording_idSpecified; }
        private void Resetlast_recording_id() { last_recording_idSpecified = false; }

        /// <summary>
        /// Field 2 uses the same nullable presence pattern as field 1, reading 0 while unset.
        /// </summary>
        private ulong? _last_upgraded_recording_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"last_upgraded_recording_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong last_upgraded_recording_id
        {
            get { return _last_upgraded_recording_id ?? default(ulong); }
            set { _last_upgraded_recording_id = value; OnPropertyChanged("last_upgraded_recording_id"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool last_upgraded_recording_idSpecified
        {
            get { return _last_upgraded_recording_id != null; }
            set
            {
                if(value == (_last_upgraded_recording_id == null))
                    _last_upgraded_recording_id = value
                        ? last_upgraded_recording_id
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializelast_upgraded_recording_id() { return last_upgraded_recording_idSpecified; }
        private void Resetlast_upgraded_recording_id() { last_upgraded_recording_idSpecified = false; }

        private ulong? _deletion_horizon;
        /// <summary>
        /// FixedSize makes field 3 the only scalar in Usage written as a fixed 8-byte fixed64
        /// instead of a varint. It costs 8 bytes whatever its value, where a varint of 5 would take
        /// one. Changing this DataFormat changes the wire type of field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"deletion_horizon", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong deletion_horizon
        {
            get { return _deletion_horizon ?? default(ulong); }
            set { _deletion_horizon = value; OnPropertyChanged("deletion_horizon"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool deletion_horizonSpecified
        {
            get { return _deletion_horizon != null; }
            set
            {
                if(value == (_deletion_horizon == null))
                    _deletion_horizon = value
                        ? deletion_horizon
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializedeletion_horizon() { return deletion_horizonSpecified; }
        private void Resetdeletion_horizon() { deletion_horizonSpecified = false; }

        /// <summary>
        /// Fields 4 and 5 are stored independently; nothing in this class keeps time and
        /// time_reference consistent with each other.
        /// </summary>
        private ulong? _time;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong time
        {
            get { return _time ?? default(ulong); }
            set { _time = value; OnPropertyChanged("time"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool timeSpecified
        {
            get { return _time != null; }
            set
            {
                if(value == (_time == null))
                    _time = value
                        ? time
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializetime() { return timeSpecified; }
        private void Resettime() { timeSpecified = false; }

        private ulong? _time_reference;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"time_reference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong time_reference
        {
            get { return _time_reference ?? default(ulong); }
            set { _time_reference = value; OnPropertyChanged("time_reference"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool time_referenceSpecified
        {
            get { return _time_reference != null; }
            set
            {
                if(value == (_time_reference == null))
                    _time_reference = value
                        ? time_reference
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializetime_reference() { return time_referenceSpecified; }
        private void Resettime_reference() { time_referenceSpecified = false; }

        /// <summary>
        /// The protected_current and protected_removed pairs for time (fields 6 and 7) and for
        /// recordings (fields 18 and 19) are separate values. This class enforces no sum or
        /// ordering between them.
        /// </summary>
        private ulong? _time_protected_current;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"time_protected_current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong time_protected_current
        {
            get { return _time_protected_current ?? default(ulong); }
            set { _time_protected_current = value; OnPropertyChanged("time_protected_current"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool time_protected_currentSpecified
        {
            get { return _time_protected_current != null; }
            set
            {
                if(value == (_time_protected_current == null))
                    _time_protected_current = value
                        ? time_protected_current
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializetime_protected_current() { return time_protected_currentSpecified; }
        private void Resettime_protected_current() { time_protected_currentSpecified = false; }

        private ulong? _time_protected_removed;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"time_protected_removed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong time_protected_removed
        {
            get { return _time_protected_removed ?? default(ulong); }
            set { _time_protected_removed = value; OnPropertyChanged("time_protected_removed"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool time_protected_removedSpecified
        {
            get { return _time_protected_removed != null; }
            set
            {
                if(value == (_time_protected_removed == null))
                    _time_protected_removed = value
                        ? time_protected_removed
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializetime_protected_removed() { return time_protected_removedSpecified; }
        private void Resettime_protected_removed() { time_protected_removedSpecified = false; }

        /// <summary>
        /// No range check is made. Any ulong is accepted and written as a varint of one to ten
        /// bytes.
        /// </summary>
        private ulong? _bytes;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bytes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong bytes
        {
            get { return _bytes ?? default(ulong); }
            set { _bytes = value; OnPropertyChanged("bytes"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool bytesSpecified
        {
            get { return _bytes != null; }
            set
            {
                if(value == (_bytes == null))
                    _bytes = value
                        ? bytes
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializebytes() { return bytesSpecified; }
        private void Resetbytes() { bytesSpecified = false; }

        /// <summary>
        /// Repeated Tier messages under field 127. Field numbers above 15 need a two-byte key: here
        /// it is 127×8+2 = 1018, written before every Tier element. The list is created once and
        /// has no setter, so edits raise no PropertyChanged and deserialization appends to existing
        /// contents.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Tier> _tiers = new global::System.Collections.Generic.List<Tier>();
        [global::ProtoBuf.ProtoMember(127, Name = @"tiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Tier> tiers
        {
            get { return _tiers; }
        }

        /// <summary>
        /// Field 12 is declared between fields 8 and 16, but protobuf-net identifies members by
        /// field number, not by where they appear in the class.
        /// </summary>
        private ulong? _frames;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"frames", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong frames
        {
            get { return _frames ?? default(ulong); }
            set { _frames = value; OnPropertyChanged("frames"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool framesSpecified
        {
            get { return _frames != null; }
            set
            {
                if(value == (_frames == null))
                    _frames = value
                        ? frames
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializeframes() { return framesSpecified; }
        private void Resetframes() { framesSpecified = false; }

        /// <summary>
        /// recordings and the three fields after it are uint, so each fits in at most five varint
        /// bytes. From field 16 up the key needs two bytes, for example 16×8+0 = 128.
        /// </summary>
        private uint? _recordings;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"recordings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint recordings
        {
            get { return _recordings ?? default(uint); }
            set { _recordings = value; OnPropertyChanged("recordings"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool recordingsSpecified
        {
            get { return _recordings != null; }
            set
            {
                if(value == (_recordings == null))
                    _recordings = value
                        ? recordings
                        : (uint?)null;
            }
        }
        private bool ShouldSerializerecordings() { return recordingsSpecified; }
        private void Resetrecordings() { recordingsSpecified = false; }

        private uint? _recordings_reference;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"recordings_reference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint recordings_reference
        {
            get { return _recordings_reference ?? default(uint); }
            set { _recordings_reference = value; OnPropertyChanged("recordings_reference"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool recordings_referenceSpecified
        {
            get { return _recordings_reference != null; }
            set
            {
                if(value == (_recordings_reference == null))
                    _recordings_reference = value
                        ? recordings_reference
                        : (uint?)null;
            }
        }
        private bool ShouldSerializerecordings_reference() { return recordings_referenceSpecified; }
        private void Resetrecordings_reference() { recordings_referenceSpecified = false; }

        private uint? _recordings_protected_current;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"recordings_protected_current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint recordings_protected_current
        {
            get { return _recordings_protected_current ?? default(uint); }
            set { _recordings_protected_current = value; OnPropertyChanged("recordings_protected_current"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool recordings_protected_currentSpecified
        {
            get { return _recordings_protected_current != null; }
            set
            {
                if(value == (_recordings_protected_current == null))
                    _recordings_protected_current = value
                        ? recordings_protected_current
                        : (uint?)null;
            }
        }
        private bool ShouldSerializerecordings_protected_current() { return recordings_protected_currentSpecified; }
        private void Resetrecordings_protected_current() { recordings_protected_currentSpecified = false; }

        private uint? _recordings_protected_removed;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"recordings_protected_removed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint recordings_protected_removed
        {
            get { return _recordings_protected_removed ?? default(uint); }
            set { _recordings_protected_removed = value; OnPropertyChanged("recordings_protected_removed"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool recordings_protected_removedSpecified
        {
            get { return _recordings_protected_removed != null; }
            set
            {
                if(value == (_recordings_protected_removed == null))
                    _recordings_protected_removed = value
                        ? recordings_protected_removed
                        : (uint?)null;
            }
        }
        private bool ShouldSerializerecordings_protected_removed() { return recordings_protected_removedSpecified; }
        private void Resetrecordings_protected_removed() { recordings_protected_removedSpecified = false; }

        /// <summary>
        /// num_used_tiers is stored on its own. Nothing here derives it from tiers.Count or checks
        /// that the two agree.
        /// </summary>
        private uint? _num_used_tiers;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"num_used_tiers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint num_used_tiers
        {
            get { return _num_used_tiers ?? default(uint); }
            set { _num_used_tiers = value; OnPropertyChanged("num_used_tiers"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool num_used_tiersSpecified
        {
            get { return _num_used_tiers != null; }
            set
            {
                if(value == (_num_used_tiers == null))
                    _num_used_tiers = value
                        ? num_used_tiers
                        : (uint?)null;
            }
        }
        private bool ShouldSerializenum_used_tiers() { return num_used_tiersSpecified; }
        private void Resetnum_used_tiers() { num_used_tiersSpecified = false; }

        /// <summary>
        /// Reading largest_event_id while unset gives 0. Only largest_event_idSpecified tells that
        /// apart from a stored 0.
        /// </summary>
        private ulong? _largest_event_id;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"largest_event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong largest_event_id
        {
            get { return _largest_event_id ?? default(ulong); }
            set { _largest_event_id = value; OnPropertyChanged("largest_event_id"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool largest_event_idSpecified
        {
            get { return _largest_event_id != null; }
            set
            {
                if(value == (_largest_event_id == null))
                    _largest_event_id = value
                        ? largest_event_id
                        : (ulong?)null;
            }
        }
        private bool ShouldSerializelargest_event_id() { return largest_event_idSpecified; }
        private void Resetlargest_event_id() { largest_event_idSpecified = false; }
        /// <summary>
        /// Usage's store for undeclared wire fields. Each Tier element keeps its own separate one.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// One element of Usage.tiers, with its own optional time, bytes, frames and recordings
        /// values and its own PropertyChanged event. A change inside a Tier does not raise Usage's
        /// event.
        /// </summary>
        [Serializable]
        [global::ProtoBuf.ProtoContract(Name = @"Tier")]
        public class Tier : global::ProtoBuf.IExtensible, INotifyPropertyChanged
        {
            /// <summary>
            /// Null means field 1 of the Tier is unset; the getter then returns 0 and
            /// ShouldSerializetime keeps the field off the wire.
            /// </summary>
            private ulong? _time;
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong time
            {
                get { return _time ?? default(ulong); }
                set { _time = value; OnPropertyChanged("time"); }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool timeSpecified
            {
                get { return _time != null; }
                set
                {
                    // The same presence toggle as in Usage: setting true on an unset field stores
                    // 0, setting false drops the value, and no event is raised.
                    if(value == (_time == null))
                        _time = value
                            ? time
                            : (ulong?)null;
                }
            }
            private bool ShouldSerializetime() { return timeSpecified; }
            private void Resettime() { timeSpecified = false; }

            private ulong? _bytes;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bytes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong bytes
            {
                get { return _bytes ?? default(ulong); }
                set { _bytes = value; OnPropertyChanged("bytes"); }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool bytesSpecified
            {
                get { return _bytes != null; }
                set
                {
                    if(value == (_bytes == null))
                        _bytes = value
                            ? bytes
                            : (ulong?)null;
                }
            }
            private bool ShouldSerializebytes() { return bytesSpecified; }
            private void Resetbytes() { bytesSpecified = false; }

            /// <summary>
            /// frames is ulong on Usage (field 12) but uint here (field 3), so a Tier cannot hold a
            /// frame count above 4,294,967,295.
            /// </summary>
            private uint? _frames;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"frames", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint frames
            {
                get { return _frames ?? default(uint); }
                set { _frames = value; OnPropertyChanged("frames"); }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool framesSpecified
            {
                get { return _frames != null; }
                set
                {
                    if(value == (_frames == null))
                        _frames = value
                            ? frames
                            : (uint?)null;
                }
            }
            private bool ShouldSerializeframes() { return framesSpecified; }
            private void Resetframes() { framesSpecified = false; }

            /// <summary>
            /// Field 4 of the Tier, with the same uint range and presence rules as frames.
            /// </summary>
            private uint? _recordings;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"recordings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint recordings
            {
                get { return _recordings ?? default(uint); }
                set { _recordings = value; OnPropertyChanged("recordings"); }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool recordingsSpecified
            {
                get { return _recordings != null; }
                set
                {
                    if(value == (_recordings == null))
                        _recordings = value
                            ? recordings
                            : (uint?)null;
                }
            }
            private bool ShouldSerializerecordings() { return recordingsSpecified; }
            private void Resetrecordings() { recordingsSpecified = false; }
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Returns this Tier's own extension store, creating it only when createIfMissing is
            /// true.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Implemented explicitly, so it is reached only through an IExtensible reference.
        /// protobuf-net calls it to hold Usage fields the contract does not declare.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
