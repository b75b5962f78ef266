/*
 * Defines the protocol-buffer message contracts for text transactions: a data format with its
 * filters and a position block with start and end masks; watch items that are either a numeric
 * price range or a string match, collected into watch groups; and a source provider device. Every
 * class follows one pattern. Scalar fields sit in nullable backing fields, so "never set" stays
 * distinct from a default value. Getters return a fallback while the field is unset, and
 * Specified/ShouldSerialize/Reset members expose that presence to serializers. Setters raise
 * PropertyChanged, and unknown wire fields are kept in a lazily created extension object.
 */
namespace Pb.CmnSys.TextTransact {
    #region Messages
    /// <summary>
    /// Top-level format record. Nested messages such as uuid, gid and data_format_pos are plain
    /// references where null means absent. The string, uint and enum fields carry explicit presence
    /// flags.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"DataFormat")]
    public class DataFormat : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Readonly with no property setter, so callers and the deserializer add to this one
        /// instance instead of replacing it. Adding or removing filters raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.TextTransact.Filter> _filters = new global::System.Collections.Generic.List<global::Pb.CmnSys.TextTransact.Filter>();
        private global::Pb.Legacy.Eagle.Uuid _uuid;
        private string _name;
        private string _description;
        /// <summary>
        /// Nullable so that an explicit 0 can still be written to the wire. Only null means "not
        /// set", and the getter hides that by returning 0.
        /// </summary>
        private uint? _max_tx_size;
        private global::Pb.CmnSys.Gid _gid;
        private global::Pb.CmnSys.TextTransact.DataFormatType? _data_format_type;
        private global::Pb.CmnSys.TextTransact.DataFormatPos _data_format_pos;
        /// <summary>
        /// Backing store for protobuf-net extension data. It stays null until GetExtensionObject
        /// asks for it to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public DataFormat() {
        }
        /// <summary>
        /// Tag numbers in these attributes identify fields on the wire. Renumbering one makes data
        /// already encoded with the old number land in a different field or none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Legacy.Eagle.Uuid uuid {
            get { return _uuid; }
            set { _uuid = value;
                OnPropertyChanged("uuid"); }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name {
            // Returns "" while unset, so readers never see null. Use nameSpecified to tell an
            // unset name from an empty one.
            get { return _name ?? ""; }
            // Assigning null here clears presence as well: _name becomes null, nameSpecified turns
            // false and the getter goes back to "". PropertyChanged still fires.
            set { _name = value;
                OnPropertyChanged("name"); }
        }
        /// <summary>Gets whether the "name" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified {
            get { return _name != null; }
            // Acts only when the request differs from the current state, since value == (_name ==
            // null) means "want set but unset" or "want clear but set". Setting true on an unset
            // name stores the getter's fallback "", so the field becomes present and empty.
            // Setting false stores null. Setting it to its current state does nothing. This path
            // never raises PropertyChanged.
            set { if (value == (_name == null)) {
                _name = value ? this.name : null; } }
        }
        /// <summary>
        /// Serializers and designers that follow the ShouldSerializeX/ResetX naming convention call
        /// these two privately. The field is written only when present, and a reset simply drops
        /// presence.
        /// </summary>
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description {
            get { return _description ?? ""; }
            set { _description = value;
                OnPropertyChanged("description"); }
        }
        /// <summary>Gets whether the "description" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified {
            get { return _description != null; }
            set { if (value == (_description == null)) {
                _description = value ? this.description : null; } }
        }
        private bool ShouldSerializedescription() { return descriptionSpecified; }
        private void Resetdescription() { descriptionSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"max_tx_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_tx_size {
            // Unset reads as 0. Call max_tx_sizeSpecified to know whether 0 was really sent.
            get { return _max_tx_size ?? default(uint); }
            set { _max_tx_size = value;
                OnPropertyChanged("max_tx_size"); }
        }
        /// <summary>Gets whether the "max_tx_size" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_tx_sizeSpecified {
            get { return _max_tx_size != null; }
            set { if (value == (_max_tx_size == null)) {
                // Example: on a fresh instance max_tx_size reads 0 and max_tx_sizeSpecified reads
                // false. Setting max_tx_sizeSpecified = true compares true == (null == null),
                // which holds, so the field becomes 0 and ShouldSerializemax_tx_size now returns
                // true. That causes a 0 to be serialized.
                _max_tx_size = value ? this.max_tx_size : (uint?)null; } }
        }
        private bool ShouldSerializemax_tx_size() { return max_tx_sizeSpecified; }
        private void Resetmax_tx_size() { max_tx_sizeSpecified = false; }

        /// <summary>
        /// Repeated field with no IsRequired and no presence flag. An empty list and an unset field
        /// are the same thing here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"filters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.TextTransact.Filter> filters {
          get { return _filters; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid gid {
            get { return _gid; }
            set { _gid = value;
                OnPropertyChanged("gid"); }
        }

        /// <summary>
        /// Field numbers jump from 6 to 15 and then to 101. Any new field must avoid every tag
        /// already used in this contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"data_format_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.CmnSys.TextTransact.DataFormatType data_format_type {
            // Falls back to DATA_FORMAT_UNKNOWN when unset, so a missing type and an explicit
            // UNKNOWN read the same. Only data_format_typeSpecified tells them apart.
            get { return _data_format_type ?? global::Pb.CmnSys.TextTransact.DataFormatType.DATA_FORMAT_UNKNOWN; }
            set { _data_format_type = value;
                OnPropertyChanged("data_format_type"); }
        }
        /// <summary>Gets whether the "data_format_type" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool data_format_typeSpecified {
            get { return _data_format_type != null; }
            set { if (value == (_data_format_type == null)) {
                // Same rule as nameSpecified. Turning presence on while unset stores
                // DATA_FORMAT_UNKNOWN explicitly.
                _data_format_type = value ? this.data_format_type : (global::Pb.CmnSys.TextTransact.DataFormatType?)null; } }
        }
        private bool ShouldSerializedata_format_type() { return data_format_typeSpecified; }
        private void Resetdata_format_type() { data_format_typeSpecified = false; }

        /// <summary>
        /// Nested position settings. Null means the message carries no position block, and there is
        /// no Specified flag to check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"data_format_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.DataFormatPos data_format_pos {
            get { return _data_format_pos; }
            set { _data_format_pos = value;
                OnPropertyChanged("data_format_pos"); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual, so a subclass can intercept every change notification. It runs only from the
        /// property setters, not from the Specified setters or from changes to list contents.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation, reachable only through the interface. The helper
        /// creates the extension store on first demand when createIfMissing is true and keeps it in
        /// extensionObject by reference. That store lets fields this contract does not declare
        /// survive a round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Position and line rules for a data format. start_mask and end_mask are nested SearchString
    /// messages, while max_line_length and ignore_empty_lines are optional scalars with explicit
    /// presence.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"DataFormatPos")]
    public class DataFormatPos : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        private global::Pb.CmnSys.TextTransact.SearchString _start_mask;
        private global::Pb.CmnSys.TextTransact.SearchString _end_mask;
        /// <summary>
        /// Nullable backing fields. Their getters return 0 and false when unset.
        /// </summary>
        private uint? _max_line_length;
        private bool? _ignore_empty_lines;
        private global::Pb.CmnSys.TextTransact.CodePage _code_page;
        private global::ProtoBuf.IExtension extensionObject;
        public DataFormatPos() {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"start_mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.SearchString start_mask {
            get { return _start_mask; }
            set { _start_mask = value;
                OnPropertyChanged("start_mask"); }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"end_mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.SearchString end_mask {
            get { return _end_mask; }
            set { _end_mask = value;
                OnPropertyChanged("end_mask"); }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"max_line_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_line_length {
            // An unset length reads as 0, the same as an explicit 0. Check
            // max_line_lengthSpecified before treating 0 as a real limit.
            get { return _max_line_length ?? default(uint); }
            set { _max_line_length = value;
                OnPropertyChanged("max_line_length"); }
        }
        /// <summary>Gets whether the "max_line_length" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_line_lengthSpecified {
            get { return _max_line_length != null; }
            set { if (value == (_max_line_length == null)) {
                _max_line_length = value ? this.max_line_length : (uint?)null; } }
        }
        private bool ShouldSerializemax_line_length() { return max_line_lengthSpecified; }
        private void Resetmax_line_length() { max_line_lengthSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ignore_empty_lines", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool ignore_empty_lines {
            // Unset reads as false, so a reader cannot tell "explicitly false" from "absent"
            // without ignore_empty_linesSpecified.
            get { return _ignore_empty_lines ?? default(bool); }
            set { _ignore_empty_lines = value;
                OnPropertyChanged("ignore_empty_lines"); }
        }
        /// <summary>Gets whether the "ignore_empty_lines" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ignore_empty_linesSpecified {
            get { return _ignore_empty_lines != null; }
            set { if (value == (_ignore_empty_lines == null)) {
                // Setting true on an unset field stores false explicitly, so the field becomes
                // present with value false. Setting false restores null.
                _ignore_empty_lines = value ? this.ignore_empty_lines : (bool?)null; } }
        }
        private bool ShouldSerializeignore_empty_lines() { return ignore_empty_linesSpecified; }
        private void Resetignore_empty_lines() { ignore_empty_linesSpecified = false; }

        /// <summary>
        /// Nested message; null means no code page was given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"code_page", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.CodePage code_page {
            get { return _code_page; }
            set { _code_page = value;
                OnPropertyChanged("code_page"); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Numeric range watch definition. Both bounds are optional doubles read as 0.0 when unset. The
    /// prefix, suffix and string_on_line SearchStrings are nested messages that are null when
    /// absent. Nothing in this class checks that lower_bound is no greater than upper_bound.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"WatchItemPriceRange")]
    public class WatchItemPriceRange : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        private global::Pb.CmnSys.TextTransact.RangeType? _range_mode;
        private double? _lower_bound;
        private double? _upper_bound;
        private global::Pb.CmnSys.TextTransact.SearchString _prefix;
        private global::Pb.CmnSys.TextTransact.SearchString _suffix;
        private global::Pb.CmnSys.TextTransact.SearchString _string_on_line;
        private global::ProtoBuf.IExtension extensionObject;
        public WatchItemPriceRange() {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"range_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.CmnSys.TextTransact.RangeType range_mode {
            // Unset reads as RANGE_TYPE_UNKNOWN; range_modeSpecified separates that from an
            // explicit UNKNOWN.
            get { return _range_mode ?? global::Pb.CmnSys.TextTransact.RangeType.RANGE_TYPE_UNKNOWN; }
            set { _range_mode = value;
                OnPropertyChanged("range_mode"); }
        }
        /// <summary>Gets whether the "range_mode" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool range_modeSpecified {
            get { return _range_mode != null; }
            set { if (value == (_range_mode == null)) {
                _range_mode = value ? this.range_mode : (global::Pb.CmnSys.TextTransact.RangeType?)null; } }
        }
        private bool ShouldSerializerange_mode() { return range_modeSpecified; }
        private void Resetrange_mode() { range_modeSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lower_bound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double lower_bound {
            // Reads 0.0 when unset. A caller using the bound should first check
            // lower_boundSpecified, since 0.0 is also a valid bound.
            get { return _lower_bound ?? default(double); }
            set { _lower_bound = value;
                OnPropertyChanged("lower_bound"); }
        }
        /// <summary>Gets whether the "lower_bound" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lower_boundSpecified {
            get { return _lower_bound != null; }
            set { if (value == (_lower_bound == null)) {
                // Turning presence on while unset stores 0.0 as a real bound. Turning it off
                // discards the stored value.
                _lower_bound = value ? this.lower_bound : (double?)null; } }
        }
        private bool ShouldSerializelower_bound() { return lower_boundSpecified; }
        private void Resetlower_bound() { lower_boundSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"upper_bound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double upper_bound {
            // Same fallback as lower_bound: 0.0 while unset, tracked separately by
            // upper_boundSpecified.
            get { return _upper_bound ?? default(double); }
            set { _upper_bound = value;
                OnPropertyChanged("upper_bound"); }
        }
        /// <summary>Gets whether the "upper_bound" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool upper_boundSpecified {
            get { return _upper_bound != null; }
            set { if (value == (_upper_bound == null)) {
                // Example: upper_bound = 5.0 followed by upper_boundSpecified = false sets the
                // field to null. The getter then reads 0.0 and the bound is no longer serialized.
                _upper_bound = value ? this.upper_bound : (double?)null; } }
        }
        private bool ShouldSerializeupper_bound() { return upper_boundSpecified; }
        private void Resetupper_bound() { upper_boundSpecified = false; }

        /// <summary>
        /// prefix, suffix and string_on_line have no Specified flags. Their presence is just a
        /// non-null reference, and assigning null removes them from the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"prefix", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.SearchString prefix {
            get { return _prefix; }
            set { _prefix = value;
                OnPropertyChanged("prefix"); }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"suffix", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.SearchString suffix {
            get { return _suffix; }
            set { _suffix = value;
                OnPropertyChanged("suffix"); }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"string_on_line", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.SearchString string_on_line {
            get { return _string_on_line; }
            set { _string_on_line = value;
                OnPropertyChanged("string_on_line"); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// String-match watch definition with a single nested search string, which is null when absent.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"WatchItemStringMatch")]
    public class WatchItemStringMatch : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        private global::Pb.CmnSys.TextTransact.SearchString _search_string;
        private global::ProtoBuf.IExtension extensionObject;
        public WatchItemStringMatch() {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"search_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.SearchString search_string {
            get { return _search_string; }
            set { _search_string = value;
                OnPropertyChanged("search_string"); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One watch entry carrying both watch_item_price_range (tag 100) and watch_item_string_match
    /// (tag 101) as independent optional members. The class itself lets both, either or neither be
    /// set at once.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"WatchItem")]
    public class WatchItem : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        private global::Pb.Legacy.Eagle.Uuid _uuid;
        private string _name;
        private global::Pb.CmnSys.Gid _gid;
        /// <summary>
        /// Nullable enum; the getter maps unset to WATCH_ITEM_UNKNOWN.
        /// </summary>
        private global::Pb.CmnSys.TextTransact.WatchItemType? _watch_item_type;
        private global::Pb.CmnSys.TextTransact.WatchItemPriceRange _watch_item_price_range;
        private global::Pb.CmnSys.TextTransact.WatchItemStringMatch _watch_item_string_match;
        private global::ProtoBuf.IExtension extensionObject;
        public WatchItem() {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Legacy.Eagle.Uuid uuid {
            get { return _uuid; }
            set { _uuid = value;
                OnPropertyChanged("uuid"); }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name {
            get { return _name ?? ""; }
            set { _name = value;
                OnPropertyChanged("name"); }
        }
        /// <summary>Gets whether the "name" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified {
            get { return _name != null; }
            set { if (value == (_name == null)) {
                _name = value ? this.name : null; } }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid gid {
            get { return _gid; }
            set { _gid = value;
                OnPropertyChanged("gid"); }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"watch_item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.CmnSys.TextTransact.WatchItemType watch_item_type {
            // Unset and explicit WATCH_ITEM_UNKNOWN read the same here. Use
            // watch_item_typeSpecified to separate them.
            get { return _watch_item_type ?? global::Pb.CmnSys.TextTransact.WatchItemType.WATCH_ITEM_UNKNOWN; }
            set { _watch_item_type = value;
                OnPropertyChanged("watch_item_type"); }
        }
        /// <summary>Gets whether the "watch_item_type" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool watch_item_typeSpecified {
            get { return _watch_item_type != null; }
            set { if (value == (_watch_item_type == null)) {
                _watch_item_type = value ? this.watch_item_type : (global::Pb.CmnSys.TextTransact.WatchItemType?)null; } }
        }
        private bool ShouldSerializewatch_item_type() { return watch_item_typeSpecified; }
        private void Resetwatch_item_type() { watch_item_typeSpecified = false; }

        /// <summary>
        /// Null means the message carries no price-range block. Replacing the object raises
        /// PropertyChanged, but edits inside the nested object raise it only on that object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"watch_item_price_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.WatchItemPriceRange watch_item_price_range {
            get { return _watch_item_price_range; }
            set { _watch_item_price_range = value;
                OnPropertyChanged("watch_item_price_range"); }
        }

        /// <summary>
        /// Same reference semantics as watch_item_price_range: null means absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"watch_item_string_match", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.TextTransact.WatchItemStringMatch watch_item_string_match {
            get { return _watch_item_string_match; }
            set { _watch_item_string_match = value;
                OnPropertyChanged("watch_item_string_match"); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Named group of watch items. In this contract gid is tag 4 and watch_items is tag 3, unlike
    /// WatchItem where gid is 3. Tags are per message, so they must not be copied between
    /// contracts.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"WatchGroup")]
    public class WatchGroup : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        private global::Pb.Legacy.Eagle.Uuid _uuid;
        private string _name;
        private global::Pb.CmnSys.Gid _gid;
        /// <summary>
        /// Readonly list created with the instance. Deserialization and callers add items to it,
        /// and its contents raise no change notification.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.TextTransact.WatchItem> _watch_items = new global::System.Collections.Generic.List<global::Pb.CmnSys.TextTransact.WatchItem>();
        private global::ProtoBuf.IExtension extensionObject;
        public WatchGroup() {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Legacy.Eagle.Uuid uuid {
            get { return _uuid; }
            set { _uuid = value;
                OnPropertyChanged("uuid"); }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name {
            get { return _name ?? ""; }
            set { _name = value;
                OnPropertyChanged("name"); }
        }
        /// <summary>Gets whether the "name" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified {
            get { return _name != null; }
            set { if (value == (_name == null)) {
                _name = value ? this.name : null; } }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        /// <summary>
        /// Getter only. Replace contents with Clear/AddRange rather than assignment.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"watch_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.TextTransact.WatchItem> watch_items {
          get { return _watch_items; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid gid {
            get { return _gid; }
            set { _gid = value;
                OnPropertyChanged("gid"); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Device reference holding a single optional string id.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"SourceProviderDevice")]
    public class SourceProviderDevice : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        private string _device_id;
        private global::ProtoBuf.IExtension extensionObject;
        public SourceProviderDevice() {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id {
            // Returns "" while unset. device_idSpecified tells an absent id from an empty one.
            get { return _device_id ?? ""; }
            set { _device_id = value;
                OnPropertyChanged("device_id"); }
        }
        /// <summary>Gets whether the "device_id" field is set</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified {
            get { return _device_id != null; }
            set { if (value == (_device_id == null)) {
                // Setting true on an unset id stores "" so an empty id becomes present and
                // serialized. Setting false returns it to null.
                _device_id = value ? this.device_id : null; } }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }
        /// <summary>
        /// Raised only by the device_id setter. Presence changes made through device_idSpecified do
        /// not notify.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// As in the other contracts, unknown fields read from the wire are kept in
        /// extensionObject, which is created lazily on request.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    #endregion

}
