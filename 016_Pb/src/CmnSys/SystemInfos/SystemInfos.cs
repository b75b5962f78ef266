/*
 * Defines protobuf-net message contracts that carry per-entity details for a camera, a digital
 * input, a digital output, a microphone and a speaker. Most scalar fields keep a nullable backing
 * field, so "never set or never received" stays distinct from a zero or false value. The public
 * property returns a default while that field is null. A companion Specified property, together
 * with the ShouldSerialize and Reset methods, lets protobuf-net skip absent fields when writing.
 * Value setters raise PropertyChanged for binding, and each class keeps an extension object so
 * that fields it does not declare survive a read-then-write round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.SystemInfos
{

    /// <summary>
    /// Camera description with eighteen optional fields numbered 1 to 18, plus image_encoding under
    /// a separate high tag. The tag numbers, not the C# names, identify fields on the wire, so
    /// renumbering a member would break compatibility with data already encoded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityInfoCamera")]
    public class EntityInfoCamera : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null in any of these nullable fields means the field is absent; the serializer leaves
        /// it out and the public getter substitutes a default.
        /// </summary>
        private uint? _default_width;
        private uint? _default_height;
        private uint? _camera_caps;
        private bool? _contains_recorded_data;
        /// <summary>
        /// Message-typed fields have no Specified companion; null alone marks them as absent.
        /// </summary>
        private LensParams _lens_params = null;
        private uint? _perspective;
        private uint? _motion_caps;
        private DeviceSetupInfo _setup_info = null;
        private uint? _search_data_flags;
        private ulong? _analytic_caps;
        private uint? _live_matching_data_flags;
        /// <summary>
        /// For the string field, null means absent, while an empty string is a present value that
        /// is still written.
        /// </summary>
        private string _replay_entity_id;
        private bool? _dewarping_enable;
        private DewarpingSettings _dewarping_settings = null;
        private double? _fov_distance;
        private double? _fov_width;
        private double? _fov_height;
        private double? _fov_rotation;
        /// <summary>
        /// Kept nullable so an unset encoding can be told apart from an explicitly stored
        /// IMAGE_ENCODING_UNKNOWN.
        /// </summary>
        private ImageEncoding? _image_encoding;
        /// <summary>
        /// Storage for unrecognized fields met during deserialization; it is created lazily through
        /// GetExtensionObject and is written back out on serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// FixedSize makes this uint a fixed32 field, always 4 bytes on the wire. For example, 640
        /// takes 4 bytes here, where a varint would need 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"default_width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint default_width
        {
            // Reads 0 while the field is absent, so callers must check default_widthSpecified to
            // tell "absent" from "explicitly zero".
            get => _default_width ?? default;
            // Any assignment, including 0 or the current value, marks the field present and raises
            // PropertyChanged.
            set { _default_width = value; OnPropertyChanged(nameof(default_width)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool default_widthSpecified
        {
            get => _default_width != null;
            // Acts only when the requested state differs from the current one. For example, with
            // the field null, setting true stores the getter's default of 0; setting false
            // afterwards stores null. No PropertyChanged is raised on this path.
            set { if (value == (_default_width == null)) _default_width = value ? this.default_width : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeX by convention and writes field X only when this
        /// returns true.
        /// </summary>
        private bool ShouldSerializedefault_width() => default_widthSpecified;
        /// <summary>
        /// Reset by convention clears the field back to absent rather than to zero.
        /// </summary>
        private void Resetdefault_width() => default_widthSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"default_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint default_height
        {
            get => _default_height ?? default;
            set { _default_height = value; OnPropertyChanged(nameof(default_height)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool default_heightSpecified
        {
            get => _default_height != null;
            set { if (value == (_default_height == null)) _default_height = value ? this.default_height : (uint?)null; }
        }
        private bool ShouldSerializedefault_height() => default_heightSpecified;
        private void Resetdefault_height() => default_heightSpecified = false;

        /// <summary>
        /// These flag and capability fields (camera_caps, motion_caps, search_data_flags,
        /// live_matching_data_flags) are plain uints on the wire; this code gives no meaning to
        /// individual bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"camera_caps", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint camera_caps
        {
            get => _camera_caps ?? default;
            set { _camera_caps = value; OnPropertyChanged(nameof(camera_caps)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool camera_capsSpecified
        {
            get => _camera_caps != null;
            set { if (value == (_camera_caps == null)) _camera_caps = value ? this.camera_caps : (uint?)null; }
        }
        private bool ShouldSerializecamera_caps() => camera_capsSpecified;
        private void Resetcamera_caps() => camera_capsSpecified = false;

        /// <summary>
        /// DataFormat.Default encodes a bool as a varint, one byte for either value when present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"contains_recorded_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool contains_recorded_data
        {
            get => _contains_recorded_data ?? default;
            set { _contains_recorded_data = value; OnPropertyChanged(nameof(contains_recorded_data)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool contains_recorded_dataSpecified
        {
            get => _contains_recorded_data != null;
            set { if (value == (_contains_recorded_data == null)) _contains_recorded_data = value ? this.contains_recorded_data : (bool?)null; }
        }
        private bool ShouldSerializecontains_recorded_data() => contains_recorded_dataSpecified;
        private void Resetcontains_recorded_data() => contains_recorded_dataSpecified = false;

        /// <summary>
        /// Assigning null removes the nested message from the output; assigning an object keeps a
        /// reference to it rather than a copy.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"lens_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LensParams lens_params
        {
            // Returns null when absent, so callers must null-check before reading nested members.
            get => _lens_params;
            set { _lens_params = value; OnPropertyChanged(nameof(lens_params)); }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"perspective", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint perspective
        {
            get => _perspective ?? default;
            set { _perspective = value; OnPropertyChanged(nameof(perspective)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool perspectiveSpecified
        {
            get => _perspective != null;
            set { if (value == (_perspective == null)) _perspective = value ? this.perspective : (uint?)null; }
        }
        private bool ShouldSerializeperspective() => perspectiveSpecified;
        private void Resetperspective() => perspectiveSpecified = false;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"motion_caps", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint motion_caps
        {
            get => _motion_caps ?? default;
            set { _motion_caps = value; OnPropertyChanged(nameof(motion_caps)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool motion_capsSpecified
        {
            get => _motion_caps != null;
            set { if (value == (_motion_caps == null)) _motion_caps = value ? this.motion_caps : (uint?)null; }
        }
        private bool ShouldSerializemotion_caps() => motion_capsSpecified;
        private void Resetmotion_caps() => motion_capsSpecified = false;

        /// <summary>
        /// Same null-means-absent rule as lens_params, with no Specified flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"setup_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DeviceSetupInfo setup_info
        {
            get => _setup_info;
            set { _setup_info = value; OnPropertyChanged(nameof(setup_info)); }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"search_data_flags", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint search_data_flags
        {
            get => _search_data_flags ?? default;
            set { _search_data_flags = value; OnPropertyChanged(nameof(search_data_flags)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool search_data_flagsSpecified
        {
            get => _search_data_flags != null;
            set { if (value == (_search_data_flags == null)) _search_data_flags = value ? this.search_data_flags : (uint?)null; }
        }
        private bool ShouldSerializesearch_data_flags() => search_data_flagsSpecified;
        private void Resetsearch_data_flags() => search_data_flagsSpecified = false;

        /// <summary>
        /// ulong with FixedSize becomes fixed64, always 8 bytes, so the full 64-bit range
        /// round-trips without varint growth.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"analytic_caps", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong analytic_caps
        {
            get => _analytic_caps ?? default;
            set { _analytic_caps = value; OnPropertyChanged(nameof(analytic_caps)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool analytic_capsSpecified
        {
            get => _analytic_caps != null;
            set { if (value == (_analytic_caps == null)) _analytic_caps = value ? this.analytic_caps : (ulong?)null; }
        }
        private bool ShouldSerializeanalytic_caps() => analytic_capsSpecified;
        private void Resetanalytic_caps() => analytic_capsSpecified = false;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"live_matching_data_flags", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint live_matching_data_flags
        {
            get => _live_matching_data_flags ?? default;
            set { _live_matching_data_flags = value; OnPropertyChanged(nameof(live_matching_data_flags)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool live_matching_data_flagsSpecified
        {
            get => _live_matching_data_flags != null;
            set { if (value == (_live_matching_data_flags == null)) _live_matching_data_flags = value ? this.live_matching_data_flags : (uint?)null; }
        }
        private bool ShouldSerializelive_matching_data_flags() => live_matching_data_flagsSpecified;
        private void Resetlive_matching_data_flags() => live_matching_data_flagsSpecified = false;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"replay_entity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string replay_entity_id
        {
            // Reads "" while absent, so an unset id and an empty id look the same here;
            // replay_entity_idSpecified tells them apart.
            get => _replay_entity_id ?? "";
            set { _replay_entity_id = value; OnPropertyChanged(nameof(replay_entity_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool replay_entity_idSpecified
        {
            get => _replay_entity_id != null;
            // Setting this true on an absent id stores "", making an empty string present; setting
            // it false drops the string entirely.
            set { if (value == (_replay_entity_id == null)) _replay_entity_id = value ? this.replay_entity_id : (string)null; }
        }
        private bool ShouldSerializereplay_entity_id() => replay_entity_idSpecified;
        private void Resetreplay_entity_id() => replay_entity_idSpecified = false;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"dewarping_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool dewarping_enable
        {
            get => _dewarping_enable ?? default;
            set { _dewarping_enable = value; OnPropertyChanged(nameof(dewarping_enable)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dewarping_enableSpecified
        {
            get => _dewarping_enable != null;
            set { if (value == (_dewarping_enable == null)) _dewarping_enable = value ? this.dewarping_enable : (bool?)null; }
        }
        private bool ShouldSerializedewarping_enable() => dewarping_enableSpecified;
        private void Resetdewarping_enable() => dewarping_enableSpecified = false;

        /// <summary>
        /// Nested settings message; it is serialized independently of dewarping_enable, and nothing
        /// here keeps the two consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"dewarping_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DewarpingSettings dewarping_settings
        {
            get => _dewarping_settings;
            set { _dewarping_settings = value; OnPropertyChanged(nameof(dewarping_settings)); }
        }

        /// <summary>
        /// The four fov_ doubles use FixedSize, which for double is the normal 64-bit fixed
        /// encoding, 8 bytes each when present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"fov_distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public double fov_distance
        {
            // Reads 0.0 while absent; fov_distanceSpecified distinguishes that from a stored 0.0.
            get => _fov_distance ?? default;
            set { _fov_distance = value; OnPropertyChanged(nameof(fov_distance)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fov_distanceSpecified
        {
            get => _fov_distance != null;
            set { if (value == (_fov_distance == null)) _fov_distance = value ? this.fov_distance : (double?)null; }
        }
        private bool ShouldSerializefov_distance() => fov_distanceSpecified;
        private void Resetfov_distance() => fov_distanceSpecified = false;

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"fov_width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public double fov_width
        {
            get => _fov_width ?? default;
            set { _fov_width = value; OnPropertyChanged(nameof(fov_width)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fov_widthSpecified
        {
            get => _fov_width != null;
            set { if (value == (_fov_width == null)) _fov_width = value ? this.fov_width : (double?)null; }
        }
        private bool ShouldSerializefov_width() => fov_widthSpecified;
        private void Resetfov_width() => fov_widthSpecified = false;

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"fov_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public double fov_height
        {
            get => _fov_height ?? default;
            set { _fov_height = value; OnPropertyChanged(nameof(fov_height)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fov_heightSpecified
        {
            get => _fov_height != null;
            set { if (value == (_fov_height == null)) _fov_height = value ? this.fov_height : (double?)null; }
        }
        private bool ShouldSerializefov_height() => fov_heightSpecified;
        private void Resetfov_height() => fov_heightSpecified = false;

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"fov_rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public double fov_rotation
        {
            get => _fov_rotation ?? default;
            set { _fov_rotation = value; OnPropertyChanged(nameof(fov_rotation)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fov_rotationSpecified
        {
            get => _fov_rotation != null;
            set { if (value == (_fov_rotation == null)) _fov_rotation = value ? this.fov_rotation : (double?)null; }
        }
        private bool ShouldSerializefov_rotation() => fov_rotationSpecified;
        private void Resetfov_rotation() => fov_rotationSpecified = false;

        /// <summary>
        /// The field key for tag 99999 is itself a varint. (99999 &lt;&lt; 3) plus the wire type
        /// falls between 2^14 and 2^21, so the key alone takes 3 bytes, unlike the 1-byte keys of
        /// tags 1 to 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(99999, IsRequired = false, Name = @"image_encoding", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ImageEncoding image_encoding
        {
            // Unlike the numeric getters, an absent encoding reads as the named
            // IMAGE_ENCODING_UNKNOWN member rather than the zero of the enum type.
            get => _image_encoding ?? ImageEncoding.IMAGE_ENCODING_UNKNOWN;
            set { _image_encoding = value; OnPropertyChanged(nameof(image_encoding)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool image_encodingSpecified
        {
            get => _image_encoding != null;
            // Setting true on an absent field stores IMAGE_ENCODING_UNKNOWN, because that is what
            // the getter returns.
            set { if (value == (_image_encoding == null)) _image_encoding = value ? this.image_encoding : (ImageEncoding?)null; }
        }
        private bool ShouldSerializeimage_encoding() => image_encodingSpecified;
        private void Resetimage_encoding() => image_encodingSpecified = false;

        /// <summary>
        /// Raised by value setters and by no other path; Specified setters, Reset methods and
        /// deserializer writes to backing fields do not fire it.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate through the null-conditional call, so with no subscribers nothing is
        /// allocated and nothing is thrown.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Implements IExtensible explicitly; protobuf-net calls it with createIfMissing true when
        /// it meets an unknown field, and with false when only reading existing extension data.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so it serializes as an empty message; only unknown fields read from
    /// input are carried through the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityInfoDigitalInput")]
    public class EntityInfoDigitalInput : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Digital output description with a single optional bool at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityInfoDigitalOutput")]
    public class EntityInfoDigitalOutput : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private bool? _is_monostable_mode;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"is_monostable_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_monostable_mode
        {
            // Reads false while absent; is_monostable_modeSpecified distinguishes that from an
            // explicit false.
            get => _is_monostable_mode ?? default;
            set { _is_monostable_mode = value; OnPropertyChanged(nameof(is_monostable_mode)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_monostable_modeSpecified
        {
            get => _is_monostable_mode != null;
            // Same toggle rule as the camera fields: setting true on an absent value stores false,
            // and setting false drops it to null.
            set { if (value == (_is_monostable_mode == null)) _is_monostable_mode = value ? this.is_monostable_mode : (bool?)null; }
        }
        private bool ShouldSerializeis_monostable_mode() => is_monostable_modeSpecified;
        private void Resetis_monostable_mode() => is_monostable_modeSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields; it round-trips only extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityInfoMicrophone")]
    public class EntityInfoMicrophone : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields; it round-trips only extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityInfoSpeaker")]
    public class EntityInfoSpeaker : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
