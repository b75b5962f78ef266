/*
 * Defines the protobuf-net message contracts for the analytics-rules service: a FaceMatch record,
 * two notification requests, and a GeneralRsp that holds one required error code. One notification
 * request carries a device id with a list of face matches; the other carries a device id with a
 * single facet observation. Each optional scalar sits in a nullable backing field, so "never set"
 * stays distinct from "set to the default". The public getter hides that difference by returning
 * the type default, while the XxxSpecified property and the ShouldSerializeX/ResetX pair expose
 * and clear presence for the serializer. Every property setter raises PropertyChanged, and every
 * class keeps an extension object so that unknown fields survive a read and a write.
 */
using Pb.Eagle;
using Pb.CmnSys;
using Pb.Media;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

#pragma warning disable CS1591

namespace Pb.Rpc.Server.SvcAnalyticsRules
{
    /// <summary>
    /// One matched face entry. All four fields are optional and may each be absent on the wire.
    /// Instances are collected in NotifyAnalyticsFaceMatchReq.face_matches.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"FaceMatch")]
    public class FaceMatch : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A message reference: null means absent, so no Specified flag is needed for it.
        /// </summary>
        private Gid _matched_face_gid;
        /// <summary>
        /// Nullable so that an unset similarity (null) differs from an explicit 0; _confidence and
        /// _quality follow the same rule.
        /// </summary>
        private float? _match_similarity;
        private FaceMatch.Confidence? _confidence;
        private uint? _quality;

        /// <summary>
        /// protobuf-net writes this field only when the reference is non-null; DefaultValue(null)
        /// marks null as the reset state for component-model tools.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"matched_face_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid matched_face_gid
        {
            get { return _matched_face_gid; }
            set { _matched_face_gid = value; OnPropertyChanged("matched_face_gid"); }
        }

