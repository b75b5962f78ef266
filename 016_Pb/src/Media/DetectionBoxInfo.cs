/*
 * Defines one detection result as a protobuf-net message, with bounding-box edges, class and
 * subclass with their confidences, timestamp, motion and temperature state, and nested velocity,
 * coordinate and trapezoid messages. Each scalar or enum value sits in a nullable field, so "never
 * set" can be told apart from a real zero or from the first enum member. Each such value has four
 * members: a typed property that reads a fallback when unset, a `Specified` flag, a
 * `ShouldSerialize` method and a `Reset` method. Every value setter raises `PropertyChanged`, so
 * bound views refresh. Unknown fields met while reading are kept in an extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Media
{
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"DetectionBoxInfo")]
    public class DetectionBoxInfo : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null here means the field was never assigned or was read as absent. The public getters
        /// hide the null behind a fallback value, and only the matching `Specified` property shows
        /// it.
        /// </summary>
        private uint? _object_id;
        private float? _class_confidence;
        private DetectionClass? _object_class;
        private uint? _left;
        private uint? _top;
        private uint? _right;
        private uint? _bottom;
        private long? _timestamp;
        private float? _subclass_confidence;
        private DetectionSubclass? _object_subclass;
        /// <summary>
        /// The nested message fields have no `Specified` flag. A null reference is itself the
        /// "absent" state, and the serializer skips null members.
        /// </summary>
        private global::Pb.Media.Vector2D _velocity;
        /// <summary>
        /// Readonly, so the collection is created once per instance and is never null. Callers and
        /// the deserializer change its contents rather than replacing it.
        /// </summary>
        private readonly List<AnomalousBehavior> _anomalous_behaviors = new List<AnomalousBehavior>();
        private MotionState? _motion_state;
        private global::Pb.Media.Vector3D _coordinate;
        private float? _temperature;
        private TemperatureState? _temperature_state;
        private global::Pb.Media.Polygon _trapezoid;

        /// <summary>
        /// 跟踪目标ID，用于分辨是否是同一个目标
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"object_id", DataFormat = DataFormat.TwosComplement)]
        public uint object_id
        {
            // An unset id reads as 0, the same as an id that was set to 0. Check
            // `object_idSpecified` to tell the two apart.
            get { return _object_id ?? default(uint); }
            // Any assignment, 0 included, makes the member present, so it is written on the next
            // serialization and raises `PropertyChanged`.
            set { _object_id = value; this.OnPropertyChanged("object_id"); }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool object_idSpecified
        {
            get { return _object_id != null; }
            // Acts only when the requested state differs from the current one. With `_object_id`
            // at 5, setting true changes nothing, and setting false nulls it so the getter reads
            // 0. With `_object_id` null, setting true stores the getter's 0. No `PropertyChanged`
            // is raised here.
            set { if (value == (_object_id == null)) _object_id = value ? object_id : (uint?)null; }
        }

        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether to emit field 1, so an
        /// unset id is left off the wire.
        /// </summary>
        private bool ShouldSerializeobject_id() => object_idSpecified;

        /// <summary>
        /// Called by name through the same convention to clear the member back to the unset state.
        /// </summary>
        private void Resetobject_id() => object_idSpecified = false;

        /// <summary>
        /// 类型置信度 hc
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"class_confidence", DataFormat = DataFormat.FixedSize)]
        public float class_confidence
        {
            // FixedSize means the float is written as 4 raw bytes. An unset value reads as 0.0f.
            get { return _class_confidence ?? default(float); }
            set { _class_confidence = value; this.OnPropertyChanged("class_confidence"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool class_confidenceSpecified
        {
            get { return _class_confidence != null; }
            set { if (value == (_class_confidence == null)) _class_confidence = value ? class_confidence : (float?)null; }
        }

        private bool ShouldSerializeclass_confidence() => class_confidenceSpecified;

        private void Resetclass_confidence() => class_confidenceSpecified = false;

        /// <summary>
        /// 目标类型 td.cls
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"object_class", DataFormat = DataFormat.TwosComplement)]
        public DetectionClass object_class
        {
            // Enum members fall back to their `UNKNOWN` value rather than to the numeric default
            // when unset.
            get { return _object_class ?? DetectionClass.DETECTION_CLASS_UNKNOWN; }
            set { _object_class = value; this.OnPropertyChanged("object_class"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool object_classSpecified
        {
            get { return _object_class != null; }
            set { if (value == (_object_class == null)) _object_class = value ? object_class : (DetectionClass?)null; }
        }

        private bool ShouldSerializeobject_class() => object_classSpecified;

        private void Resetobject_class() => object_classSpecified = false;

        /// <summary>
        /// 外包矩形框：左上角x
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"left", DataFormat = DataFormat.TwosComplement)]
        public uint left
        {
            // The box edges are unsigned varints, so negative coordinates cannot be stored.
            get { return _left ?? default(uint); }
            set { _left = value; this.OnPropertyChanged("left"); }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftSpecified
        {
            get { return _left != null; }
            set { if (value == (_left == null)) _left = value ? left : (uint?)null; }
        }

        private bool ShouldSerializeleft() => leftSpecified;

        private void Resetleft() => leftSpecified = false;

        /// <summary>
        /// 外包矩形框：左上角 y
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"top", DataFormat = DataFormat.TwosComplement)]
        public uint top
        {
            get { return _top ?? default(uint); }
            set { _top = value; this.OnPropertyChanged("top"); }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool topSpecified
        {
            get { return _top != null; }
            set { if (value == (_top == null)) _top = value ? top : (uint?)null; }
        }

        private bool ShouldSerializetop() => topSpecified;

        private void Resettop() => topSpecified = false;

        /// <summary>
        /// 外包矩形框：右下角 x
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"right", DataFormat = DataFormat.TwosComplement)]
        public uint right
        {
            get { return _right ?? default(uint); }
            set { _right = value; this.OnPropertyChanged("right"); }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rightSpecified
        {
            get { return _right != null; }
            set { if (value == (_right == null)) _right = value ? right : (uint?)null; }
        }

        private bool ShouldSerializeright() => rightSpecified;

        private void Resetright() => rightSpecified = false;

        /// <summary>
        /// 外包矩形框：右下角 y
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"bottom", DataFormat = DataFormat.TwosComplement)]
        public uint bottom
        {
            get { return _bottom ?? default(uint); }
            set { _bottom = value; this.OnPropertyChanged("bottom"); }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bottomSpecified
        {
            get { return _bottom != null; }
            set { if (value == (_bottom == null)) _bottom = value ? bottom : (uint?)null; }
        }

        private bool ShouldSerializebottom() => bottomSpecified;

        private void Resetbottom() => bottomSpecified = false;


        /// <summary>
        /// FixedSize writes the timestamp as 8 raw bytes whatever its size, rather than as a
        /// varint.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"timestamp", DataFormat = DataFormat.FixedSize)]
        public long timestamp
        {
            get { return _timestamp ?? default(long); }
            set { _timestamp = value; this.OnPropertyChanged("timestamp"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            // Same toggle rule as the other `Specified` setters. The cast position differs only to
            // give the conditional expression a single nullable type.
            set { if (value == (_timestamp == null)) _timestamp = value ? (long?)timestamp : null; }
        }

        private bool ShouldSerializetimestamp() => timestampSpecified;

        private void Resettimestamp() => timestampSpecified = false;

        [ProtoMember(10, IsRequired = false, Name = @"subclass_confidence", DataFormat = DataFormat.FixedSize)]
        public float subclass_confidence
        {
            get { return _subclass_confidence ?? default(float); }
            set { _subclass_confidence = value; this.OnPropertyChanged("subclass_confidence"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool subclass_confidenceSpecified
        {
            get { return _subclass_confidence != null; }
            set { if (value == (_subclass_confidence == null)) _subclass_confidence = value ? (float?)subclass_confidence : null; }
        }

        private bool ShouldSerializesubclass_confidence() => subclass_confidenceSpecified;

        private void Resetsubclass_confidence() => subclass_confidenceSpecified = false;

        [ProtoMember(11, IsRequired = false, Name = @"object_subclass", DataFormat = DataFormat.TwosComplement)]
        public DetectionSubclass object_subclass
        {
            get { return _object_subclass ?? DetectionSubclass.DETECTION_SUBCLASS_UNKNOWN; }
            set { _object_subclass = value; this.OnPropertyChanged("object_subclass"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool object_subclassSpecified
        {
            get { return _object_subclass != null; }
            set { if (value == (_object_subclass == null)) _object_subclass = value ? (DetectionSubclass?)object_subclass : null; }
        }

        private bool ShouldSerializeobject_subclass() => object_subclassSpecified;

        private void Resetobject_subclass() => object_subclassSpecified = false;

        /// <summary>
        /// 目标速度信息
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"velocity", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.Vector2D velocity
        {
            // Returns null when no velocity was set or read. Callers must null-check before using
            // its members.
            get { return _velocity; }
            set { _velocity = value; this.OnPropertyChanged("velocity"); }
        }

        /// <summary>
        /// Read-only property with no setter. Incoming elements are appended to the existing list,
        /// so a list filled before deserializing keeps its old items.
        /// </summary>
        [ProtoMember(13, Name = @"anomalous_behaviors", DataFormat = DataFormat.Default)]
        public List<AnomalousBehavior> anomalous_behaviors => _anomalous_behaviors;

        [ProtoMember(14, IsRequired = false, Name = @"motion_state", DataFormat = DataFormat.TwosComplement)]
        public MotionState motion_state
        {
            // Unset motion state reads as `MOTION_STATE_UNKNOWN`.
            get { return _motion_state ?? MotionState.MOTION_STATE_UNKNOWN; }
            set { _motion_state = value; this.OnPropertyChanged("motion_state"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool motion_stateSpecified
        {
            get { return _motion_state != null; }
            set { if (value == (_motion_state == null)) _motion_state = value ? motion_state : (MotionState?)null; }
        }

        private bool ShouldSerializemotion_state() => motion_stateSpecified;

        private void Resetmotion_state() => motion_stateSpecified = false;

        /// <summary>
        /// 目标坐标
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = @"coordinate", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.Vector3D coordinate
        {
            // Null means no coordinate. `DefaultValue(null)` marks null as the default, so nothing
            // is written for it.
            get { return _coordinate; }
            set { _coordinate = value; this.OnPropertyChanged("coordinate"); }
        }

        [ProtoMember(16, IsRequired = false, Name = @"temperature", DataFormat = DataFormat.FixedSize)]
        public float temperature
        {
            // FixedSize 4-byte float. An unset temperature reads as 0.0f, and
            // `temperatureSpecified` shows whether 0 was real.
            get { return _temperature ?? default(float); }
            set { _temperature = value; this.OnPropertyChanged("temperature"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool temperatureSpecified
        {
            get { return _temperature != null; }
            set { if (value == (_temperature == null)) _temperature = value ? (float?)temperature : null; }
        }

        private bool ShouldSerializetemperature() => temperatureSpecified;

        private void Resettemperature() => temperatureSpecified = false;

        /// <summary>
        /// 温度区域
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name = @"temperature_state", DataFormat = DataFormat.TwosComplement)]
        public TemperatureState temperature_state
        {
            // Unset temperature state reads as `TEMPERATURE_STATE_UNKNOWN`.
            get { return _temperature_state ?? TemperatureState.TEMPERATURE_STATE_UNKNOWN; }
            set { _temperature_state = value; this.OnPropertyChanged("temperature_state"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool temperature_stateSpecified
        {
            get { return _temperature_state != null; }
            set { if (value == (_temperature_state == null)) _temperature_state = value ? temperature_state : (TemperatureState?)null; }
        }

        private bool ShouldSerializetemperature_state() => temperature_stateSpecified;

        private void Resettemperature_state() => temperature_stateSpecified = false;

        /// <summary>
        /// 目标区域
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name = @"trapezoid", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.Polygon trapezoid
        {
            // Null means no trapezoid region was set or received.
            get { return _trapezoid; }
            set { _trapezoid = value; this.OnPropertyChanged("trapezoid"); }
        }

        /// <summary>
        /// Holds fields protobuf-net did not recognise while reading, so they can be written back
        /// out unchanged.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Delegates to protobuf-net, which creates the store lazily only when `createIfMissing` is
        /// true. Otherwise it returns the current value, possibly null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every value setter after the field is stored, so handlers see the new value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means an unsubscribe on another thread between the null
            // check and the call cannot cause a null dereference.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
