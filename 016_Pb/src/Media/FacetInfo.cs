/*
 * A protobuf-net message holding one keyword reference and five optional scalar fields. Each
 * scalar is backed by a nullable field, so "never set" differs from an explicit zero. Every value
 * setter raises PropertyChanged. The Specified flags and the ShouldSerialize/Reset methods, which
 * protobuf-net finds by naming convention, decide whether a field is written at all. Fields read
 * from the wire that this class does not declare are kept in the extension object, so they survive
 * a round trip.
 */
using System.Diagnostics.CodeAnalysis;
using global::ProtoBuf;
using System;
using System.ComponentModel;
namespace Pb.Media
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FacetInfo")]
    public class FacetInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Has no Specified flag: a null keyword is the absent case, matching its
        /// DefaultValue(null).
        /// </summary>
        private Keyword _keyword;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"keyword", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Keyword keyword
        {
            get => _keyword;
            set { _keyword = value; OnPropertyChanged(nameof(keyword)); }
        }
        private uint? _object_id;
        /// <summary>
        /// TwosComplement encodes the uint as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint object_id
        {
            // An unset field reads as 0, so only object_idSpecified tells an explicit 0 from
            // absence.
            get => _object_id ?? default(uint);
            set { _object_id = value; OnPropertyChanged(nameof(object_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool object_idSpecified
        {
            get => _object_id != null;
            // Acts only when the flag would change. Setting true on an unset field stores the
            // current getter result, 0, so field 2 is then written as 0. Setting false clears the
            // field. Unlike the value setter, this does not raise PropertyChanged.
            set { if (value == (_object_id == null)) _object_id = value ? this.object_id : (uint?)null; }
        }
        private bool ShouldSerializeobject_id() => object_idSpecified;
        /// <summary>
        /// Returns the field to the unset state, so it is not serialized.
        /// </summary>
        private void Resetobject_id() => object_idSpecified = false;

        private long? _time_first_seen;
        /// <summary>
        /// FixedSize writes the long as 8 fixed bytes instead of a varint, whatever its magnitude.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"time_first_seen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long time_first_seen
        {
            get => _time_first_seen ?? default(long);
            set { _time_first_seen = value; OnPropertyChanged(nameof(time_first_seen)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_first_seenSpecified
        {
            get => _time_first_seen != null;
            // Same toggle rule as object_idSpecified: turning it on over a null field stores 0.
            set { if (value == (_time_first_seen == null)) _time_first_seen = value ? this.time_first_seen : (long?)null; }
        }
        private bool ShouldSerializetime_first_seen() => time_first_seenSpecified;
        private void Resettime_first_seen() => time_first_seenSpecified = false;

        private long? _time_last_seen;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"time_last_seen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long time_last_seen
        {
            get => _time_last_seen ?? default(long);
            set { _time_last_seen = value; OnPropertyChanged(nameof(time_last_seen)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool time_last_seenSpecified
        {
            get => _time_last_seen != null;
            // Toggling this flag leaves time_first_seen and the other fields untouched.
            set { if (value == (_time_last_seen == null)) _time_last_seen = value ? this.time_last_seen : (long?)null; }
        }
        private bool ShouldSerializetime_last_seen() => time_last_seenSpecified;
        private void Resettime_last_seen() => time_last_seenSpecified = false;

        private long? _finalized_time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"finalized_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long finalized_time
        {
            get => _finalized_time ?? default(long);
            set { _finalized_time = value; OnPropertyChanged(nameof(finalized_time)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool finalized_timeSpecified
        {
            get => _finalized_time != null;
            // Turning this flag off discards the stored time. A later read returns 0.
            set { if (value == (_finalized_time == null)) _finalized_time = value ? this.finalized_time : (long?)null; }
        }
        private bool ShouldSerializefinalized_time() => finalized_timeSpecified;
        private void Resetfinalized_time() => finalized_timeSpecified = false;

        private float? _confidence;
        /// <summary>
        /// The float is written in its standard 4-byte fixed encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float confidence
        {
            get => _confidence ?? default(float);
            set { _confidence = value; OnPropertyChanged(nameof(confidence)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get => _confidence != null;
            // Turning it on over an unset field records a confidence of 0f.
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
        }
        private bool ShouldSerializeconfidence() => confidenceSpecified;
        private void Resetconfidence() => confidenceSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised on every assignment, even when the new value equals the old one. The
        /// null-conditional call skips the raise when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true, so
        /// reads from a message with no unknown fields can leave it null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible
            .GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
