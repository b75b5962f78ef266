/*
 * Defines the protobuf-net message contracts for recording fragments, their per-track timing
 * entries, data references and small count/value pairs, all serialized by tag number. Each scalar
 * field is held as a nullable backing field so that "never set" stays distinct from zero. The
 * getter maps null to zero, the setter stores the value and raises PropertyChanged, and the paired
 * Specified, ShouldSerialize and Reset members expose or clear that state for the serializer.
 * Repeated fields are read-only lists that callers fill in place. Every class keeps an extension
 * object so that tags it does not declare survive a read-then-write round trip.
 */
namespace Pb.CmnStor {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Message holding an optional numeric id and an ordered list of tiers; tag numbers 1 and 2 are
    /// the wire identity, so renumbering them makes previously written data unreadable.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContractAttribute(Name=@"RecordingFragment")]
    public class RecordingFragment : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Null means the field was never set or was reset, and it is then left out of the output;
        /// a stored 0 is still written.
        /// </summary>
        private System.Nullable<uint> _fragment_id;
        /// <summary>
        /// Created lazily through GetExtensionObject; it carries any tags read from input that this
        /// class does not declare, so writing the object back out keeps them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and exposed without a setter, so the list instance is never replaced; the
        /// serializer and callers add to it, and an empty list writes nothing for tag 2.
        /// </summary>
        private readonly System.Collections.Generic.List<RecordingFragment.Tier> _tiers = new System.Collections.Generic.List<RecordingFragment.Tier>();
        
        public RecordingFragment() {
        }
        
        /// <summary>
        /// TwosComplement means a plain varint, so an id below 128 takes one byte on the wire;
        /// changing the DataFormat later would change how existing bytes decode.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"fragment_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint fragment_id {
            get {
                // Reads as 0 both when unset and when explicitly set to 0; check
                // fragment_idSpecified to tell the two apart.
                return _fragment_id ?? default(uint);
            }
            set {
                // Any assignment, including 0, makes the field specified, so it will be written;
                // to omit it again, set fragment_idSpecified to false.
                _fragment_id = value;
                this.OnPropertyChanged("fragment_id");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool fragment_idSpecified {
            get {
                return _fragment_id != null;
            }
            set {
                // Acts only when the requested state differs from the current one. With the field
                // null, setting true gives true == true, so the field becomes the getter's 0 and
                // will now be written. With the field at 7, setting true gives true == false, so
                // it stays 7. Setting false on 7 clears it to null. Unlike the value setter, this
                // raises no PropertyChanged.
                if (value == (_fragment_id== null)) {
                    _fragment_id = value ? this.fragment_id : ((uint?)null);
                }
            }
        }
        /// <summary>
        /// Found by naming convention by protobuf-net and by System.ComponentModel; returning false
        /// keeps the field out of the output, so an unset id is never written as 0.
        /// </summary>
        private bool ShouldSerializefragment_id() {
            return this.fragment_idSpecified;
        }
        /// <summary>
        /// Called by the ComponentModel reset convention; it routes through the Specified setter,
        /// which nulls the backing field.
        /// </summary>
        private void Resetfragment_id() {
            this.fragment_idSpecified = false;
        }
        
        /// <summary>
        /// Repeated nested message; list order is the order written, and reading from input adds to
        /// this same list rather than assigning a new one.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, Name=@"tiers", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<RecordingFragment.Tier> tiers {
            get {
                return _tiers;
            }
        }
        
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local before the null check, so a subscriber removed on
            // another thread between the check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Explicit interface implementation so the extension storage stays off the public surface;
        /// the library helper creates the object in the field only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Nested message whose contract name is also "Tier", like DataReference.Tier, but it is a
        /// separate C# type with its own fields: tag 1 lists file references and tag 2 lists
        /// pallets.
        /// </summary>
        [Serializable()]
        [ProtoBuf.ProtoContractAttribute(Name=@"Tier")]
        public class Tier : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Both lists are readonly and start empty, so a Tier with nothing added writes no
            /// bytes for tags 1 or 2.
            /// </summary>
            private readonly System.Collections.Generic.List<Pb.CmnSys.Stor.DataFileRef> _files = new System.Collections.Generic.List<Pb.CmnSys.Stor.DataFileRef>();
            private readonly System.Collections.Generic.List<PalletDesc> _pallets = new System.Collections.Generic.List<PalletDesc>();
            
