/*
 * Carries the filters of a detection box query as a protobuf-net message. These are a time window,
 * a device Gid, one region, a repeated list of regions, optional thresholds, two bit strings, a
 * join time and a summarize flag. Scalars and strings sit in nullable fields, so an unset filter
 * differs from 0, false or an empty string. Getters fall back to those defaults, while the
 * Specified properties and ShouldSerialize methods keep unset fields off the wire. Reference-typed
 * filters are null when unset, and unknown fields are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.Queries
{
    [Serializable, ProtoContract(Name = @"QueryDetectionBoxes")]
    public class QueryDetectionBoxes : IExtensible, INotifyPropertyChanged
    {
        public QueryDetectionBoxes()
        {
        }

        private ulong? _start_time;
        /// <summary>
        /// Field numbers 1 to 11 are each filter's wire identity; renumbering one breaks exchange
        /// with peers that use the existing numbers.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.FixedSize)]
        public ulong start_time
        {
            get { return _start_time ?? default(ulong); }
            set { _start_time = value; OnPropertyChanged("start_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool start_timeSpecified
        {
            get { return _start_time != null; }
            set
            {
                // Turning presence on for an unset start stores 0, so the query then sends an
                // explicit start of 0. Turning it off sends nothing.
                if (value == (_start_time == null)) _start_time = value ? start_time : (ulong?)null;
            }
        }
        private bool ShouldSerializestart_time() { return start_timeSpecified; }
        private void Resetstart_time() { start_timeSpecified = false; }

        private ulong? _end_time;
        [ProtoMember(2, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.FixedSize)]
        public ulong end_time
        {
            get { return _end_time ?? default(ulong); }
            set { _end_time = value; OnPropertyChanged("end_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool end_timeSpecified
        {
            get { return _end_time != null; }
            set
            {
                if (value == (_end_time == null)) _end_time = value ? end_time : (ulong?)null;
            }
        }
        private bool ShouldSerializeend_time() { return end_timeSpecified; }
        private void Resetend_time() { end_timeSpecified = false; }

        private Gid _device_gid;
        [ProtoMember(3, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        private Pb.Dev.Analytics.Region _region;
        /// <summary>
        /// A single region at field 4, separate from the repeated rods list at field 5, though both
        /// use the same Region type.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"region", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.Dev.Analytics.Region region
        {
            get { return _region; }
            set { _region = value; OnPropertyChanged("region"); }
        }

        /// <summary>
        /// Repeated field with no setter, so entries are added to this one list. An empty list
        /// writes nothing, and edits to it raise no PropertyChanged.
        /// </summary>
        private readonly List<Pb.Dev.Analytics.Region> _rods = new List<Pb.Dev.Analytics.Region>();
        [ProtoMember(5, Name = @"rods", DataFormat = DataFormat.Default)]
        public List<Pb.Dev.Analytics.Region> rods
        {
            get { return _rods; }
        }

        private uint? _min_duration;
        [ProtoMember(6, IsRequired = false, Name = @"min_duration", DataFormat = DataFormat.TwosComplement)]
        public uint min_duration
        {
            // A 0 read here may mean unset; min_durationSpecified tells the two cases apart.
            get { return _min_duration ?? default(uint); }
            set { _min_duration = value; OnPropertyChanged("min_duration"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool min_durationSpecified
        {
            get { return _min_duration != null; }
            set
            {
                if (value == (_min_duration == null)) _min_duration = value ? min_duration : (uint?)null;
            }
        }
        private bool ShouldSerializemin_duration() { return min_durationSpecified; }
        private void Resetmin_duration() { min_durationSpecified = false; }

        private float? _min_confidence;
        /// <summary>
        /// A float is sent as a 32-bit fixed value, which FixedSize matches.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"min_confidence", DataFormat = DataFormat.FixedSize)]
        public float min_confidence
        {
            // An unset confidence reads as 0.0f, the same as an explicit threshold of 0.
            get { return _min_confidence ?? default(float); }
            set { _min_confidence = value; OnPropertyChanged("min_confidence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool min_confidenceSpecified
        {
            get { return _min_confidence != null; }
            set
            {
                if (value == (_min_confidence == null)) _min_confidence = value ? min_confidence : (float?)null;
            }
        }
        private bool ShouldSerializemin_confidence() { return min_confidenceSpecified; }
        private void Resetmin_confidence() { min_confidenceSpecified = false; }

        private string _type_bits;
        [ProtoMember(8, IsRequired = false, Name = @"type_bits", DataFormat = DataFormat.Default)]
        public string type_bits
        {
            // An unset string reads as "" rather than null, so absence must be checked through
            // type_bitsSpecified.
            get { return _type_bits ?? ""; }
            // Assigning null clears presence, since the Specified getter tests the field for null,
            // and it still raises PropertyChanged.
            set { _type_bits = value; OnPropertyChanged("type_bits"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool type_bitsSpecified
        {
            get { return _type_bits != null; }
            set
            {
                // Setting true on an unset string stores "", which is then serialized as a present
                // but empty field.
                if (value == (_type_bits == null)) _type_bits = value ? type_bits : null;
            }
        }
        private bool ShouldSerializetype_bits() { return type_bitsSpecified; }
        private void Resettype_bits() { type_bitsSpecified = false; }

        private uint? _join_time;
        [ProtoMember(9, IsRequired = false, Name = @"join_time", DataFormat = DataFormat.TwosComplement)]
        public uint join_time
        {
            get { return _join_time ?? default(uint); }
            set { _join_time = value; OnPropertyChanged("join_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool join_timeSpecified
        {
            get { return _join_time != null; }
            set
            {
                if (value == (_join_time == null)) _join_time = value ? join_time : (uint?)null;
            }
        }
        private bool ShouldSerializejoin_time() { return join_timeSpecified; }
        private void Resetjoin_time() { join_timeSpecified = false; }

        private bool? _bsummarize;
        [ProtoMember(10, IsRequired = false, Name = @"bsummarize", DataFormat = DataFormat.Default)]
        public bool bsummarize
        {
            // Unset reads as false, so only bsummarizeSpecified separates an explicit false from
            // an absent flag.
            get { return _bsummarize ?? default(bool); }
            set { _bsummarize = value; OnPropertyChanged("bsummarize"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool bsummarizeSpecified
        {
            get { return _bsummarize != null; }
            set
            {
                // Setting true on an unset flag stores false as an explicit value that will be
                // sent.
                if (value == (_bsummarize == null)) _bsummarize = value ? bsummarize : (bool?)null;
            }
        }
        private bool ShouldSerializebsummarize() { return bsummarizeSpecified; }
        private void Resetbsummarize() { bsummarizeSpecified = false; }

        private string _subtype_bits;
        [ProtoMember(11, IsRequired = false, Name = @"subtype_bits", DataFormat = DataFormat.Default)]
        public string subtype_bits
        {
            get { return _subtype_bits ?? ""; }
            set { _subtype_bits = value; OnPropertyChanged("subtype_bits"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool subtype_bitsSpecified
        {
            get { return _subtype_bits != null; }
            set
            {
                if (value == (_subtype_bits == null)) _subtype_bits = value ? subtype_bits : null;
            }
        }
        private bool ShouldSerializesubtype_bits() { return subtype_bitsSpecified; }
        private void Resetsubtype_bits() { subtype_bitsSpecified = false; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every value setter in this class calls this, while the Specified setters and edits to
        /// rods do not.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net keep fields this contract does not declare so they can be written back
        /// out, creating the store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
