/*
 * Defines the protobuf-net message types that carry query results. Three wrapper messages each
 * hold a single repeated `results` list under tag 1: bookmarks, joined feature-vector items, or
 * whole `FeatureVector` messages. `QueryResultFeatureVectorItem` has three optional fields: a
 * device id, a start timestamp and an end timestamp. Each optional field is backed by a nullable
 * field, so "absent" stays distinct from an empty or zero value. Scalar setters raise
 * `PropertyChanged`. Fields that arrive on the wire with tags unknown here are kept in a
 * per-instance extension object.
 */
namespace Pb.CmnSys.QueriesResult
{
    /// <summary>
    /// Message whose only content is a repeated list of bookmarks. `Serializable` also allows it to
    /// pass through .NET binary serialization.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultBookmarks")]
    public class QueryResultBookmarks : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultBookmarks() { }

        /// <summary>
        /// The list is created once and never replaced, so `results` is never null. protobuf-net
        /// appends decoded items to it, and callers fill it in place. Adding or removing items
        /// raises no `PropertyChanged`.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Bookmarks.Bookmark> _results = new global::System.Collections.Generic.List<global::Pb.CmnSys.Bookmarks.Bookmark>();

        [global::ProtoBuf.ProtoMember(1, Name = @"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Bookmarks.Bookmark> results
        {
            get { return _results; }
        }

        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached. It is virtual so a subclass
        /// can intercept notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        /// <summary>
        /// Holds wire fields whose tags match no member of this class. protobuf-net creates it on
        /// demand when `createIfMissing` is true, so those fields are written back out on
        /// re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultFeatureVectorItem")]
    public class QueryResultFeatureVectorItem : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultFeatureVectorItem() { }

        /// <summary>
        /// Null means the field is absent. The getter hides this by returning "", so use
        /// `device_idSpecified` to tell an empty id from a missing one.
        /// </summary>
        private string _device_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            // Every assignment raises `PropertyChanged`, even one that repeats the current value.
            // Assigning null makes the field absent again.
            set
            {
                _device_id = value;
                OnPropertyChanged("device_id");
            }
        }
        /// <summary>
        /// `XmlIgnore` and `Browsable(false)` keep this presence flag out of XML output and
        /// property grids. It exists for the serializer, not as data.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            // Acts only when the requested state differs from the current one. For example,
            // setting true while the field is null stores `this.device_id`, which is "", so the
            // field becomes present and empty. Setting false on a stored id clears it to null. No
            // `PropertyChanged` is raised here.
            set
            {
                if (value == (_device_id == null))
                    _device_id = value ? this.device_id : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net finds `ShouldSerializeX` and `ResetX` by name. The field is written only
        /// when present, and `Reset` returns it to absent.
        /// </summary>
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// Nullable, so an unset timestamp is distinguishable from an explicit 0, even though the
        /// getter returns 0 for both.
        /// </summary>
        private long? _timestamp;
        /// <summary>
        /// `FixedSize` writes the value as a fixed 8-byte field. Every value costs 8 bytes, whereas
        /// a varint would take 1 byte for small numbers and 10 for negative ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long timestamp
        {
            get { return _timestamp ?? default(long); }
            set
            {
                _timestamp = value;
                OnPropertyChanged("timestamp");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            set
            {
                // Setting true while unset stores 0, so the field is then present and serialized
                // as 0.
                if (value == (_timestamp == null))
                    _timestamp = value ? this.timestamp : (long?)null;
            }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }

        private long? _end_timestamp;
        /// <summary>
        /// Same fixed 8-byte encoding as `timestamp`. Nothing here checks that the end is not
        /// before the start.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long end_timestamp
        {
            get { return _end_timestamp ?? default(long); }
            set
            {
                _end_timestamp = value;
                OnPropertyChanged("end_timestamp");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timestampSpecified
        {
            get { return _end_timestamp != null; }
            set
            {
                if (value == (_end_timestamp == null))
                    _end_timestamp = value ? this.end_timestamp : (long?)null;
            }
        }
        private bool ShouldSerializeend_timestamp() { return end_timestampSpecified; }
        private void Resetend_timestamp() { end_timestampSpecified = false; }

        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by each scalar setter with the property's name as a literal string. Renaming a
        /// property therefore needs the matching string updated too.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message whose only content is a repeated list of `QueryResultFeatureVectorItem` entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultFeatureVectorJoined")]
    public class QueryResultFeatureVectorJoined : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultFeatureVectorJoined() { }

        /// <summary>
        /// Read-only reference, never null. Items are added in place by callers or by protobuf-net
        /// while decoding.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QueryResultFeatureVectorItem> _results = new global::System.Collections.Generic.List<QueryResultFeatureVectorItem>();

        [global::ProtoBuf.ProtoMember(1, Name = @"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QueryResultFeatureVectorItem> results
        {
            get { return _results; }
        }

        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message whose only content is a repeated list of full `FeatureVector` messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultFeatureVectorWhole")]
    public class QueryResultFeatureVectorWhole : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResultFeatureVectorWhole() { }

        /// <summary>
        /// Same never-null, fill-in-place list as the other result wrappers. Element changes raise
        /// no notification.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.Media.FeatureVector> _results = new global::System.Collections.Generic.List<global::Pb.Media.FeatureVector>();

        [global::ProtoBuf.ProtoMember(1, Name = @"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.Media.FeatureVector> results
        {
            get { return _results; }
        }

        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
