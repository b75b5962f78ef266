/*
 * Protobuf-net message describing one appearance search hit: a device Gid, start and end times, an
 * object id, a confidence, a rectangle and a quadrilateral region, an object time, a snapshot list
 * and a generator id; QueryResultAppearanceSearchItems holds a list of them. Each scalar sits in a
 * nullable backing field so that "never set" differs from "set to zero", and its xSpecified,
 * ShouldSerializex and Resetx members all read or clear that same field. Setters of value
 * properties raise PropertyChanged; Specified setters and list edits do not.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections;
using System.Collections.Generic;
using global::ProtoBuf;
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResultAppearanceSearchItem")]
    public class QueryResultAppearanceSearchItem : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultAppearanceSearchItem() {}
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        /// <summary>
        /// Null means the field is absent; FixedSize writes a present value as eight fixed bytes
        /// rather than a varint.
        /// </summary>
        private long? _timestamp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long timestamp
        {
            // An absent timestamp reads as 0, so callers that must tell absent from zero check
            // timestampSpecified.
            get { return _timestamp ?? default(long); }
            set { _timestamp = value; OnPropertyChanged("timestamp"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            // Acts only when the request changes presence: true on an absent field stores the
            // current getter value, 0, so the field is then written as 0; false on a present
            // field, say 42, sets it to null and the getter falls back to 0. A request matching
            // the current state leaves the field unchanged.
            set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (long?)null; }
        }
        /// <summary>
        /// Protobuf-net finds ShouldSerialize and Reset methods by their name pattern, so renaming
        /// these changes whether field 2 is written and how it is cleared.
        /// </summary>
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }

        private long? _end_timestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long end_timestamp
        {
            get { return _end_timestamp ?? default(long); }
            set { _end_timestamp = value; OnPropertyChanged("end_timestamp"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timestampSpecified
        {
            get { return _end_timestamp != null; }
            // Same presence rule as timestampSpecified, applied to _end_timestamp.
            set { if (value == (_end_timestamp == null)) _end_timestamp = value ? this.end_timestamp : (long?)null; }
        }
        private bool ShouldSerializeend_timestamp() { return end_timestampSpecified; }
        private void Resetend_timestamp() { end_timestampSpecified = false; }

        /// <summary>
        /// Stored as a uint and tagged TwosComplement, so it goes on the wire as an unsigned
        /// varint; as with the other scalars, null means absent and reads as 0.
        /// </summary>
        private uint? _object_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _object_id ?? default(uint); }
            set { _object_id = value; OnPropertyChanged("object_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool object_idSpecified
        {
            get { return _object_id != null; }
            set { if (value == (_object_id == null)) _object_id = value ? this.object_id : (uint?)null; }
        }
        private bool ShouldSerializeobject_id() { return object_idSpecified; }
        private void Resetobject_id() { object_idSpecified = false; }

        private float? _confidence;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float confidence
        {
            // A 32-bit float written fixed-size; an absent value reads as 0.0f, which only
            // confidenceSpecified separates from a real zero.
            get { return _confidence ?? default(float); }
            set { _confidence = value; OnPropertyChanged("confidence"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
        }
        private bool ShouldSerializeconfidence() { return confidenceSpecified; }
        private void Resetconfidence() { confidenceSpecified = false; }

        /// <summary>
        /// Reference-typed sub-messages have no Specified flag: null is the absent state, as
        /// DefaultValue(null) declares.
        /// </summary>
        private global::Pb.Eagle.RectF _object_roi;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"object_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Eagle.RectF object_roi
        {
            get { return _object_roi; }
            set { _object_roi = value; OnPropertyChanged("object_roi"); }
        }

        /// <summary>
        /// Kept apart from timestamp and end_timestamp at tag 9, with the same nullable presence
        /// handling.
        /// </summary>
        private long? _object_timestamp;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"object_timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long object_timestamp
        {
            get { return _object_timestamp ?? default(long); }
            set { _object_timestamp = value; OnPropertyChanged("object_timestamp"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool object_timestampSpecified
        {
            get { return _object_timestamp != null; }
            set { if (value == (_object_timestamp == null)) _object_timestamp = value ? this.object_timestamp : (long?)null; }
        }
        private bool ShouldSerializeobject_timestamp() { return object_timestampSpecified; }
        private void Resetobject_timestamp() { object_timestampSpecified = false; }

        /// <summary>
        /// Readonly and never null; decoding repeated field 10 adds elements, so merging into an
        /// existing instance appends to the snapshots already there.
        /// </summary>
        private readonly List<QueryResultAppearanceSearchSnapshot> _snapshots = new List<QueryResultAppearanceSearchSnapshot>();
        [global::ProtoBuf.ProtoMember(10, Name=@"snapshots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<QueryResultAppearanceSearchSnapshot> snapshots
        {
            get { return _snapshots; }
        }

        /// <summary>
        /// Tag 11 follows the object_id pattern: unsigned varint, nullable backing, zero when
        /// absent.
        /// </summary>
        private uint? _generator_id;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"generator_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint generator_id
        {
            get { return _generator_id ?? default(uint); }
            set { _generator_id = value; OnPropertyChanged("generator_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool generator_idSpecified
        {
            get { return _generator_id != null; }
            set { if (value == (_generator_id == null)) _generator_id = value ? this.generator_id : (uint?)null; }
        }
        private bool ShouldSerializegenerator_id() { return generator_idSpecified; }
        private void Resetgenerator_id() { generator_idSpecified = false; }

        /// <summary>
        /// Tag 12 holds a four-point region beside the rectangle in object_roi; the class does not
        /// tie the two together.
        /// </summary>
        private global::Pb.Eagle.QuadF _trapezoid_object_roi;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"trapezoid_object_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Eagle.QuadF trapezoid_object_roi
        {
            get { return _trapezoid_object_roi; }
            set { _trapezoid_object_roi = value; OnPropertyChanged("trapezoid_object_roi"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised by value-property setters with the wire name; the null check skips the call when
        /// nobody subscribes.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily creates the store for fields whose tags this contract does not declare when
        /// createIfMissing is true, so they survive a decode and re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
