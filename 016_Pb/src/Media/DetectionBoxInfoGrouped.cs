/*
 * Encodes a compact form of a detection box for protobuf-net. It carries an id stored as a
 * difference, integer confidences, class and subclass, and the box edges as four packed lists of
 * zigzag-encoded signed integers. Scalar and enum values use the same nullable-field scheme as the
 * single-box message: a typed property with a fallback when unset, a `Specified` flag and
 * `ShouldSerialize`/`Reset` hooks. Setters raise `PropertyChanged`, and unknown wire fields are
 * kept in an extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Media
{
    [Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"DetectionBoxInfoGrouped")]
    public class DetectionBoxInfoGrouped : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The four coordinate lists are readonly and never null. Their contents are filled in
        /// place by callers or by the deserializer.
        /// </summary>
        private readonly List<int> _left = new List<int>();
        private readonly List<int> _top = new List<int>();
        private readonly List<int> _width = new List<int>();
        private readonly List<int> _height = new List<int>();
        /// <summary>
        /// Nullable so that an absent value differs from a stored 0.
        /// </summary>
        private long? _object_id_delta;
        private int? _class_confidence;
        private DetectionClass? _object_class;
        private int? _class_and_subclass_confidence;
        private DetectionSubclass? _object_subclass;

        /// <summary>
        /// 同mode下目标ID差分值
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"object_id_delta", DataFormat = DataFormat.ZigZag)]
        public long object_id_delta
        {
            // ZigZag maps signed values to small unsigned varints: 0→0, -1→1, 1→2, -2→3. A small
            // negative difference therefore costs one byte.
            get { return _object_id_delta ?? default(long); }
            set { _object_id_delta = value; this.OnPropertyChanged("object_id_delta"); }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool object_id_deltaSpecified
        {
            get { return _object_id_delta != null; }
            // Toggles presence only when the state changes. Switching it on while unset stores 0,
            // and switching it off nulls the field.
            set { if (value == (_object_id_delta == null)) _object_id_delta = value ? (long?)object_id_delta : null; }
        }

        private bool ShouldSerializeobject_id_delta() => object_id_deltaSpecified;

        private void Resetobject_id_delta() => object_id_deltaSpecified = false;

        /// <summary>
        /// 类型置信度 hc
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"class_confidence", DataFormat = DataFormat.TwosComplement)]
        public int class_confidence
        {
            // Unlike the single-box message, confidence here is an integer written as a varint. An
            // unset value reads as 0.
            get { return _class_confidence ?? default(int); }
            set { _class_confidence = value; this.OnPropertyChanged("class_confidence"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool class_confidenceSpecified
        {
            get { return _class_confidence != null; }
            set { if (value == (_class_confidence == null)) _class_confidence = value ? (int?)class_confidence : null; }
        }

        private bool ShouldSerializeclass_confidence() => class_confidenceSpecified;

        private void Resetclass_confidence() => class_confidenceSpecified = false;

        /// <summary>
        /// 目标类型 td.cls
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"object_class", DataFormat = DataFormat.TwosComplement)]
        public DetectionClass object_class
        {
            // An unset class reads as `DETECTION_CLASS_UNKNOWN`.
            get { return _object_class ?? DetectionClass.DETECTION_CLASS_UNKNOWN; }
            set { _object_class = value; this.OnPropertyChanged("object_class"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool object_classSpecified
        {
            get { return _object_class != null; }
            set { if (value == (_object_class == null)) _object_class = value ? (DetectionClass?)object_class : null; }
        }

        private bool ShouldSerializeobject_class() => object_classSpecified;

        private void Resetobject_class() => object_classSpecified = false;

        /// <summary>
        /// Packed stores all values in one length-prefixed record instead of one tag per value.
        /// ZigZag keeps negative entries short, for example -3 becomes 5.
        /// </summary>
        [ProtoMember(4, Name = @"left", DataFormat = DataFormat.ZigZag, Options = MemberSerializationOptions.Packed)]
        public List<int> left => _left;

        [ProtoMember(5, Name = @"top", DataFormat = DataFormat.ZigZag, Options = MemberSerializationOptions.Packed)]
        public List<int> top => _top;

        [ProtoMember(6, Name = @"width", DataFormat = DataFormat.ZigZag, Options = MemberSerializationOptions.Packed)]
        public List<int> width => _width;

        [ProtoMember(7, Name = @"height", DataFormat = DataFormat.ZigZag, Options = MemberSerializationOptions.Packed)]
        public List<int> height => _height;

        /// <summary>
        /// Holds one combined integer confidence, separate from `class_confidence`. It is read as 0
        /// when unset.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"class_and_subclass_confidence", DataFormat = DataFormat.TwosComplement)]
        public int class_and_subclass_confidence
        {
            get { return _class_and_subclass_confidence ?? default(int); }
            set { _class_and_subclass_confidence = value; this.OnPropertyChanged("class_and_subclass_confidence"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool class_and_subclass_confidenceSpecified
        {
            get { return _class_and_subclass_confidence != null; }
            set { if (value == (_class_and_subclass_confidence == null)) _class_and_subclass_confidence = value ? (int?)class_and_subclass_confidence : null; }
        }

        private bool ShouldSerializeclass_and_subclass_confidence() => class_and_subclass_confidenceSpecified;

        private void Resetclass_and_subclass_confidence() => class_and_subclass_confidenceSpecified = false;

        [ProtoMember(9, IsRequired = false, Name = @"object_subclass", DataFormat = DataFormat.TwosComplement)]
        public DetectionSubclass object_subclass
        {
            // An unset subclass reads as `DETECTION_SUBCLASS_UNKNOWN`.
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

        /// <summary>
        /// protobuf-net checks this by name and omits the subclass when it was never set.
        /// </summary>
        private bool ShouldSerializeobject_subclass() => object_subclassSpecified;

        private void Resetobject_subclass() => object_subclassSpecified = false;


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised after each value setter stores its field. The `Specified` setters and the list
        /// properties do not raise it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps a concurrent unsubscribe from nulling the delegate between the
            // check and the call.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Retains unrecognised wire fields so a read-then-write round trip keeps them.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net creates the extension store only when `createIfMissing` is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
