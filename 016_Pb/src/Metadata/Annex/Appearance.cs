/*
 * Holds one appearance record for protobuf-net: an image reference with its width, height and
 * stride, a segmentation mask, extracted features, orientation, two timestamps, a part box,
 * confidence, face landmarks, related parts, facets and quality. Each optional scalar sits in a
 * nullable backing field, so the class can tell "never set" apart from "set to zero". The
 * serializer asks the ShouldSerialize methods, and through them the Specified properties, which
 * fields to write. Every value setter raises PropertyChanged. The three lists are created once and
 * are filled in place rather than replaced. Fields with tags the contract does not know are kept
 * in the extension object.
 */
namespace Pb.Metadata.Annex
{
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Appearance")]
    public class Appearance : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null reference means the sub-message is absent, so message-typed members need no
        /// Specified pair. The setter raises PropertyChanged on every assignment, even when the
        /// same instance is assigned again.
        /// </summary>
        private DataRef _image;
        /// <summary>
        /// Tag numbers in ProtoMemberAttribute are what go on the wire, so renumbering any member
        /// stops existing encoded data from decoding into the right property.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DataRef image
        {
            get => _image;
            set { _image = value; OnPropertyChanged("image"); }
        }

        /// <summary>
        /// Presence lives in the nullable field. A new instance reports image_width as 0 and
        /// image_widthSpecified as false, so the field is not written. After image_width = 0,
        /// Specified becomes true and a 0 is written.
        /// </summary>
        private uint? _image_width;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"image_width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint image_width
        {
            // The getter falls back to 0 when the field is absent, so callers that must tell
            // "absent" from "explicitly 0" have to check image_widthSpecified.
            get => _image_width ?? default;
            set { _image_width = value; OnPropertyChanged("image_width"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool image_widthSpecified
        {
            get => _image_width != null;
            // The setter acts only when the requested state differs from the current one. Setting
            // true while absent stores the current getter value (0). Setting false clears the
            // field to null. Setting true while already present leaves the value untouched. No
            // PropertyChanged is raised here.
            set { if (value == (_image_width == null)) _image_width = value ? this.image_width : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel find ShouldSerializeX and ResetX by name, so
        /// renaming either method, or the property it follows, silently turns off that behaviour.
        /// </summary>
        private bool ShouldSerializeimage_width() => image_widthSpecified;
        private void Resetimage_width() => image_widthSpecified = false;

        private uint? _image_height;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"image_height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint image_height
        {
            get => _image_height ?? default;
            set { _image_height = value; OnPropertyChanged("image_height"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool image_heightSpecified
        {
            get => _image_height != null;
            set { if (value == (_image_height == null)) _image_height = value ? this.image_height : (uint?)null; }
        }
        private bool ShouldSerializeimage_height() => image_heightSpecified;
        private void Resetimage_height() => image_heightSpecified = false;

        /// <summary>
        /// No code here checks image_width, image_height and image_stride against each other or
        /// against the referenced image.
        /// </summary>
        private uint? _image_stride;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"image_stride", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint image_stride
        {
            get => _image_stride ?? default;
            set { _image_stride = value; OnPropertyChanged("image_stride"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool image_strideSpecified
        {
            get => _image_stride != null;
            set { if (value == (_image_stride == null)) _image_stride = value ? this.image_stride : (uint?)null; }
        }
        private bool ShouldSerializeimage_stride() => image_strideSpecified;
        private void Resetimage_stride() => image_strideSpecified = false;

        private DataRef _segmentation_mask;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "segmentation_mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DataRef segmentation_mask
        {
            get => _segmentation_mask;
            set { _segmentation_mask = value; OnPropertyChanged("segmentation_mask"); }
        }

        /// <summary>
        /// The list is readonly and exposed without a setter, so deserialization and callers add to
        /// this same instance. Adding or removing items raises no PropertyChanged, because only
        /// property setters call OnPropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Feature> _feature_collection = new global::System.Collections.Generic.List<Feature>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"feature_collection", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Feature> feature_collection => _feature_collection;

        private float? _orientation;
        /// <summary>
        /// This member follows the same presence pattern with a float; an absent orientation reads
        /// as 0.0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"orientation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public float orientation
        {
            get => _orientation ?? default;
            set { _orientation = value; OnPropertyChanged("orientation"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool orientationSpecified
        {
            get => _orientation != null;
            set { if (value == (_orientation == null)) _orientation = value ? this.orientation : (float?)null; }
        }
        private bool ShouldSerializeorientation() => orientationSpecified;
        private void Resetorientation() => orientationSpecified = false;

        /// <summary>
        /// time_stamp_microseconds (tag 8) and time_stamp_ms (tag 14) are independent fields.
        /// Nothing in this class converts one into the other or keeps them consistent, so either,
        /// both or neither may be present.
        /// </summary>
        private ulong? _time_stamp_microseconds;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"time_stamp_microseconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong time_stamp_microseconds
        {
            get => _time_stamp_microseconds ?? default;
            set { _time_stamp_microseconds = value; OnPropertyChanged("time_stamp_microseconds"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_stamp_microsecondsSpecified
        {
            get => _time_stamp_microseconds != null;
            set { if (value == (_time_stamp_microseconds == null)) _time_stamp_microseconds = value ? this.time_stamp_microseconds : (ulong?)null; }
        }
        private bool ShouldSerializetime_stamp_microseconds() => time_stamp_microsecondsSpecified;
        private void Resettime_stamp_microseconds() => time_stamp_microsecondsSpecified = false;

        private PixelBox _part_box;
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "part_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PixelBox part_box
        {
            get => _part_box;
            set { _part_box = value; OnPropertyChanged("part_box"); }
        }

        /// <summary>
        /// Any uint is accepted; no range is enforced for confidence or quality.
        /// </summary>
        private uint? _confidence;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint confidence
        {
            get => _confidence ?? default;
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get => _confidence != null;
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (uint?)null; }
        }
        private bool ShouldSerializeconfidence() => confidenceSpecified;
        private void Resetconfidence() => confidenceSpecified = false;

        private FaceLandmarks _face_landmarks;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "face_landmarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FaceLandmarks face_landmarks
        {
            get => _face_landmarks;
            set { _face_landmarks = value; OnPropertyChanged("face_landmarks"); }
        }

        /// <summary>
        /// Same in-place list rule as feature_collection: mutate the list, don't expect a setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RelatedPart> _related_parts = new global::System.Collections.Generic.List<RelatedPart>();
        [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"related_parts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RelatedPart> related_parts => _related_parts;

        /// <summary>
        /// The third repeated member, which also raises no change notification when its contents
        /// change.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Facet> _facet_collection = new global::System.Collections.Generic.List<Facet>();
        [global::ProtoBuf.ProtoMemberAttribute(13, Name=@"facet_collection", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Facet> facet_collection => _facet_collection;

        /// <summary>
        /// Stored and read independently of time_stamp_microseconds.
        /// </summary>
        private ulong? _time_stamp_ms;
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"time_stamp_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong time_stamp_ms
        {
            get => _time_stamp_ms ?? default;
            set { _time_stamp_ms = value; OnPropertyChanged("time_stamp_ms"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_stamp_msSpecified
        {
            get => _time_stamp_ms != null;
            set { if (value == (_time_stamp_ms == null)) _time_stamp_ms = value ? this.time_stamp_ms : (ulong?)null; }
        }
        private bool ShouldSerializetime_stamp_ms() => time_stamp_msSpecified;
        private void Resettime_stamp_ms() => time_stamp_msSpecified = false;

        /// <summary>
        /// Same presence handling as confidence, with 0 returned when absent.
        /// </summary>
        private uint? _quality;
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint quality
        {
            get => _quality ?? default;
            set { _quality = value; OnPropertyChanged("quality"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool qualitySpecified
        {
            get => _quality != null;
            set { if (value == (_quality == null)) _quality = value ? this.quality : (uint?)null; }
        }
        private bool ShouldSerializequality() => qualitySpecified;
        private void Resetquality() => qualitySpecified = false;

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Each setter passes its property name as a string literal, so renaming a property without
		/// updating that literal sends listeners the wrong name.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }

        /// <summary>
        /// Holds fields whose tags this contract does not declare. protobuf-net keeps them here so
        /// they survive a read-and-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The interface method is implemented explicitly, so it stays off the public surface. With
        /// createIfMissing false, it can return null until extension data exists.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
