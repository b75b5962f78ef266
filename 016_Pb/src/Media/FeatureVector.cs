/*
 * Defines a protobuf-net message type whose members are optional scalars, nested messages and
 * repeated lists, and raises PropertyChanged when a scalar or nested-message property is assigned.
 * Each optional scalar keeps a nullable backing field, where null means absent from the wire. Its
 * getter substitutes a default value, a paired Specified flag reports or changes presence, and
 * private ShouldSerialize and Reset methods let protobuf-net write only present values. Nested
 * messages use null for absence. Repeated fields are fixed lists that are filled in place. An
 * extension object keeps wire fields the class does not declare so they can be written back out.
 */
namespace Pb.Media
{

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = "FeatureVector")]
    public class FeatureVector : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means never set or cleared. Any stored value, 0 included, means present and will be
        /// written. Every nullable scalar field below follows this rule.
        /// </summary>
        private uint? _width;
        /// <summary>
        /// TwosComplement on a uint is a plain varint: 100 takes one byte and 300 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint width
        {
            // An absent width reads as 0, so a caller cannot tell a stored 0 from unset without
            // checking widthSpecified.
            get { return _width ?? default(uint); }
            // Assigning any value marks the field present and raises PropertyChanged, even if the
            // value did not change.
            set { _width = value; OnPropertyChanged("width"); }
        }
        /// <summary>
        /// XmlIgnore keeps this flag from being written as an XML element of its own, and
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool widthSpecified
        {
            get { return _width != null; }
            // Acts only when the requested state differs from the current one. With _width null,
            // setting true stores the getter's 0, which is then written. With _width 5, setting
            // false clears it to null. Setting true while 5 is present leaves 5. No
            // PropertyChanged is raised here.
            set { if (value == (_width == null)) _width = value ? width : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net looks for ShouldSerialize followed by the member name and skips the member
        /// when it returns false, so absent values are never emitted.
        /// </summary>
        private bool ShouldSerializewidth() { return widthSpecified; }
        /// <summary>
        /// Reset goes through the Specified setter, so the getter falls back to its default
        /// afterward.
        /// </summary>
        private void Resetwidth() { widthSpecified = false; }

        /// <summary>
        /// The scalar fields that follow repeat width's pattern; only the type, tag, wire format
        /// and absent-value default differ.
        /// </summary>
        private uint? _height;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint height
        {
            get { return _height ?? default(uint); }
            set { _height = value; OnPropertyChanged("height"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool heightSpecified
        {
            get { return _height != null; }
            set { if (value == (_height == null)) _height = value ? height : (uint?)null; }
        }
        private bool ShouldSerializeheight() { return heightSpecified; }
        private void Resetheight() { heightSpecified = false; }

        private uint? _origin_x;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "origin_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint origin_x
        {
            get { return _origin_x ?? default(uint); }
            set { _origin_x = value; OnPropertyChanged("origin_x"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool origin_xSpecified
        {
            get { return _origin_x != null; }
            set { if (value == (_origin_x == null)) _origin_x = value ? origin_x : (uint?)null; }
        }
        private bool ShouldSerializeorigin_x() { return origin_xSpecified; }
        private void Resetorigin_x() { origin_xSpecified = false; }

        private uint? _origin_y;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "origin_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint origin_y
        {
            get { return _origin_y ?? default(uint); }
            set { _origin_y = value; OnPropertyChanged("origin_y"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool origin_ySpecified
        {
            get { return _origin_y != null; }
            set { if (value == (_origin_y == null)) _origin_y = value ? origin_y : (uint?)null; }
        }
        private bool ShouldSerializeorigin_y() { return origin_ySpecified; }
        private void Resetorigin_y() { origin_ySpecified = false; }

        private uint? _scale_x;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "scale_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scale_x
        {
            get { return _scale_x ?? default(uint); }
            set { _scale_x = value; OnPropertyChanged("scale_x"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool scale_xSpecified
        {
            get { return _scale_x != null; }
            set { if (value == (_scale_x == null)) _scale_x = value ? scale_x : (uint?)null; }
        }
        private bool ShouldSerializescale_x() { return scale_xSpecified; }
        private void Resetscale_x() { scale_xSpecified = false; }

        private uint? _scale_y;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "scale_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scale_y
        {
            get { return _scale_y ?? default(uint); }
            set { _scale_y = value; OnPropertyChanged("scale_y"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool scale_ySpecified
        {
            get { return _scale_y != null; }
            set { if (value == (_scale_y == null)) _scale_y = value ? scale_y : (uint?)null; }
        }
        private bool ShouldSerializescale_y() { return scale_ySpecified; }
        private void Resetscale_y() { scale_ySpecified = false; }

        private uint? _coding;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "coding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint coding
        {
            get { return _coding ?? default(uint); }
            set { _coding = value; OnPropertyChanged("coding"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool codingSpecified
        {
            get { return _coding != null; }
            set { if (value == (_coding == null)) _coding = value ? coding : (uint?)null; }
        }
        private bool ShouldSerializecoding() { return codingSpecified; }
        private void Resetcoding() { codingSpecified = false; }

        private uint? _id;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id ?? default(uint); }
            set { _id = value; OnPropertyChanged("id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? id : (uint?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        private string _name;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Unlike the numeric fields, an absent name reads as an empty string rather than null,
            // so callers reading name never receive null.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Setting true on an absent name stores the getter's empty string, which is then
            // written as a present zero-length field.
            set { if (value == (_name == null)) _name = value ? name : null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        private float? _threshold;
        /// <summary>
        /// FixedSize on a float always takes four bytes on the wire, whatever the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float threshold
        {
            // An absent threshold reads as 0.0f; use thresholdSpecified to tell that from a stored
            // zero.
            get { return _threshold ?? default(float); }
            set { _threshold = value; OnPropertyChanged("threshold"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool thresholdSpecified
        {
            get { return _threshold != null; }
            set { if (value == (_threshold == null)) _threshold = value ? threshold : (float?)null; }
        }
        private bool ShouldSerializethreshold() { return thresholdSpecified; }
        private void Resetthreshold() { thresholdSpecified = false; }

        private float? _sensitivity;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "sensitivity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float sensitivity
        {
            get { return _sensitivity ?? default(float); }
            set { _sensitivity = value; OnPropertyChanged("sensitivity"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sensitivitySpecified
        {
            get { return _sensitivity != null; }
            set { if (value == (_sensitivity == null)) _sensitivity = value ? sensitivity : (float?)null; }
        }
        private bool ShouldSerializesensitivity() { return sensitivitySpecified; }
        private void Resetsensitivity() { sensitivitySpecified = false; }

        private long? _timestamp;
        /// <summary>
        /// ZigZag maps signed values onto unsigned ones before varint encoding (0 to 0, -1 to 1, 1
        /// to 2, -2 to 3), so small negative values stay short instead of taking ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "timestamp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long timestamp
        {
            get { return _timestamp ?? default(long); }
            set { _timestamp = value; OnPropertyChanged("timestamp"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            // Setting true on an absent timestamp stores 0, which then counts as present and is
            // written.
            set { if (value == (_timestamp == null)) _timestamp = value ? timestamp : (long?)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }

        private byte[] _bits;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "bits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] bits
        {
            // An absent bits reads as null, not an empty array, so callers must null-check the
            // result or test bitsSpecified first.
            get { return _bits ?? default(byte[]); }
            // The array is kept by reference, so later edits to its contents show through this
            // property without raising PropertyChanged.
            set { _bits = value; OnPropertyChanged("bits"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bitsSpecified
        {
            get { return _bits != null; }
            set { if (value == (_bits == null)) _bits = value ? bits : null; }
        }
        private bool ShouldSerializebits() { return bitsSpecified; }
        private void Resetbits() { bitsSpecified = false; }

        /// <summary>
        /// Repeated field: the list is created once and cannot be replaced, so protobuf-net appends
        /// decoded items to it. An empty list writes nothing, and there is no Specified pair
        /// because repeated fields have no presence. Adding or removing items raises no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.Media.DetectionBoxInfo> _boxes = new global::System.Collections.Generic.List<global::Pb.Media.DetectionBoxInfo>();
        [global::ProtoBuf.ProtoMember(14, Name = "boxes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.Media.DetectionBoxInfo> boxes { get { return _boxes; } }

        private bool? _is_day;
        /// <summary>
        /// A bool travels as a varint 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "is_day", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_day
        {
            get { return _is_day ?? default(bool); }
            set { _is_day = value; OnPropertyChanged("is_day"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_daySpecified
        {
            get { return _is_day != null; }
            set { if (value == (_is_day == null)) _is_day = value ? is_day : (bool?)null; }
        }
        private bool ShouldSerializeis_day() { return is_daySpecified; }
        private void Resetis_day() { is_daySpecified = false; }

        private global::Pb.Media.ImgRotation? _rotation;
        /// <summary>
        /// The enum is written as its underlying integer in varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.Media.ImgRotation rotation
        {
            // An absent rotation reads as IMG_ROTATION_NONE.
            get { return _rotation ?? global::Pb.Media.ImgRotation.IMG_ROTATION_NONE; }
            set { _rotation = value; OnPropertyChanged("rotation"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rotationSpecified
        {
            get { return _rotation != null; }
            // Setting true on an absent rotation stores IMG_ROTATION_NONE, the getter's fallback,
            // which is then written as a present value.
            set { if (value == (_rotation == null)) _rotation = value ? rotation : (global::Pb.Media.ImgRotation?)null; }
        }
        private bool ShouldSerializerotation() { return rotationSpecified; }
        private void Resetrotation() { rotationSpecified = false; }

        private float? _calibration;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "calibration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float calibration
        {
            get { return _calibration ?? default(float); }
            set { _calibration = value; OnPropertyChanged("calibration"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool calibrationSpecified
        {
            get { return _calibration != null; }
            set { if (value == (_calibration == null)) _calibration = value ? calibration : (float?)null; }
        }
        private bool ShouldSerializecalibration() { return calibrationSpecified; }
        private void Resetcalibration() { calibrationSpecified = false; }

        /// <summary>
        /// Nested message: null means absent, so there is no Specified pair or ShouldSerialize
        /// method, and protobuf-net writes it only when non-null.
        /// </summary>
        private global::Pb.Media.Bounds _analytics_bounds;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = "analytics_bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.Bounds analytics_bounds
        {
            // Returns the stored instance itself, so changes to its members raise no
            // PropertyChanged on this object.
            get { return _analytics_bounds; }
            set { _analytics_bounds = value; OnPropertyChanged("analytics_bounds"); }
        }

        private float? _light_level_ev;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "light_level_ev", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float light_level_ev
        {
            get { return _light_level_ev ?? default(float); }
            set { _light_level_ev = value; OnPropertyChanged("light_level_ev"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool light_level_evSpecified
        {
            get { return _light_level_ev != null; }
            set { if (value == (_light_level_ev == null)) _light_level_ev = value ? light_level_ev : (float?)null; }
        }
        private bool ShouldSerializelight_level_ev() { return light_level_evSpecified; }
        private void Resetlight_level_ev() { light_level_evSpecified = false; }

        private int? _ir_cut_state;
        /// <summary>
        /// A negative int under TwosComplement is sign-extended to 64 bits before varint encoding,
        /// so -1 takes ten bytes on the wire while 1 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "ir_cut_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ir_cut_state
        {
            get { return _ir_cut_state ?? default(int); }
            set { _ir_cut_state = value; OnPropertyChanged("ir_cut_state"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ir_cut_stateSpecified
        {
            get { return _ir_cut_state != null; }
            set { if (value == (_ir_cut_state == null)) _ir_cut_state = value ? ir_cut_state : (int?)null; }
        }
        private bool ShouldSerializeir_cut_state() { return ir_cut_stateSpecified; }
        private void Resetir_cut_state() { ir_cut_stateSpecified = false; }

        /// <summary>
        /// Presence of this flag is tracked apart from light_level_ev, so either can be present
        /// without the other.
        /// </summary>
        private bool? _is_light_level_current;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = "is_light_level_current", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_light_level_current
        {
            get { return _is_light_level_current ?? default(bool); }
            set { _is_light_level_current = value; OnPropertyChanged("is_light_level_current"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_light_level_currentSpecified
        {
            get { return _is_light_level_current != null; }
            set { if (value == (_is_light_level_current == null)) _is_light_level_current = value ? is_light_level_current : (bool?)null; }
        }
        private bool ShouldSerializeis_light_level_current() { return is_light_level_currentSpecified; }
        private void Resetis_light_level_current() { is_light_level_currentSpecified = false; }

        /// <summary>
        /// Same fixed-list rule as boxes: clear it or add to it, since the property has no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.Media.AppearanceInfo> _appearances = new global::System.Collections.Generic.List<global::Pb.Media.AppearanceInfo>();
        [global::ProtoBuf.ProtoMember(22, Name = "appearances", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.Media.AppearanceInfo> appearances { get { return _appearances; } }

        private global::Pb.Media.UnusualContainer _unusual;
        /// <summary>
        /// Tag numbers need not be contiguous; each member keeps the number it was first written
        /// with.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = "unusual", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.UnusualContainer unusual
        {
            get { return _unusual; }
            set { _unusual = value; OnPropertyChanged("unusual"); }
        }

        private uint? _metadata_type;
        /// <summary>
        /// Written as a plain varint like the other uint fields; an absent value reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = "metadata_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint metadata_type
        {
            get { return _metadata_type ?? default(uint); }
            set { _metadata_type = value; OnPropertyChanged("metadata_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool metadata_typeSpecified
        {
            get { return _metadata_type != null; }
            set { if (value == (_metadata_type == null)) _metadata_type = value ? metadata_type : (uint?)null; }
        }
        private bool ShouldSerializemetadata_type() { return metadata_typeSpecified; }
        private void Resetmetadata_type() { metadata_typeSpecified = false; }

        /// <summary>
        /// Same fixed-list rule as boxes and appearances; each Polygon is decoded as its own nested
        /// message and appended in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.Media.Polygon> _motion_regions = new global::System.Collections.Generic.List<global::Pb.Media.Polygon>();
        [global::ProtoBuf.ProtoMember(26, Name = "motion_regions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.Media.Polygon> motion_regions { get { return _motion_regions; } }

        private global::Pb.Media.Bounds _detector_resolution;
        /// <summary>
        /// Same Bounds type as analytics_bounds, but a separate reference. Assigning one instance
        /// to both makes an edit through either property visible through the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = "detector_resolution", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.Bounds detector_resolution
        {
            get { return _detector_resolution; }
            set { _detector_resolution = value; OnPropertyChanged("detector_resolution"); }
        }

        private global::Pb.Media.SceneDescriptionInfo _scene_description_info;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = "scene_description_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.SceneDescriptionInfo scene_description_info
        {
            get { return _scene_description_info; }
            set { _scene_description_info = value; OnPropertyChanged("scene_description_info"); }
        }

        private global::Pb.Media.Point _dead_zone_center;
        /// <summary>
        /// The center's presence is tracked by null, while dead_zone_radius keeps its own flag, so
        /// either can be present without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = "dead_zone_center", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.Point dead_zone_center
        {
            get { return _dead_zone_center; }
            set { _dead_zone_center = value; OnPropertyChanged("dead_zone_center"); }
        }

        private float? _dead_zone_radius;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = "dead_zone_radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float dead_zone_radius
        {
            get { return _dead_zone_radius ?? default(float); }
            // An absent radius reads as 0.0f; test dead_zone_radiusSpecified before treating zero
            // as a real value.
            set { _dead_zone_radius = value; OnPropertyChanged("dead_zone_radius"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dead_zone_radiusSpecified
        {
            get { return _dead_zone_radius != null; }
            set { if (value == (_dead_zone_radius == null)) _dead_zone_radius = value ? dead_zone_radius : (float?)null; }
        }
        private bool ShouldSerializedead_zone_radius() { return dead_zone_radiusSpecified; }
        private void Resetdead_zone_radius() { dead_zone_radiusSpecified = false; }

        /// <summary>
        /// Presence here is tracked apart from is_night_light_level_current below; setting one does
        /// not mark the other present.
        /// </summary>
        private float? _night_light_level_ev;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = "night_light_level_ev", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float night_light_level_ev
        {
            get { return _night_light_level_ev ?? default(float); }
            set { _night_light_level_ev = value; OnPropertyChanged("night_light_level_ev"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool night_light_level_evSpecified
        {
            get { return _night_light_level_ev != null; }
            set { if (value == (_night_light_level_ev == null)) _night_light_level_ev = value ? night_light_level_ev : (float?)null; }
        }
        private bool ShouldSerializenight_light_level_ev() { return night_light_level_evSpecified; }
        private void Resetnight_light_level_ev() { night_light_level_evSpecified = false; }

        private bool? _is_night_light_level_current;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = "is_night_light_level_current", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_night_light_level_current
        {
            // An absent flag reads as false, the same as a stored false, so use
            // is_night_light_level_currentSpecified to tell them apart.
            get { return _is_night_light_level_current ?? default(bool); }
            set { _is_night_light_level_current = value; OnPropertyChanged("is_night_light_level_current"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_night_light_level_currentSpecified
        {
            get { return _is_night_light_level_current != null; }
            set { if (value == (_is_night_light_level_current == null)) _is_night_light_level_current = value ? is_night_light_level_current : (bool?)null; }
        }
        private bool ShouldSerializeis_night_light_level_current() { return is_night_light_level_currentSpecified; }
        private void Resetis_night_light_level_current() { is_night_light_level_currentSpecified = false; }

        /// <summary>
        /// Raised by every scalar and nested-message setter above, but not by Specified setters,
        /// Reset methods, or changes to the lists.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a subclass can add to or replace the notification. Each setter passes a name
        /// equal to its own property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null reference.
            var handler = PropertyChanged;
            if (handler != null) handler.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Created only on demand; it holds wire fields this class does not declare, so they
        /// survive a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false it returns the stored object, which may be null; with true it
        /// first creates and stores one if none exists.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
