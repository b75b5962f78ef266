/*
 * Declares protobuf-net message contracts for two float vectors, an anomaly record, a set of
 * edges, and nested black body and scene description info, each serialized by field number. Scalar
 * members keep a nullable backing field so that an unset value can be told apart from an explicit
 * zero. Getters fall back to the type default, and setters store the value and raise
 * PropertyChanged. The paired Specified property and the ShouldSerialize and Reset methods let
 * protobuf-net write only the members that were set. Message-typed members are plain references
 * that count as present when non-null, and each class keeps an extension object for wire data that
 * matches no declared member.
 */
namespace Pb.Media
{
    /// <summary>
    /// Two-component float vector; x and y are independent optional fields 1 and 2, so a message
    /// may carry either, both or neither.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Vector2D")]
    public class Vector2D : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means x was never set or was cleared; this is what separates an absent x from an
        /// explicit 0 on the wire.
        /// </summary>
        private float? _x;
        /// <summary>
        /// FixedSize writes the float as four raw bytes (wire type fixed32) whatever its value, so
        /// 0.5f and 1e30f cost the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            // Reading an unset x yields 0 without marking it set, so callers that need to know
            // about presence must check xSpecified.
            get { return _x ?? default(float); }
            // Any assignment, including 0, marks the field present and notifies listeners, even
            // when the new value equals the old one.
            set { _x = value; this.OnPropertyChanged("x"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            // Acts only when the request flips the state. Setting true on an unset field stores
            // the current x, which is 0, and setting false on a set field clears it; a matching
            // request does nothing. It writes the backing field directly, so no PropertyChanged is
            // raised.
            set { if (value == (_x == null))_x = value ? x : (float?)null; }
        }
        /// <summary>
        /// protobuf-net consults this by naming convention when deciding whether to emit field 1,
        /// so an unset x is left out of the output entirely.
        /// </summary>
        private bool ShouldSerializex() { return xSpecified; }
        /// <summary>
        /// Clears x back to unset through xSpecified, so it also bypasses PropertyChanged.
        /// </summary>
        private void Resetx() { xSpecified = false; }

        private float? _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y ?? default(float); }
            set { _y = value; this.OnPropertyChanged("y"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ySpecified
        {
            get { return _y != null; }
            set { if (value == (_y == null))_y = value ? y : (float?)null; }
        }
        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }
        /// <summary>
        /// Raised by every scalar and message setter in the class, but not by the Specified setters
        /// or the Reset methods.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first, so a listener removed between the null check and
        /// the call cannot cause a null dereference.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Holds members that protobuf-net reads from the wire but cannot map to a declared field,
        /// so they survive re-serialization; it stays null until requested.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation used by protobuf-net; it only creates the
        /// extension object when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same layout as Vector2D plus an optional z as field 3; the two classes share no base
    /// type, so a change to one must be repeated in the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Vector3D")]
    public class Vector3D : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private float? _x;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x ?? default(float); }
            set { _x = value; this.OnPropertyChanged("x"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            set { if (value == (_x == null))_x = value ? x : (float?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }

        private float? _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y ?? default(float); }
            set { _y = value; this.OnPropertyChanged("y"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ySpecified
        {
            get { return _y != null; }
            set { if (value == (_y == null))_y = value ? y : (float?)null; }
        }
        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }

        private float? _z;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float z
        {
            get { return _z ?? default(float); }
            set { _z = value; this.OnPropertyChanged("z"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool zSpecified
        {
            get { return _z != null; }
            // Follows the same flip rule as x and y: requesting presence on an unset z stores 0.
            set { if (value == (_z == null))_z = value ? z : (float?)null; }
        }
        private bool ShouldSerializez() { return zSpecified; }
        private void Resetz() { zSpecified = false; }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries two optional unsigned values, anomaly_type and rareness, as fields 1 and 2; the
    /// class restricts neither beyond the uint range.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnomalousBehavior")]
    public class AnomalousBehavior : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _anomaly_type;
        /// <summary>
        /// TwosComplement on a uint writes a plain varint: 1 takes one byte, 300 takes two (0xAC
        /// 0x02), and values at or above 2^28 take five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_type
        {
            get { return _anomaly_type ?? default(uint); }
            set { _anomaly_type = value; this.OnPropertyChanged("anomaly_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool anomaly_typeSpecified
        {
            get { return _anomaly_type != null; }
            // Turning presence on for an unset field stores 0, which is then written as field 1
            // with value 0.
            set { if (value == (_anomaly_type == null))_anomaly_type = value ? anomaly_type : (uint?)null; }
        }
        private bool ShouldSerializeanomaly_type() { return anomaly_typeSpecified; }
        private void Resetanomaly_type() { anomaly_typeSpecified = false; }

        private uint? _rareness;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rareness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rareness
        {
            get { return _rareness ?? default(uint); }
            set { _rareness = value; this.OnPropertyChanged("rareness"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rarenessSpecified
        {
            get { return _rareness != null; }
            set { if (value == (_rareness == null))_rareness = value ? rareness : (uint?)null; }
        }
        private bool ShouldSerializerareness() { return rarenessSpecified; }
        private void Resetrareness() { rarenessSpecified = false; }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Four optional unsigned edges in fields 1 to 4; each is stored and serialized on its own, and
    /// the class does not relate left to right or top to bottom.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Bounds")]
    public class Bounds : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _left;
        /// <summary>
        /// Because the field is unsigned, no edge can hold a negative coordinate. An unset edge
        /// reads as 0, the same as an edge set to 0, so leftSpecified is the only way to tell them
        /// apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"left", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint left
        {
            get { return _left ?? default(uint); }
            set { _left = value; this.OnPropertyChanged("left"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftSpecified
        {
            get { return _left != null; }
            set { if (value == (_left == null))_left = value ? left : (uint?)null; }
        }
        private bool ShouldSerializeleft() { return leftSpecified; }
        private void Resetleft() { leftSpecified = false; }

        private uint? _top;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint top
        {
            get { return _top ?? default(uint); }
            set { _top = value; this.OnPropertyChanged("top"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool topSpecified
        {
            get { return _top != null; }
            set { if (value == (_top == null))_top = value ? top : (uint?)null; }
        }
        private bool ShouldSerializetop() { return topSpecified; }
        private void Resettop() { topSpecified = false; }

        private uint? _right;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"right", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint right
        {
            get { return _right ?? default(uint); }
            set { _right = value; this.OnPropertyChanged("right"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rightSpecified
        {
            get { return _right != null; }
            set { if (value == (_right == null))_right = value ? right : (uint?)null; }
        }
        private bool ShouldSerializeright() { return rightSpecified; }
        private void Resetright() { rightSpecified = false; }

        private uint? _bottom;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bottom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint bottom
        {
            get { return _bottom ?? default(uint); }
            set { _bottom = value; this.OnPropertyChanged("bottom"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bottomSpecified
        {
            get { return _bottom != null; }
            set { if (value == (_bottom == null))_bottom = value ? bottom : (uint?)null; }
        }
        private bool ShouldSerializebottom() { return bottomSpecified; }
        private void Resetbottom() { bottomSpecified = false; }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a Bounds value with an optional float temperature; the bounds is a nested message
    /// rather than a scalar, so it follows different presence rules.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlackBodyInfo")]
    public class BlackBodyInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A reference rather than a nullable: it is present exactly when non-null, has no
        /// Specified pair, and defaults to null rather than an empty Bounds.
        /// </summary>
        private Bounds _bounds;
        /// <summary>
        /// The Default format writes a message member as a length-prefixed nested message, and a
        /// DefaultValue of null keeps a null bounds off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Bounds))]
        public Bounds bounds
        {
            // Returns the stored instance itself, so changing its edges alters this object's data,
            // but PropertyChanged fires on the Bounds instead of here.
            get { return _bounds; }
            set { _bounds = value; this.OnPropertyChanged("bounds"); }
        }

        private float? _temperature;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"temperature", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float temperature
        {
            get { return _temperature ?? default(float); }
            set { _temperature = value; this.OnPropertyChanged("temperature"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool temperatureSpecified
        {
            get { return _temperature != null; }
            // Follows the same flip rule as the vector fields: enabling presence on an unset
            // temperature stores 0.
            set { if (value == (_temperature == null))_temperature = value ? temperature : (float?)null; }
        }
        private bool ShouldSerializetemperature() { return temperatureSpecified; }
        private void Resettemperature() { temperatureSpecified = false; }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps one optional BlackBodyInfo as field 1; a scene without it simply leaves the reference
    /// null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SceneDescriptionInfo")]
    public class SceneDescriptionInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private BlackBodyInfo _black_body_info;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"black_body_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(BlackBodyInfo))]
        public BlackBodyInfo black_body_info
        {
            get { return _black_body_info; }
            // Replacing the reference notifies listeners of this class, but edits made inside the
            // nested objects do not.
            set { _black_body_info = value; this.OnPropertyChanged("black_body_info"); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
