/*
 * Defines the protobuf-net request messages for bookmark and feature-vector queries. They hold, in
 * turn: no fields at all; a list of byte-array ids; or optional 64-bit time bounds, a string,
 * nested Gid and FeatureVector messages and a float. Every optional scalar sits in a nullable
 * backing field, so "never set" stays distinct from zero. The public getter turns null into the
 * type's default, while the matching Specified property and ShouldSerialize method report
 * presence, and protobuf-net consults them to decide whether to write the field. Value setters
 * raise PropertyChanged with the wire name. Unknown fields read from the wire are kept in the
 * extension object, so they survive a re-serialize.
 */
namespace Pb.CmnSys.Queries
{
    /// <summary>
    /// Carries no fields, so an instance serializes to zero bytes plus any extension data it holds;
    /// the message type alone expresses the request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryBookmarksAll")]
    public class QueryBookmarksAll : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The public parameterless constructor lets protobuf-net and the XmlSerializer create an
        /// instance before filling its members.
        /// </summary>
        public QueryBookmarksAll() {}
        
        /// <summary>
        /// Store for unknown fields met during deserialization; it stays null until
        /// GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation: Extensible.GetExtensionObject creates the store
        /// through the ref only when asked to, so messages without extension data never allocate
        /// one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged synchronously on the caller's thread and does nothing when no
        /// handler is attached; only value setters call it, so Specified and Reset changes go
        /// unannounced.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
  
    /// <summary>
    /// Request whose only content is a repeated bytes field 1, one length-delimited entry per id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryBookmarksIds")]
    public class QueryBookmarksIds : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryBookmarksIds() {}
        