        /// <summary>
        /// FixedSize writes the float as four fixed bytes, with no varint step.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"match_similarity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float match_similarity
        {
            // An unset value reads as 0f, so callers must check match_similaritySpecified to tell
            // "absent" from a real 0.
            get { return _match_similarity ?? default(float); }
            set { _match_similarity = value; OnPropertyChanged("match_similarity"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool match_similaritySpecified
        {
            get { return _match_similarity != null; }
            set
            {
                // Acts only when the request changes presence, meaning true while null or false
                // while set. Example: with _match_similarity null, setting true stores
                // this.match_similarity, which is 0f, so the field becomes present and serializes
                // as 0. Setting false clears it, and setting true on a present value keeps that
                // value. No PropertyChanged event is raised here.
                if (value == (_match_similarity == null))
                {
                    if (value)
                        _match_similarity = this.match_similarity;
                    else
                        _match_similarity = null;
                }
            }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel find these two by name: ShouldSerialize decides
        /// whether field 2 is written, and Reset returns it to absent.
        /// </summary>
        private bool ShouldSerializematch_similarity() { return match_similaritySpecified; }
        private void Resetmatch_similarity() { match_similaritySpecified = false; }

        /// <summary>
        /// Wire values run from 0 to 5. UNKNOWN (0) is also what the confidence getter returns when
        /// the field is unset.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Confidence")]
        public enum Confidence
        {
            [global::ProtoBuf.ProtoEnum(Name = @"UNKNOWN", Value = 0)]
            UNKNOWN = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"VERY_LOW", Value = 1)]
            VERY_LOW = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"LOW", Value = 2)]
            LOW = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"MEDIUM", Value = 3)]
            MEDIUM = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"HIGH", Value = 4)]
            HIGH = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"VERY_HIGH", Value = 5)]
            VERY_HIGH = 5
        }

        /// <summary>
        /// TwosComplement writes the enum's integer value as a varint.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"confidence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FaceMatch.Confidence confidence
        {
            // An unset field reads as UNKNOWN, exactly like an explicit UNKNOWN; only
            // confidenceSpecified tells the two apart.
            get { return _confidence ?? FaceMatch.Confidence.UNKNOWN; }
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            set
            {
                // Same presence toggle as match_similaritySpecified: marking the field specified
                // while it is unset stores UNKNOWN, which is then written.
                if (value == (_confidence == null))
                {
                    if (value)
                        _confidence = this.confidence;
                    else
                        _confidence = null;
                }
            }
        }
        private bool ShouldSerializeconfidence() { return confidenceSpecified; }
        private void Resetconfidence() { confidenceSpecified = false; }

        /// <summary>
        /// TwosComplement on a uint is a plain unsigned varint, so small values are short: 100
        /// takes one byte and 300 takes two.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint quality
        {
            // An unset field reads as 0, so a real quality of 0 is only visible through
            // qualitySpecified.
            get { return _quality ?? default(uint); }
            set { _quality = value; OnPropertyChanged("quality"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool qualitySpecified
        {
            get { return _quality != null; }
            set
            {
                // Marking quality specified while it is unset stores 0u, and field 4 is then
                // written as 0.
                if (value == (_quality == null))
                {
                    if (value)
                        _quality = this.quality;
                    else
                        _quality = null;
                }
            }
        }
        private bool ShouldSerializequality() { return qualitySpecified; }
        private void Resetquality() { qualitySpecified = false; }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by each property setter, even when the new value equals the old one. The
        /// Specified setters and changes to list contents raise nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Skips the call when no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        /// <summary>
        /// Holds fields that this contract does not declare. protobuf-net stores them here on read
        /// and writes them back on write, so a round trip keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. The Extensible helper creates the store lazily, and
        /// only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying an optional device id, any number of FaceMatch entries and an optional
    /// appearance message.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotifyAnalyticsFaceMatchReq")]
    public class NotifyAnalyticsFaceMatchReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly and created once: the list is never replaced, so callers add to it, and
        /// deserialization appends decoded entries to it. An empty list writes nothing for field 2.
        /// </summary>
        private readonly List<FaceMatch> _face_matches = new List<FaceMatch>();
        private string _device_id;
        private global::Pb.Media.AppearanceInfo _app_info;

        [ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            // An unset field returns "" rather than null, so check device_idSpecified to tell
            // absent from empty.
            get { return _device_id ?? ""; }
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            set
            {
                if (value == (_device_id == null))
                {
                    // One-line form of the presence toggle: setting true while null stores ""
                    // (taken from the getter), and setting false clears the field to null.
                    _device_id = value ? this.device_id : (string)null;
                }
            }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// Repeated message field. There are no IsRequired or Specified members because an empty
        /// list already means absent.
        /// </summary>
        [ProtoMember(2, Name = @"face_matches", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FaceMatch> face_matches
        {
            get { return _face_matches; }
        }

        /// <summary>
        /// Optional nested message; null leaves field 3 out.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"app_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Media.AppearanceInfo app_info
        {
            get { return _app_info; }
            set { _app_info = value; OnPropertyChanged("app_info"); }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request describing one facet observation from a device: timing, chip region, object id, tag
    /// and a finalized flag. Scalars use the nullable-plus-Specified pattern, and message fields
    /// use null for absent.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"NotifyAnalyticsFacetMatchReq")]
    public class NotifyAnalyticsFacetMatchReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _device_id;
        /// <summary>
        /// Nullable 64-bit values; each one reads as 0 when unset.
        /// </summary>
        private long? _time_first_seen;
        private long? _time_last_seen;
        private long? _chip_timestamp;
        private Pb.Media.NormRectangle _normalized_chip_roi;
        private uint? _object_id;
        private Pb.Media.FacetTag _facet_tag;
        private bool? _is_finalized;
        private Pb.Eagle.QuadF _normalized_quad_chip_roi;

        [ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            set
            {
                if (value == (_device_id == null))
                {
                    _device_id = value ? this.device_id : (string)null;
                }
            }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// TwosComplement on a long is a plain varint, so a negative value always takes ten bytes
        /// on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"time_first_seen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long time_first_seen
        {
            get { return _time_first_seen ?? default(long); }
            set { _time_first_seen = value; OnPropertyChanged("time_first_seen"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool time_first_seenSpecified
        {
            get { return _time_first_seen != null; }
            set
            {
                if (value == (_time_first_seen == null))
                {
                    // Marking the field specified while it is unset stores 0, which is then
                    // written; the same toggle is used for time_last_seen, chip_timestamp,
                    // object_id and is_finalized.
                    if (value)
                        _time_first_seen = this.time_first_seen;
                    else
                        _time_first_seen = null;
                }
            }
        }
        private bool ShouldSerializetime_first_seen() { return time_first_seenSpecified; }
        private void Resettime_first_seen() { time_first_seenSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"time_last_seen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long time_last_seen
        {
            get { return _time_last_seen ?? default(long); }
            set { _time_last_seen = value; OnPropertyChanged("time_last_seen"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool time_last_seenSpecified
        {
            get { return _time_last_seen != null; }
            set
            {
                if (value == (_time_last_seen == null))
                {
                    if (value)
                        _time_last_seen = this.time_last_seen;
                    else
                        _time_last_seen = null;
                }
            }
        }
        private bool ShouldSerializetime_last_seen() { return time_last_seenSpecified; }
        private void Resettime_last_seen() { time_last_seenSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"chip_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long chip_timestamp
        {
            get { return _chip_timestamp ?? default(long); }
            set { _chip_timestamp = value; OnPropertyChanged("chip_timestamp"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool chip_timestampSpecified
        {
            get { return _chip_timestamp != null; }
            set
            {
                if (value == (_chip_timestamp == null))
                {
                    if (value)
                        _chip_timestamp = this.chip_timestamp;
                    else
                        _chip_timestamp = null;
                }
            }
        }
        private bool ShouldSerializechip_timestamp() { return chip_timestampSpecified; }
        private void Resetchip_timestamp() { chip_timestampSpecified = false; }

        /// <summary>
        /// Optional rectangle message; null leaves field 5 out.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"normalized_chip_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Media.NormRectangle normalized_chip_roi
        {
            get { return _normalized_chip_roi; }
            set { _normalized_chip_roi = value; OnPropertyChanged("normalized_chip_roi"); }
        }

        /// <summary>
        /// Unsigned varint. An unset field reads as 0, so an object id of 0 can only be told apart
        /// through object_idSpecified.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _object_id ?? default(uint); }
            set { _object_id = value; OnPropertyChanged("object_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool object_idSpecified
        {
            get { return _object_id != null; }
            set
            {
                if (value == (_object_id == null))
                {
                    if (value)
                        _object_id = this.object_id;
                    else
                        _object_id = null;
                }
            }
        }
        private bool ShouldSerializeobject_id() { return object_idSpecified; }
        private void Resetobject_id() { object_idSpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"facet_tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Media.FacetTag facet_tag
        {
            get { return _facet_tag; }
            set { _facet_tag = value; OnPropertyChanged("facet_tag"); }
        }

        /// <summary>
        /// With the Default format, a bool is written as a varint 0 or 1.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"is_finalized", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_finalized
        {
            // An unset field reads as false, the same as an explicit false.
            get { return _is_finalized ?? default(bool); }
            set { _is_finalized = value; OnPropertyChanged("is_finalized"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_finalizedSpecified
        {
            get { return _is_finalized != null; }
            set
            {
                if (value == (_is_finalized == null))
                {
                    if (value)
                        _is_finalized = this.is_finalized;
                    else
                        _is_finalized = null;
                }
            }
        }
        private bool ShouldSerializeis_finalized() { return is_finalizedSpecified; }
        private void Resetis_finalized() { is_finalizedSpecified = false; }

        /// <summary>
        /// Field 9 is optional alongside normalized_chip_roi at field 5; the code neither requires
        /// one of them nor forbids setting both.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"normalized_quad_chip_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Eagle.QuadF normalized_quad_chip_roi
        {
            get { return _normalized_quad_chip_roi; }
            set { _normalized_quad_chip_roi = value; OnPropertyChanged("normalized_quad_chip_roi"); }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply that carries only an error code.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GeneralRsp")]
    public class GeneralRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A plain int, not nullable, with no Specified or ShouldSerialize member, so the value is
        /// always present.
        /// </summary>
        private int _error;
        
        /// <summary>
        /// IsRequired = true makes protobuf-net write field 1 even when error is 0, unlike the
        /// optional error fields in the cloud replies.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error; }
            set { _error = value; OnPropertyChanged("error"); }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591
