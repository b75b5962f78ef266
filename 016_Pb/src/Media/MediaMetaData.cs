/*
 * Defines protobuf-net message classes for media metadata: a top-level record holding a media
 * category plus optional image or audio blocks, and an image block with capture settings and one
 * optional sub-message slot per image or video coding. Each optional scalar is stored in a
 * nullable field, so the class can tell "never set" apart from "set to the default value". A
 * matching ...Specified flag, ShouldSerialize... method and Reset... method expose that presence
 * to serializers. Every public setter raises PropertyChanged with the property's name, so bound
 * UIs see changes. Fields the contract does not know are kept in a lazily created extension
 * object.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Runtime.Serialization;
using global::System.Threading;
using global::ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Media
{
    /// <summary>
    /// Image metadata message: field numbers 1 to 12 carry scalar capture values, and 100 to 109
    /// carry coding-specific sub-messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImg")]
    public class MetaDataImg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Parameterless constructor, which serializers need to create the instance before filling
        /// fields. Every backing field starts as null, so a fresh instance reports every
        /// ...Specified flag as false.
        /// </summary>
        public MetaDataImg() {}
        
        /// <summary>
        /// A null value means the field is absent, not that it was set to MEDIA_CODING_UNKNOWN. The
        /// public getter hides this difference, so callers must check media_codingSpecified to tell
        /// the two apart.
        /// </summary>
        private global::Pb.Media.MediaCoding? _media_coding;
        /// <summary>
        /// TwosComplement writes the enum as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"media_coding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.Media.MediaCoding media_coding
        {
            // An absent value reads back as MEDIA_CODING_UNKNOWN. Assigning any value, including
            // MEDIA_CODING_UNKNOWN, makes the field present, so it will be written.
            get { return _media_coding ?? Pb.Media.MediaCoding.MEDIA_CODING_UNKNOWN; }
            set
            {
                _media_coding = value;
                OnPropertyChanged("media_coding");
            }
        }
        /// <summary>
        /// XmlIgnore keeps this presence flag out of XML output, and Browsable(false) hides it from
        /// property grids. It reports presence without exposing the flag as data.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool media_codingSpecified
        {
            get => _media_coding != null;
            set 
            {
                // Only a real change of state acts. Setting true while absent stores the getter's
                // current default, so gain would become 0f. Setting false while present stores
                // null. Any other case does nothing. Unlike the value setters, this path raises no
                // PropertyChanged.
                if (value == (_media_coding == null))
                    _media_coding = value ? media_coding : (global::Pb.Media.MediaCoding?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds these private members by naming convention. ShouldSerialize... skips
        /// absent fields on write, and Reset... clears a field back to absent.
        /// </summary>
        private bool ShouldSerializemedia_coding() => media_codingSpecified;
        private void Resetmedia_coding() => media_codingSpecified = false;

        /// <summary>
        /// Reference-typed sub-message: null means absent, so it needs no Specified flag.
        /// DefaultValue(null) marks null as the value not worth writing.
        /// </summary>
        private global::Pb.Media.FeatureVector _featureVector;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"featureVector", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.FeatureVector featureVector
        {
            get {return _featureVector; }
            set
            {
                _featureVector = value;
                OnPropertyChanged("featureVector");
            }
        }

        /// <summary>
        /// Nullable backing for presence tracking, like the other scalars in this class.
        /// </summary>
        private long? _exposureTime;
        /// <summary>
        /// ZigZag encoding maps signed values to unsigned ones before writing the varint, so small
        /// negative numbers stay short. For example, -1 is written as 1 and 1 is written as 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exposureTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long exposureTime
        {
            // Returns 0 when absent. Setting 0 explicitly makes the field present and still causes
            // it to be written.
            get { return _exposureTime ?? default(long); }
            set
            {
                _exposureTime = value;
                OnPropertyChanged("exposureTime");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool exposureTimeSpecified
        {
            get => _exposureTime != null;
            set 
            {
                if (value == (_exposureTime == null))
                    _exposureTime = value ? exposureTime : (long?)null;
            }
        }
        private bool ShouldSerializeexposureTime() => exposureTimeSpecified;
        private void ResetexposureTime() => exposureTimeSpecified = false;

        private float? _gain;
        /// <summary>
        /// FixedSize writes the float as four raw bytes. The gain fields that follow use the same
        /// format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gain", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float gain
        {
            get { return _gain ?? default(float); }
            set
            {
                _gain = value;
                OnPropertyChanged("gain");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool gainSpecified
        {
            get => _gain != null;
            set 
            {
                if (value == (_gain == null))
                    _gain = value ? gain : (float?)null;
            }
        }
        private bool ShouldSerializegain() => gainSpecified;
        private void Resetgain() => gainSpecified = false;

        /// <summary>
        /// gainRed, gainGreen and gainBlue follow the same pattern as gain. Each one is tracked and
        /// written independently of the others.
        /// </summary>
        private float? _gainRed;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gainRed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float gainRed
        {
            get { return _gainRed ?? default(float); }
            set
            {
                _gainRed = value;
                OnPropertyChanged("gainRed");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool gainRedSpecified
        {
            get => _gainRed != null;
            set 
            {
                if (value == (_gainRed == null))
                    _gainRed = value ? gainRed : (float?)null;
            }
        }
        private bool ShouldSerializegainRed() => gainRedSpecified;
        private void ResetgainRed() => gainRedSpecified = false;

        private float? _gainGreen;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gainGreen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float gainGreen
        {
            get { return _gainGreen ?? default(float); }
            set
            {
                _gainGreen = value;
                OnPropertyChanged("gainGreen");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool gainGreenSpecified
        {
            get => _gainGreen != null;
            set 
            {
                if (value == (_gainGreen == null))
                    _gainGreen = value ? gainGreen : (float?)null;
            }
        }
        private bool ShouldSerializegainGreen() => gainGreenSpecified;
        private void ResetgainGreen() => gainGreenSpecified = false;

        private float? _gainBlue;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gainBlue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float gainBlue
        {
            get { return _gainBlue ?? default(float); }
            set
            {
                _gainBlue = value;
                OnPropertyChanged("gainBlue");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool gainBlueSpecified
        {
            get => _gainBlue != null;
            set 
            {
                if (value == (_gainBlue == null))
                    _gainBlue = value ? gainBlue : (float?)null;
            }
        }
        private bool ShouldSerializegainBlue() => gainBlueSpecified;
        private void ResetgainBlue() => gainBlueSpecified = false;

        /// <summary>
        /// Presence-tracked float, independent of the per-channel gains.
        /// </summary>
        private float? _gainMultiplier;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gainMultiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float gainMultiplier
        {
            get { return _gainMultiplier ?? default(float); }
            set
            {
                _gainMultiplier = value;
                OnPropertyChanged("gainMultiplier");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool gainMultiplierSpecified
        {
            get => _gainMultiplier != null;
            set 
            {
                if (value == (_gainMultiplier == null))
                    _gainMultiplier = value ? gainMultiplier : (float?)null;
            }
        }
        private bool ShouldSerializegainMultiplier() => gainMultiplierSpecified;
        private void ResetgainMultiplier() => gainMultiplierSpecified = false;

        /// <summary>
        /// Follows the same nullable, Specified, ShouldSerialize and Reset pattern as the other
        /// float fields.
        /// </summary>
        private float? _irisPosition;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"irisPosition", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float irisPosition
        {
            get { return _irisPosition ?? default(float); }
            set
            {
                _irisPosition = value;
                OnPropertyChanged("irisPosition");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool irisPositionSpecified
        {
            get => _irisPosition != null;
            set 
            {
                if (value == (_irisPosition == null))
                    _irisPosition = value ? irisPosition : (float?)null;
            }
        }
        private bool ShouldSerializeirisPosition() => irisPositionSpecified;
        private void ResetirisPosition() => irisPositionSpecified = false;

        /// <summary>
        /// Presence-tracked float. Absent reads back as 0f, so a real rate of 0 can only be told
        /// apart from a missing one through frameRateSpecified.
        /// </summary>
        private float? _frameRate;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"frameRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float frameRate
        {
            get { return _frameRate ?? default(float); }
            set
            {
                _frameRate = value;
                OnPropertyChanged("frameRate");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool frameRateSpecified
        {
            get => _frameRate != null;
            set 
            {
                if (value == (_frameRate == null))
                    _frameRate = value ? frameRate : (float?)null;
            }
        }
        private bool ShouldSerializeframeRate() => frameRateSpecified;
        private void ResetframeRate() => frameRateSpecified = false;

        /// <summary>
        /// Presence-tracked float, written with the fixed-size encoding like the other floats.
        /// </summary>
        private float? _motionAmount;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"motionAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float motionAmount
        {
            get { return _motionAmount ?? default(float); }
            set
            {
                _motionAmount = value;
                OnPropertyChanged("motionAmount");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool motionAmountSpecified
        {
            get => _motionAmount != null;
            set 
            {
                if (value == (_motionAmount == null))
                    _motionAmount = value ? motionAmount : (float?)null;
            }
        }
        private bool ShouldSerializemotionAmount() => motionAmountSpecified;
        private void ResetmotionAmount() => motionAmountSpecified = false;

        /// <summary>
        /// A null string means absent. Assigning null through the setter also makes the field
        /// absent again.
        /// </summary>
        private string _arbitraryText;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"arbitraryText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string arbitraryText
        {
            // Reads as an empty string when absent. Because of that, arbitraryTextSpecified is the
            // only way to tell "absent" from "set to an empty string".
            get { return _arbitraryText ?? ""; }
            set
            {
                _arbitraryText = value;
                OnPropertyChanged("arbitraryText");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool arbitraryTextSpecified
        {
            // Setting true while absent stores an empty string, which makes the field present and
            // written as an empty string.
            get => _arbitraryText != null;
            set 
            {
                if (value == (_arbitraryText == null))
                    _arbitraryText = value ? arbitraryText : (string)null;
            }
        }
        private bool ShouldSerializearbitraryText() => arbitraryTextSpecified;
        private void ResetarbitraryText() => arbitraryTextSpecified = false;


        /// <summary>
        /// Coding-specific sub-messages use field numbers from 100 upward, keeping them separate
        /// from the shared scalar fields 1 to 12. Each one is present only when non-null.
        /// </summary>
        private global::Pb.Media.MetaDataImgRaw _metadata_img_raw;
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"metadata_img_raw", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgRaw metadata_img_raw
        {
            get {return _metadata_img_raw; }
            set
            {
                _metadata_img_raw = value;
                OnPropertyChanged("metadata_img_raw");
            }
        }

        /// <summary>
        /// Follows the same nullable sub-message pattern as metadata_img_raw.
        /// </summary>
        private global::Pb.Media.MetaDataImgLossless _metadata_img_lossless;
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"metadata_img_lossless", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgLossless metadata_img_lossless
        {
            get {return _metadata_img_lossless; }
            set
            {
                _metadata_img_lossless = value;
                OnPropertyChanged("metadata_img_lossless");
            }
        }

        /// <summary>
        /// Present only when non-null, like the other coding-specific slots.
        /// </summary>
        private global::Pb.Media.MetaDataImgJp2k _metadata_img_jp2k;
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"metadata_img_jp2k", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgJp2k metadata_img_jp2k
        {
            get {return _metadata_img_jp2k; }
            set
            {
                _metadata_img_jp2k = value;
                OnPropertyChanged("metadata_img_jp2k");
            }
        }

        /// <summary>
        /// Present only when non-null, like the other coding-specific slots.
        /// </summary>
        private global::Pb.Media.MetaDataImgJpeg _metadata_img_jpeg;
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"metadata_img_jpeg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgJpeg metadata_img_jpeg
        {
            get {return _metadata_img_jpeg; }
            set
            {
                _metadata_img_jpeg = value;
                OnPropertyChanged("metadata_img_jpeg");
            }
        }

        /// <summary>
        /// Present only when non-null, like the other coding-specific slots.
        /// </summary>
        private global::Pb.Media.MetaDataImgPng _metadata_img_png;
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"metadata_img_png", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgPng metadata_img_png
        {
            get {return _metadata_img_png; }
            set
            {
                _metadata_img_png = value;
                OnPropertyChanged("metadata_img_png");
            }
        }

        /// <summary>
        /// Present only when non-null, like the other coding-specific slots.
        /// </summary>
        private global::Pb.Media.MetaDataImgMpeg4 _metadata_img_mpeg4;
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"metadata_img_mpeg4", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgMpeg4 metadata_img_mpeg4
        {
            get {return _metadata_img_mpeg4; }
            set
            {
                _metadata_img_mpeg4 = value;
                OnPropertyChanged("metadata_img_mpeg4");
            }
        }

        /// <summary>
        /// Present only when non-null, like the other coding-specific slots.
        /// </summary>
        private global::Pb.Media.MetaDataImgH264 _metadata_img_h264;
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"metadata_img_h264", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgH264 metadata_img_h264
        {
            get {return _metadata_img_h264; }
            set
            {
                _metadata_img_h264 = value;
                OnPropertyChanged("metadata_img_h264");
            }
        }

        /// <summary>
        /// Present only when non-null, like the other coding-specific slots.
        /// </summary>
        private global::Pb.Media.MetaDataImgVC1 _metadata_img_vc1;
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"metadata_img_vc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgVC1 metadata_img_vc1
        {
            get {return _metadata_img_vc1; }
            set
            {
                _metadata_img_vc1 = value;
                OnPropertyChanged("metadata_img_vc1");
            }
        }

        /// <summary>
        /// Present only when non-null, like the other coding-specific slots.
        /// </summary>
        private global::Pb.Media.MetaDataImgMosaic _metadata_img_mosaic;
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"metadata_img_mosaic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgMosaic metadata_img_mosaic
        {
            get {return _metadata_img_mosaic; }
            set
            {
                _metadata_img_mosaic = value;
                OnPropertyChanged("metadata_img_mosaic");
            }
        }

        /// <summary>
        /// Last coding slot, field number 109, handled the same way as the other sub-messages.
        /// </summary>
        private global::Pb.Media.MetaDataImgH265 _metadata_img_h265;
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"metadata_img_h265", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImgH265 metadata_img_h265
        {
            get {return _metadata_img_h265; }
            set
            {
                _metadata_img_h265 = value;
                OnPropertyChanged("metadata_img_h265");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The setters pass property names as string literals. If a property is renamed, the
        /// matching literal must change too, or bindings will listen for a name that is never
        /// raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and nothing is raised. Otherwise it is invoked
            // with this instance as the sender.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds fields whose numbers are not in this contract, so they are kept across a read and
        /// a later write. It stays null until protobuf-net asks with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Top-level media metadata message: a category plus optional image and audio blocks at field
    /// numbers 100 and 101.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaData")]
    public class MetaData : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public MetaData() {}
        
        /// <summary>
        /// Null means absent. The getter then reports MEDIA_CATEGORY_UNKNOWN, and
        /// media_categorySpecified distinguishes that from an explicitly set UNKNOWN.
        /// </summary>
        private global::Pb.Media.MediaCategory? _media_category;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"media_category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.Media.MediaCategory media_category
        {
            get { return _media_category ?? Pb.Media.MediaCategory.MEDIA_CATEGORY_UNKNOWN; }
            set
            {
                _media_category = value;
                OnPropertyChanged("media_category");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool media_categorySpecified
        {
            get => _media_category != null;
            set 
            {
                // Acts only on a real change of state. Setting true while absent stores
                // MEDIA_CATEGORY_UNKNOWN as an explicit value. Setting false while present clears
                // the field to null.
                if (value == (_media_category == null))
                    _media_category = value ? media_category : (global::Pb.Media.MediaCategory?)null;
            }
        }
        /// <summary>
        /// Private hooks that protobuf-net finds by name, so an absent category is not written.
        /// </summary>
        private bool ShouldSerializemedia_category() => media_categorySpecified;
        private void Resetmedia_category() => media_categorySpecified = false;

        /// <summary>
        /// Nested image metadata, present only when non-null. Changes made inside the nested object
        /// raise its own PropertyChanged, not this one.
        /// </summary>
        private global::Pb.Media.MetaDataImg _metadata_img;
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"metadata_img", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataImg metadata_img
        {
            get {return _metadata_img; }
            set
            {
                _metadata_img = value;
                OnPropertyChanged("metadata_img");
            }
        }

        /// <summary>
        /// Audio metadata block at field number 101, present only when non-null.
        /// </summary>
        private global::Pb.Media.MetaDataAud _metadata_aud;
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"metadata_aud", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.MetaDataAud metadata_aud
        {
            get {return _metadata_aud; }
            set
            {
                _metadata_aud = value;
                OnPropertyChanged("metadata_aud");
            }
        }

        /// <summary>
        /// Raised by the setters with the literal property name. Changing a presence flag does not
        /// raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Keeps unknown fields for round-tripping, created lazily in the same way as in
        /// MetaDataImg.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