        /// <summary>
        /// Created eagerly and readonly, so bookmark_ids is never null and has no setter;
        /// protobuf-net appends decoded entries to this same list, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _bookmark_ids = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(1, Name=@"bookmark_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> bookmark_ids
        {
            // Callers add or remove ids on the returned list in place, which raises no
            // PropertyChanged because notification comes only from setters.
            get { return _bookmark_ids; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
  
    /// <summary>
    /// Time-range request: both bounds and device_id are optional and each is written only when
    /// present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryBookmarksTimeRange")]
    public class QueryBookmarksTimeRange : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryBookmarksTimeRange() {}
        
        /// <summary>
        /// Null means start_time was never set; when present it is written as fixed64 (FixedSize),
        /// always 8 bytes, rather than as a varint.
        /// </summary>
        private ulong? _start_time = default(ulong?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong start_time
        {
            // Reads as 0 when unset, so 0 and absent look the same unless start_timeSpecified is
            // checked.
            get { return _start_time ?? default(ulong); }
            // Any assignment, 0 included, marks the field present.
            set { _start_time = value; OnPropertyChanged("start_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
            get { return _start_time != null; }
            // The condition holds only when the requested state differs from the current one.
            // Trace: if unset and value is true, it stores this.start_time, which is 0, so the
            // field becomes present as 0. If 42 is stored and value is false, it becomes null and
            // the 42 is lost. Matching states change nothing.
            set { if (value == (_start_time == null)) _start_time = value ? this.start_time : (ulong?)null; }
        }
        /// <summary>
        /// Found by naming convention; returning false makes the serializer skip the member, so an
        /// unset bound is left off the wire entirely.
        /// </summary>
        private bool ShouldSerializestart_time() { return start_timeSpecified; }
        /// <summary>
        /// Reset clears presence through the Specified setter, after which the getter again returns
        /// 0.
        /// </summary>
        private void Resetstart_time() { start_timeSpecified = false; }

        /// <summary>
        /// Field 2, handled exactly like start_time; nothing here checks that end_time is not
        /// before start_time.
        /// </summary>
        private ulong? _end_time = default(ulong?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong end_time
        {
            get { return _end_time ?? default(ulong); }
            set { _end_time = value; OnPropertyChanged("end_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get { return _end_time != null; }
            set { if (value == (_end_time == null)) _end_time = value ? this.end_time : (ulong?)null; }
        }
        private bool ShouldSerializeend_time() { return end_timeSpecified; }
        private void Resetend_time() { end_timeSpecified = false; }

        private string _device_id = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            // Reads as "" when unset. Unlike the numeric setters, assigning null here makes the
            // field absent again.
            get { return _device_id ?? ""; }
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            // Turning presence on while unset stores the getter's "", so an empty string is then
            // written as a present field.
            set { if (value == (_device_id == null)) _device_id = value ? device_id : (string)null; }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    /// <summary>
    /// Join request: nested device and vector messages, a fixed64 time window, a float threshold
    /// and a result_join_time, each optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryFeatureVectorJoin")]
    public class QueryFeatureVectorJoin : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryFeatureVectorJoin() {}
        
        /// <summary>
        /// Message-typed members are plain references with no Specified pair: null means absent and
        /// is not written, and DefaultValue marks null as the default.
        /// </summary>
        private Gid _device_gid = default(Gid);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Gid))]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        /// <summary>
        /// Encoded as a length-delimited nested message under field 2 when non-null.
        /// </summary>
        private Pb.Media.FeatureVector _feature_vector = default(Pb.Media.FeatureVector);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"feature_vector", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Pb.Media.FeatureVector))]
        public Pb.Media.FeatureVector feature_vector
        {
            get { return _feature_vector; }
            set { _feature_vector = value; OnPropertyChanged("feature_vector"); }
        }

        private ulong? _start_time = default(ulong?);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong start_time
        {
            get { return _start_time ?? default(ulong); }
            set { _start_time = value; OnPropertyChanged("start_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
            get { return _start_time != null; }
            set { if (value == (_start_time == null)) _start_time = value ? this.start_time : (ulong?)null; }
        }
        private bool ShouldSerializestart_time() { return start_timeSpecified; }
        private void Resetstart_time() { start_timeSpecified = false; }

        private ulong? _end_time = default(ulong?);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong end_time
        {
            get { return _end_time ?? default(ulong); }
            set { _end_time = value; OnPropertyChanged("end_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get { return _end_time != null; }
            set { if (value == (_end_time == null)) _end_time = value ? this.end_time : (ulong?)null; }
        }
        private bool ShouldSerializeend_time() { return end_timeSpecified; }
        private void Resetend_time() { end_timeSpecified = false; }

        /// <summary>
        /// FixedSize on a float gives a 4-byte fixed32 on the wire; an absent threshold reads as 0,
        /// so check thresholdSpecified before treating 0 as a real limit.
        /// </summary>
        private float? _threshold = default(float?);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float threshold
        {
            get { return _threshold ?? default(float); }
            set { _threshold = value; OnPropertyChanged("threshold"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool thresholdSpecified
        {
            get { return _threshold != null; }
            set { if (value == (_threshold == null)) _threshold = value ? this.threshold : (float?)null; }
        }
        private bool ShouldSerializethreshold() { return thresholdSpecified; }
        private void Resetthreshold() { thresholdSpecified = false; }

        /// <summary>
        /// Field 6, fixed64 like the time bounds, with the same presence rules.
        /// </summary>
        private ulong? _result_join_time = default(ulong?);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"result_join_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong result_join_time
        {
            get { return _result_join_time ?? default(ulong); }
            set { _result_join_time = value; OnPropertyChanged("result_join_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool result_join_timeSpecified
        {
            get { return _result_join_time != null; }
            set { if (value == (_result_join_time == null)) _result_join_time = value ? this.result_join_time : (ulong?)null; }
        }
        private bool ShouldSerializeresult_join_time() { return result_join_timeSpecified; }
        private void Resetresult_join_time() { result_join_timeSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
    /// <summary>
    /// Uses device_gid and the same time fields as QueryFeatureVectorJoin but numbers them
    /// differently: times are 1 and 2 and device_gid is 3, while the join message has device_gid at
    /// 1 and times at 3 and 4. The two messages therefore cannot be read as each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryFeatureVectorWhole")]
    public class QueryFeatureVectorWhole : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryFeatureVectorWhole() {}
        
        private ulong? _start_time = default(ulong?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong start_time
        {
            get { return _start_time ?? default(ulong); }
            set { _start_time = value; OnPropertyChanged("start_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_timeSpecified
        {
            get { return _start_time != null; }
            set { if (value == (_start_time == null)) _start_time = value ? this.start_time : (ulong?)null; }
        }
        private bool ShouldSerializestart_time() { return start_timeSpecified; }
        private void Resetstart_time() { start_timeSpecified = false; }

        private ulong? _end_time = default(ulong?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong end_time
        {
            get { return _end_time ?? default(ulong); }
            set { _end_time = value; OnPropertyChanged("end_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get { return _end_time != null; }
            set { if (value == (_end_time == null)) _end_time = value ? this.end_time : (ulong?)null; }
        }
        private bool ShouldSerializeend_time() { return end_timeSpecified; }
        private void Resetend_time() { end_timeSpecified = false; }

        private Gid _device_gid = default(Gid);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Gid))]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
