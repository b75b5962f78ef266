/*
 * Defines the query messages that protobuf-net reads and writes: an appearance search, a facet
 * search, and three recording lookups. The recording lookups cover all recordings of one device,
 * recordings within a time range, and the event next to a point in time. Each optional scalar is
 * kept in a nullable backing field, so "never set" stays distinct from "set to zero". The public
 * property hides this by returning a default, while a paired Specified flag and ShouldSerialize
 * and Reset methods expose presence to serializers. Every property setter raises PropertyChanged,
 * and each class keeps an extension object so fields it does not declare survive a read followed
 * by a write. The warning codes switched off here are switched back on at the end, so they apply
 * only to these types.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.Queries
{


    /// <summary>
    /// Search request over a set of devices and a time window, carrying reference appearances, an
    /// optional image and limits on confidence and result count. protobuf-net matches members by
    /// the tag number in each ProtoMember, not by their order in the class, so the tags are the
    /// wire contract and renumbering one breaks existing data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryAppearanceSearch")]
    public class QueryAppearanceSearch : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means start_time was never set or was cleared; 0 is a real value that is still
        /// written to the wire.
        /// </summary>
        private ulong? _start_time;

        private ulong? _end_time;

        private float? _min_confidence;

        /// <summary>
        /// default(uint?) is null, the same starting state as the fields that have no initializer.
        /// </summary>
        private uint? _results_cap = default(uint?);

        /// <summary>
        /// While null, the scan_type getter reports QUERY_SEARCH_SCAN_TYPE_UNKNOWN.
        /// </summary>
        private QuerySearchScanType? _scan_type;

        private ulong? _interval_time = default(ulong?);

        /// <summary>
        /// Null and "" both read as "" through search_reason, but only a non-null value counts as
        /// present and is written.
        /// </summary>
        private string _search_reason;

        /// <summary>
        /// Holds whatever array reference was assigned, so later changes the caller makes to that
        /// array show up in the message.
        /// </summary>
        private byte[] _image;

        /// <summary>
        /// Created with the object and has no setter, so it is never null and a reader fills it in
        /// place; with zero items the repeated field writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"search_device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Gid> search_device_gids { get; } = new global::System.Collections.Generic.List<Gid>();

        /// <summary>
        /// Backing list for appearance_infos (tag 6); readonly fixes the reference while its
        /// contents stay changeable.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AppearanceInfo> _appearance_infos = new global::System.Collections.Generic.List<AppearanceInfo>();
        /// <summary>
        /// FixedSize makes the value a fixed64, always 8 bytes however small the number, instead of
        /// a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong start_time
        {
            // Reads 0 when unset, so code that must tell "absent" from "zero" has to check
            // start_timeSpecified.
            get => _start_time ?? default(ulong);
            set
            {
                _start_time = value;
                // Raised on every assignment, even when the value is unchanged; any assignment
                // also marks the field present.
                OnPropertyChanged(nameof(start_time));
            }
        }
        /// <summary>
        /// XmlIgnore keeps the presence flag out of XML output as its own element, and
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
            get => _start_time != null;
            set
            {
                // The comparison is true only when the requested state differs from the current
                // one. For example, true while unset stores the getter's 0 and makes the field
                // present; false while set stores null. Any other call changes nothing.
                if (value == (_start_time == null))
                    _start_time = value ? this.start_time : (ulong?)null;
            }
        }
        /// <summary>
        /// Found by name through the ShouldSerialize convention: an unset field is skipped when
        /// writing, while one explicitly set to 0 is written.
        /// </summary>
        private bool ShouldSerializestart_time() => start_timeSpecified;
        /// <summary>
        /// Clears presence through the flag, which, unlike the property setter, raises no
        /// PropertyChanged.
        /// </summary>
        private void Resetstart_time() => start_timeSpecified = false;

        /// <summary>
        /// Same fixed64 encoding as start_time; nothing here checks that end_time is not before
        /// start_time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong end_time
        {
            get => _end_time ?? default(ulong);
            set
            {
                _end_time = value;
                OnPropertyChanged(nameof(end_time));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get => _end_time != null;
            set
            {
                if (value == (_end_time == null))
                    _end_time = value ? this.end_time : (ulong?)null;
            }
        }
        private bool ShouldSerializeend_time() => end_timeSpecified;
        private void Resetend_time() => end_timeSpecified = false;

        /// <summary>
        /// Repeated embedded messages under tag 6; the list is exposed read-only and filled in
        /// place.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"appearance_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AppearanceInfo> appearance_infos => _appearance_infos;

        /// <summary>
        /// FixedSize on a float writes a 4-byte fixed32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"min_confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float min_confidence
        {
            // Reads 0 when unset, so an absent confidence filter and a filter of 0 look alike
            // unless min_confidenceSpecified is checked.
            get => _min_confidence ?? default(float);
            set
            {
                _min_confidence = value;
                OnPropertyChanged(nameof(min_confidence));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool min_confidenceSpecified
        {
            get => _min_confidence != null;
            set
            {
                if (value == (_min_confidence == null))
                    _min_confidence = value ? this.min_confidence : (float?)null;
            }
        }
        private bool ShouldSerializemin_confidence() => min_confidenceSpecified;
        private void Resetmin_confidence() => min_confidenceSpecified = false;

        /// <summary>
        /// TwosComplement writes a varint, so small caps are short: 100 takes one byte, 300 takes
        /// two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"results_cap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint results_cap
        {
            // An absent cap reads as 0; only results_capSpecified shows whether a cap was given.
            get => _results_cap ?? default(uint);
            set
            {
                _results_cap = value;
                OnPropertyChanged(nameof(results_cap));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool results_capSpecified
        {
            get => _results_cap != null;
            set
            {
                if (value == (_results_cap == null))
                    _results_cap = value ? this.results_cap : (uint?)null;
            }
        }
        private bool ShouldSerializeresults_cap() => results_capSpecified;
        private void Resetresults_cap() => results_capSpecified = false;

        /// <summary>
        /// The enum is written as a varint of its numeric value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"scan_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QuerySearchScanType scan_type
        {
            // Setting QUERY_SEARCH_SCAN_TYPE_UNKNOWN explicitly makes the field present and
            // written, although it reads the same as unset.
            get => _scan_type ?? QuerySearchScanType.QUERY_SEARCH_SCAN_TYPE_UNKNOWN;
            set
            {
                _scan_type = value;
                OnPropertyChanged(nameof(scan_type));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool scan_typeSpecified
        {
            get => _scan_type != null;
            set
            {
                // Turning the flag on while unset stores QUERY_SEARCH_SCAN_TYPE_UNKNOWN as the
                // present value.
                if (value == (_scan_type == null))
                    _scan_type = value ? this.scan_type : (QuerySearchScanType?)null;
            }
        }
        private bool ShouldSerializescan_type() => scan_typeSpecified;
        private void Resetscan_type() => scan_typeSpecified = false;

        /// <summary>
        /// Same fixed64 encoding as the time bounds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"interval_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong interval_time
        {
            get => _interval_time ?? default(ulong);
            set
            {
                _interval_time = value;
                OnPropertyChanged(nameof(interval_time));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool interval_timeSpecified
        {
            get => _interval_time != null;
            set
            {
                if (value == (_interval_time == null))
                    _interval_time = value ? this.interval_time : (ulong?)null;
            }
        }
        private bool ShouldSerializeinterval_time() => interval_timeSpecified;
        private void Resetinterval_time() => interval_timeSpecified = false;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"search_reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string search_reason
        {
            get => _search_reason ?? "";
            set
            {
                // Assigning null clears presence and still raises PropertyChanged.
                _search_reason = value;
                OnPropertyChanged(nameof(search_reason));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool search_reasonSpecified
        {
            get => _search_reason != null;
            set
            {
                // Turning the flag on while unset stores "", so an empty reason is then written.
                if (value == (_search_reason == null))
                    _search_reason = value ? this.search_reason : (string)null;
            }
        }
        private bool ShouldSerializesearch_reason() => search_reasonSpecified;
        private void Resetsearch_reason() => search_reasonSpecified = false;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] image
        {
            // Returns the field as is, so an unset image reads as null.
            get => _image ?? null;
            set
            {
                _image = value;
                OnPropertyChanged(nameof(image));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool imageSpecified
        {
            get => _image != null;
            set
            {
                // Turning the flag on with no array stored leaves it null, because the getter
                // yields null; to make the image present, assign an array through image.
                if (value == (_image == null))
                    _image = value ? this.image : (byte[])null;
            }
        }
        private bool ShouldSerializeimage() => imageSpecified;
        private void Resetimage() => imageSpecified = false;

        /// <summary>
        /// Holds fields read from the wire that have no member in this class, so they are written
        /// back out; created only when first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers nothing happens; virtual so a subclass can intercept notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        /// <summary>
        /// Explicit interface member used by protobuf-net; with createIfMissing false it may return
        /// null when no unknown fields were stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Search over devices and a time window for items matching the given facet tags, with a result
    /// limit. Its tags run from 1 to 7 and differ from those of QueryAppearanceSearch, so the two
    /// messages cannot be read as each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryFacetSearch")]
    public class QueryFacetSearch : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private ulong? _start_time;

        private ulong? _end_time;

        /// <summary>
        /// Null until set; an unset limit reads as 0 through max_result_count.
        /// </summary>
        private uint? _max_result_count;

        private QuerySearchScanType? _scan_type;

        private ulong? _interval_time;

        /// <summary>
        /// Device list under tag 1, filled in place like the other repeated fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"search_device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Gid> search_device_gids { get; } = new global::System.Collections.Generic.List<Gid>();

        /// <summary>
        /// start_time is tag 2 here but tag 3 in QueryAppearanceSearch; each message keeps its own
        /// numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong start_time
        {
            get => _start_time ?? default(ulong);
            set
            {
                _start_time = value;
                OnPropertyChanged(nameof(start_time));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
            get => _start_time != null;
            set
            {
                if (value == (_start_time == null))
                    _start_time = value ? this.start_time : (ulong?)null;
            }
        }
        private bool ShouldSerializestart_time() => start_timeSpecified;
        private void Resetstart_time() => start_timeSpecified = false;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong end_time
        {
            get => _end_time ?? default(ulong);
            set
            {
                _end_time = value;
                OnPropertyChanged(nameof(end_time));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get => _end_time != null;
            set
            {
                if (value == (_end_time == null))
                    _end_time = value ? this.end_time : (ulong?)null;
            }
        }
        private bool ShouldSerializeend_time() => end_timeSpecified;
        private void Resetend_time() => end_timeSpecified = false;

        /// <summary>
        /// Written as a varint, so counts under 128 take a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"max_result_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_result_count
        {
            get => _max_result_count ?? default(uint);
            set
            {
                _max_result_count = value;
                OnPropertyChanged(nameof(max_result_count));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_result_countSpecified
        {
            get => _max_result_count != null;
            set
            {
                if (value == (_max_result_count == null))
                    _max_result_count = value ? this.max_result_count : (uint?)null;
            }
        }
        private bool ShouldSerializemax_result_count() => max_result_countSpecified;
        private void Resetmax_result_count() => max_result_countSpecified = false;

        /// <summary>
        /// Repeated facet tags using the FacetTag type from the Pb.Media namespace; the list is
        /// never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"search_tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Media.FacetTag> search_tags { get; } = new global::System.Collections.Generic.List<Pb.Media.FacetTag>();

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"scan_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QuerySearchScanType scan_type
        {
            // Unset reads QUERY_SEARCH_SCAN_TYPE_UNKNOWN, as in QueryAppearanceSearch.
            get => _scan_type ?? QuerySearchScanType.QUERY_SEARCH_SCAN_TYPE_UNKNOWN;
            set
            {
                _scan_type = value;
                OnPropertyChanged(nameof(scan_type));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool scan_typeSpecified
        {
            get => _scan_type != null;
            set
            {
                if (value == (_scan_type == null))
                    _scan_type = value ? this.scan_type : (QuerySearchScanType?)null;
            }
        }
        private bool ShouldSerializescan_type() => scan_typeSpecified;
        private void Resetscan_type() => scan_typeSpecified = false;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"interval_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong interval_time
        {
            get => _interval_time ?? default(ulong);
            set
            {
                _interval_time = value;
                OnPropertyChanged(nameof(interval_time));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool interval_timeSpecified
        {
            get => _interval_time != null;
            set
            {
                if (value == (_interval_time == null))
                    _interval_time = value ? this.interval_time : (ulong?)null;
            }
        }
        private bool ShouldSerializeinterval_time() => interval_timeSpecified;
        private void Resetinterval_time() => interval_timeSpecified = false;

        /// <summary>
        /// Preserves unknown fields across a read and write, as in the classes above.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request naming a single device, with no time bounds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryRecordingsAll")]
    public class QueryRecordingsAll : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Has no Specified flag; DefaultValue(null) marks null as the unset value, and any
        /// non-null reference is written as the embedded message.
        /// </summary>
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get => _device_gid;
            set
            {
                // Stores the reference as given and raises PropertyChanged even when it is the
                // same object.
                _device_gid = value;
                OnPropertyChanged(nameof(device_gid));
            }
        }

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request for one device's recordings between two times.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryRecordingsTimeRange")]
    public class QueryRecordingsTimeRange : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Time bounds use the same nullable presence scheme and fixed64 encoding as the search
        /// messages.
        /// </summary>
        private ulong? _start_time;

        private ulong? _end_time;

        /// <summary>
        /// Device reference where null means not given; it has no presence flag.
        /// </summary>
        private Gid _device_gid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong start_time
        {
            get => _start_time ?? default(ulong);
            set
            {
                _start_time = value;
                OnPropertyChanged(nameof(start_time));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
            get => _start_time != null;
            set
            {
                if (value == (_start_time == null))
                    _start_time = value ? this.start_time : (ulong?)null;
            }
        }
        private bool ShouldSerializestart_time() => start_timeSpecified;
        private void Resetstart_time() => start_timeSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong end_time
        {
            get => _end_time ?? default(ulong);
            set
            {
                _end_time = value;
                OnPropertyChanged(nameof(end_time));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get => _end_time != null;
            set
            {
                if (value == (_end_time == null))
                    _end_time = value ? this.end_time : (ulong?)null;
            }
        }
        private bool ShouldSerializeend_time() => end_timeSpecified;
        private void Resetend_time() => end_timeSpecified = false;

        /// <summary>
        /// device_gid is tag 3 here but tag 1 in QueryRecordingsAll.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get => _device_gid;
            set
            {
                _device_gid = value;
                OnPropertyChanged(nameof(device_gid));
            }
        }

        /// <summary>
        /// Preserves unknown fields across a read and write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request for the event next to search_time on one device, in the direction given by
    /// query_dir.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryRecordingsAdjacentEvent")]
    public class QueryRecordingsAdjacentEvent : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private ulong? _search_time;

        private Gid _device_gid;

        /// <summary>
        /// Null until set; while null the query_dir getter reports QUERY_DIR_NEXT.
        /// </summary>
        private QueryDir? _query_dir = default(QueryDir?);

        /// <summary>
        /// The reference point in time, written as a fixed64 like the other times.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"search_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong search_time
        {
            get => _search_time ?? default(ulong);
            set
            {
                _search_time = value;
                OnPropertyChanged(nameof(search_time));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool search_timeSpecified
        {
            get => _search_time != null;
            set
            {
                if (value == (_search_time == null))
                    _search_time = value ? this.search_time : (ulong?)null;
            }
        }
        private bool ShouldSerializesearch_time() => search_timeSpecified;
        private void Resetsearch_time() => search_timeSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get => _device_gid;
            set
            {
                _device_gid = value;
                OnPropertyChanged(nameof(device_gid));
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"query_dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryDir query_dir
        {
            // An unset direction and an explicit QUERY_DIR_NEXT read the same, but only the
            // explicit one is written.
            get => _query_dir ?? QueryDir.QUERY_DIR_NEXT;
            set
            {
                _query_dir = value;
                OnPropertyChanged(nameof(query_dir));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool query_dirSpecified
        {
            get => _query_dir != null;
            set
            {
                // Turning the flag on while unset stores QUERY_DIR_NEXT as the present value.
                if (value == (_query_dir == null))
                    _query_dir = value ? this.query_dir : (QueryDir?)null;
            }
        }
        private bool ShouldSerializequery_dir() => query_dirSpecified;
        private void Resetquery_dir() => query_dirSpecified = false;

        /// <summary>
        /// Preserves unknown fields across a read and write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