            public Tier() {
            }
            
            [ProtoBuf.ProtoMemberAttribute(1, Name=@"files", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<Pb.CmnSys.Stor.DataFileRef> files {
                get {
                    return _files;
                }
            }
            
            [ProtoBuf.ProtoMemberAttribute(2, Name=@"pallets", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<PalletDesc> pallets {
                get {
                    return _pallets;
                }
            }
            
            #region INotifyPropertyChanged Members
            /// <summary>
            /// Tier has no scalar properties, and adding to its lists goes through List methods, so
            /// nothing in the shown code raises this event.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
            }
            #endregion

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// Entry combining an optional header location (offset, index, size) with a list of per-track
    /// timing records; each of the three header scalars can be set or left unset on its own.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContractAttribute(Name=@"RecordingFragmentEntry")]
    public class RecordingFragmentEntry : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Each header field has its own nullable backing field, so an entry can carry, for
        /// example, an offset without a size, and only the specified ones are written.
        /// </summary>
        private System.Nullable<ulong> _header_file_offset;
        private System.Nullable<uint> _header_file_index;
        private System.Nullable<uint> _header_size;
        private ProtoBuf.IExtension extensionObject;
        private readonly System.Collections.Generic.List<RecordingFragmentEntry.Track> _tracks = new System.Collections.Generic.List<RecordingFragmentEntry.Track>();
        
        public RecordingFragmentEntry() {
        }
        
        /// <summary>
        /// A ulong under TwosComplement is a varint: values below 128 take 1 byte, and the largest
        /// values take 10.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"header_file_offset", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public ulong header_file_offset {
            get {
                // Unset yields 0, which a reader cannot tell apart from a real offset of 0 without
                // header_file_offsetSpecified.
                return _header_file_offset ?? default(ulong);
            }
            set {
                _header_file_offset = value;
                this.OnPropertyChanged("header_file_offset");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool header_file_offsetSpecified {
            get {
                return _header_file_offset != null;
            }
            set {
                // Same toggle as the other Specified setters: setting true on null stores 0,
                // setting false on any value stores null, and setting the current state does
                // nothing.
                if (value == (_header_file_offset== null)) {
                    _header_file_offset = value ? this.header_file_offset : ((ulong?)null);
                }
            }
        }
        private bool ShouldSerializeheader_file_offset() {
            return this.header_file_offsetSpecified;
        }
        private void Resetheader_file_offset() {
            this.header_file_offsetSpecified = false;
        }
        
        /// <summary>
        /// Tag 2; index and offset are written separately, and nothing here checks that they agree
        /// with each other.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"header_file_index", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint header_file_index {
            get {
                return _header_file_index ?? default(uint);
            }
            set {
                _header_file_index = value;
                this.OnPropertyChanged("header_file_index");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool header_file_indexSpecified {
            get {
                return _header_file_index != null;
            }
            set {
                if (value == (_header_file_index== null)) {
                    // Turning this on from null stores 0, so header_file_index will then be
                    // written as 0 until a real value is assigned.
                    _header_file_index = value ? this.header_file_index : ((uint?)null);
                }
            }
        }
        private bool ShouldSerializeheader_file_index() {
            return this.header_file_indexSpecified;
        }
        private void Resetheader_file_index() {
            this.header_file_indexSpecified = false;
        }
        
        /// <summary>
        /// Tag 3, varint-encoded like the other header fields; a size of 0 is written only when
        /// explicitly set or switched on through header_sizeSpecified.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name=@"header_size", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint header_size {
            get {
                return _header_size ?? default(uint);
            }
            set {
                _header_size = value;
                this.OnPropertyChanged("header_size");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool header_sizeSpecified {
            get {
                return _header_size != null;
            }
            set {
                if (value == (_header_size== null)) {
                    _header_size = value ? this.header_size : ((uint?)null);
                }
            }
        }
        private bool ShouldSerializeheader_size() {
            return this.header_sizeSpecified;
        }
        private void Resetheader_size() {
            // Clears header_size to null through the Specified setter, so it drops out of the next
            // write.
            this.header_sizeSpecified = false;
        }
        
        /// <summary>
        /// Tag 4, a repeated Track message; tracks are written in list order, and the code does no
        /// sorting or de-duplication by track_id.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(4, Name=@"tracks", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<RecordingFragmentEntry.Track> tracks {
            get {
                return _tracks;
            }
        }
        
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Per-track record with an id and three tick-valued fields; all four are optional, and the
        /// code does not derive any of them from the others, so duration is stored exactly as
        /// assigned.
        /// </summary>
        [Serializable()]
        [ProtoBuf.ProtoContractAttribute(Name=@"Track")]
        public class Track : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
            private System.Nullable<uint> _track_id;
            private System.Nullable<ulong> _start_tick;
            private System.Nullable<ulong> _end_tick;
            private System.Nullable<ulong> _duration;
            private ProtoBuf.IExtension extensionObject;
            
            public Track() {
            }
            
            /// <summary>
            /// The id uses a varint, so small ids are compact.
            /// </summary>
            [ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"track_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
            public uint track_id {
                get {
                    return _track_id ?? default(uint);
                }
                set {
                    _track_id = value;
                    this.OnPropertyChanged("track_id");
                }
            }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            [System.ComponentModel.Browsable(false)]
            public bool track_idSpecified {
                get {
                    return _track_id != null;
                }
                set {
                    if (value == (_track_id== null)) {
                        _track_id = value ? this.track_id : ((uint?)null);
                    }
                }
            }
            private bool ShouldSerializetrack_id() {
                return this.track_idSpecified;
            }
            private void Resettrack_id() {
                this.track_idSpecified = false;
            }
            
            /// <summary>
            /// FixedSize writes this ulong as exactly 8 bytes whatever its value, unlike the varint
            /// fields here, which grow to 10 bytes for the largest values; switching formats would
            /// break decoding of existing data.
            /// </summary>
            [ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"start_tick", DataFormat=ProtoBuf.DataFormat.FixedSize)]
            public ulong start_tick {
                get {
                    return _start_tick ?? default(ulong);
                }
                set {
                    _start_tick = value;
                    this.OnPropertyChanged("start_tick");
                }
            }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            [System.ComponentModel.Browsable(false)]
            public bool start_tickSpecified {
                get {
                    return _start_tick != null;
                }
                set {
                    // Switching start_tick on from null stores 0, which is then written as a full
                    // 8-byte field.
                    if (value == (_start_tick== null)) {
                        _start_tick = value ? this.start_tick : ((ulong?)null);
                    }
                }
            }
            private bool ShouldSerializestart_tick() {
                return this.start_tickSpecified;
            }
            private void Resetstart_tick() {
                this.start_tickSpecified = false;
            }

            /// <summary>
            /// Tag 3, also fixed 8 bytes; it has its own Specified flag, so an end tick can be
            /// present without a start tick.
            /// </summary>
            [ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name=@"end_tick", DataFormat=ProtoBuf.DataFormat.FixedSize)]
            public ulong end_tick {
                get {
                    return _end_tick ?? default(ulong);
                }
                set {
                    _end_tick = value;
                    this.OnPropertyChanged("end_tick");
                }
            }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            [System.ComponentModel.Browsable(false)]
            public bool end_tickSpecified {
                get {
                    return _end_tick != null;
                }
                set {
                    if (value == (_end_tick== null)) {
                        _end_tick = value ? this.end_tick : ((ulong?)null);
                    }
                }
            }
            private bool ShouldSerializeend_tick() {
                return this.end_tickSpecified;
            }
            private void Resetend_tick() {
                this.end_tickSpecified = false;
            }

            /// <summary>
            /// Tag 4, fixed-size like the tick fields; no check relates it to start_tick or
            /// end_tick, so callers keep any consistency themselves.
            /// </summary>
            [ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name=@"duration", DataFormat=ProtoBuf.DataFormat.FixedSize)]
            public ulong duration {
                get {
                    return _duration ?? default(ulong);
                }
                set {
                    _duration = value;
                    this.OnPropertyChanged("duration");
                }
            }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            [System.ComponentModel.Browsable(false)]
            public bool durationSpecified {
                get {
                    return _duration != null;
                }
                set {
                    if (value == (_duration== null)) {
                        // Setting false here nulls the duration even if a nonzero value was held,
                        // so that value is lost, not merely hidden.
                        _duration = value ? this.duration : ((ulong?)null);
                    }
                }
            }
            private bool ShouldSerializeduration() {
                return this.durationSpecified;
            }
            private void Resetduration() {
                this.durationSpecified = false;
            }
            
            #region INotifyPropertyChanged Members
            /// <summary>
            /// Raised only by the four value setters above; toggling a Specified flag or calling a
            /// Reset method raises nothing.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
            }
            #endregion

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// Message collecting tiers, fragment entries and file references as three independent repeated
    /// fields under tags 1 to 3, with no scalar fields of its own.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContractAttribute(Name=@"DataReference")]
    public class DataReference : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// All three lists are readonly and start empty; a DataReference with nothing added
        /// serializes to no field bytes apart from any preserved extension data.
        /// </summary>
        private readonly System.Collections.Generic.List<DataReference.Tier> _tiers = new System.Collections.Generic.List<DataReference.Tier>();
        private readonly System.Collections.Generic.List<RecordingFragmentEntry> _fragments = new System.Collections.Generic.List<RecordingFragmentEntry>();
        private readonly System.Collections.Generic.List<Pb.CmnSys.Stor.DataFileRef> _files = new System.Collections.Generic.List<Pb.CmnSys.Stor.DataFileRef>();
        
        public DataReference() {
        }
        
        [ProtoBuf.ProtoMemberAttribute(1, Name=@"tiers", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<DataReference.Tier> tiers {
            get {
                return _tiers;
            }
        }
        
        /// <summary>
        /// Each element is a full RecordingFragmentEntry carrying its own header fields and tracks,
        /// written in list order.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, Name=@"fragments", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<RecordingFragmentEntry> fragments {
            get {
                return _fragments;
            }
        }
        
        /// <summary>
        /// Files held at this level are separate from those inside each Tier; the code neither
        /// merges the two lists nor checks them for duplicates.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3, Name=@"files", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<Pb.CmnSys.Stor.DataFileRef> files {
            get {
                return _files;
            }
        }
        
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Holds only a list of file references under tag 1; its contract name matches
        /// RecordingFragment.Tier, but it has no pallets field, so the two are separate messages.
        /// </summary>
        [Serializable()]
        [ProtoBuf.ProtoContractAttribute(Name=@"Tier")]
        public class Tier : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
            private ProtoBuf.IExtension extensionObject;
            private readonly System.Collections.Generic.List<Pb.CmnSys.Stor.DataFileRef> _files = new System.Collections.Generic.List<Pb.CmnSys.Stor.DataFileRef>();
            
            public Tier() {
            }
            
            [ProtoBuf.ProtoMemberAttribute(1, Name=@"files", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<Pb.CmnSys.Stor.DataFileRef> files {
                get {
                    return _files;
                }
            }
            
            #region INotifyPropertyChanged Members
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                var handler = PropertyChanged;
                if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
            }
            #endregion

            /// <summary>
            /// Keeps unknown tags for this nested Tier separately from the enclosing
            /// DataReference's extension object.
            /// </summary>
            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// Pairs an unsigned count with a signed delta; each is optional, and their encodings differ to
    /// suit their ranges.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContractAttribute(Name=@"CountDeltaS32")]
    public class CountDeltaS32 : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
        private System.Nullable<uint> _count;
        private System.Nullable<int> _delta;
        private ProtoBuf.IExtension extensionObject;
        
        public CountDeltaS32() {
        }
        
        /// <summary>
        /// The count is unsigned, so a plain varint is already compact and needs no ZigZag.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint count {
            get {
                return _count ?? default(uint);
            }
            set {
                _count = value;
                this.OnPropertyChanged("count");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool countSpecified {
            get {
                return _count != null;
            }
            set {
                if (value == (_count== null)) {
                    _count = value ? this.count : ((uint?)null);
                }
            }
        }
        private bool ShouldSerializecount() {
            return this.countSpecified;
        }
        private void Resetcount() {
            this.countSpecified = false;
        }
        
        /// <summary>
        /// ZigZag maps 0, -1, 1 and -2 to 0, 1, 2 and 3, so a delta of -1 takes one byte, where a
        /// plain varint of a negative int takes ten; changing this format would decode existing
        /// bytes as different numbers.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"delta", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int delta {
            get {
                return _delta ?? default(int);
            }
            set {
                _delta = value;
                this.OnPropertyChanged("delta");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool deltaSpecified {
            get {
                return _delta != null;
            }
            set {
                if (value == (_delta== null)) {
                    // Turning deltaSpecified on from null stores 0, which ZigZag writes as a
                    // single byte.
                    _delta = value ? this.delta : ((int?)null);
                }
            }
        }
        private bool ShouldSerializedelta() {
            return this.deltaSpecified;
        }
        private void Resetdelta() {
            this.deltaSpecified = false;
        }
        
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs an unsigned count with an unsigned value, both as plain varints; each can be set or
    /// unset on its own.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContractAttribute(Name=@"CountValU32")]
    public class CountValU32 : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
        private System.Nullable<uint> _count;
        private System.Nullable<uint> _val;
        private ProtoBuf.IExtension extensionObject;
        
        public CountValU32() {
        }
        
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint count {
            get {
                return _count ?? default(uint);
            }
            set {
                _count = value;
                this.OnPropertyChanged("count");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool countSpecified {
            get {
                return _count != null;
            }
            set {
                if (value == (_count== null)) {
                    _count = value ? this.count : ((uint?)null);
                }
            }
        }
        private bool ShouldSerializecount() {
            return this.countSpecified;
        }
        private void Resetcount() {
            this.countSpecified = false;
        }
        
        /// <summary>
        /// Unsigned, so TwosComplement is used here, whereas CountValS32.val under the same tag 2
        /// uses ZigZag; the two messages are not interchangeable on the wire.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"val", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint val {
            get {
                return _val ?? default(uint);
            }
            set {
                _val = value;
                this.OnPropertyChanged("val");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool valSpecified {
            get {
                return _val != null;
            }
            set {
                if (value == (_val== null)) {
                    // Same toggle as elsewhere: setting true on null stores 0, and setting false
                    // clears any value to null.
                    _val = value ? this.val : ((uint?)null);
                }
            }
        }
        private bool ShouldSerializeval() {
            return this.valSpecified;
        }
        private void Resetval() {
            this.valSpecified = false;
        }
        
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Same shape as CountValU32, but val is a signed int encoded with ZigZag, so small negative
    /// values stay short.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContractAttribute(Name=@"CountValS32")]
    public class CountValS32 : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
        private System.Nullable<uint> _count;
        private System.Nullable<int> _val;
        private ProtoBuf.IExtension extensionObject;
        
        public CountValS32() {
        }
        
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"count", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint count {
            get {
                return _count ?? default(uint);
            }
            set {
                _count = value;
                this.OnPropertyChanged("count");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool countSpecified {
            get {
                return _count != null;
            }
            set {
                if (value == (_count== null)) {
                    _count = value ? this.count : ((uint?)null);
                }
            }
        }
        private bool ShouldSerializecount() {
            return this.countSpecified;
        }
        private void Resetcount() {
            this.countSpecified = false;
        }
        
        /// <summary>
        /// With ZigZag, a val of -2 becomes 3 and is written as one byte; bytes from CountValU32
        /// decoded here would yield different numbers.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"val", DataFormat=ProtoBuf.DataFormat.ZigZag)]
        public int val {
            get {
                return _val ?? default(int);
            }
            set {
                _val = value;
                this.OnPropertyChanged("val");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool valSpecified {
            get {
                return _val != null;
            }
            set {
                if (value == (_val== null)) {
                    // Clearing through this flag drops any stored val, negative or positive, to
                    // null, so it is omitted from the next write.
                    _val = value ? this.val : ((int?)null);
                }
            }
        }
        private bool ShouldSerializeval() {
            return this.valSpecified;
        }
        private void Resetval() {
            this.valSpecified = false;
        }
        
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// As in the other classes, extension storage is created only on request, and it carries
        /// tags this contract does not declare through a round trip.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
