/*
 * Describes one text source as a protobuf-net message: identity, display text, an enabled flag and
 * a state, a SourceProvider, a data format reference, watch groups and pre/post record times.
 * Identity, data format and watch groups each appear twice, as Uuid (tags 1, 6, 7) and as Gid
 * (tags 11, 12, 13). The class keeps no link between the two forms, so a writer must fill
 * whichever set its readers use. Scalars and strings hold presence in nullable backing fields that
 * the ShouldSerialize methods report to protobuf-net, and every setter raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.CmnSys.TextTransact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TextSource")]
    public partial class TextSource : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private Pb.Legacy.Eagle.Uuid _uuid;
        
        /// <summary>
        /// Null means no uuid. DefaultValue(null) marks null as the default, so nothing is written
        /// for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid uuid
        {
            get { return _uuid; }
            set { _uuid = value; OnPropertyChanged("uuid"); }
        }
    
        private string _name;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // An unset name reads as an empty string. nameSpecified tells it apart from a name
            // explicitly set to empty.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Acts only when the requested state differs from the current one. True on a null name
            // stores an empty string, and false clears it. Both bypass the property, so no
            // PropertyChanged is raised.
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        private string _description;
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get { return _description ?? ""; }
            set { _description = value; OnPropertyChanged("description"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified
        {
            get { return _description != null; }
            set { if (value == (_description == null)) _description = value ? this.description : (string)null; }
        }
        private bool ShouldSerializedescription() { return descriptionSpecified; }
        private void Resetdescription() { descriptionSpecified = false; }

        private bool? _enabled;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enabled
        {
            // Unset reads as false, the same as an explicit false. enabledSpecified separates the
            // two, and the field is written whenever it was set, even to false.
            get { return _enabled ?? false; }
            set { _enabled = value; OnPropertyChanged("enabled"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool enabledSpecified
        {
            get { return _enabled != null; }
            // Turning presence on for an unset flag stores false, which is then serialized.
            set { if (value == (_enabled == null)) _enabled = value ? this.enabled : (bool?)null; }
        }
        private bool ShouldSerializeenabled() { return enabledSpecified; }
        private void Resetenabled() { enabledSpecified = false; }

        private SourceProvider _source_provider;
        
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"source_provider", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SourceProvider source_provider
        {
            get { return _source_provider; }
            set { _source_provider = value; OnPropertyChanged("source_provider"); }
        }
        
        private Pb.Legacy.Eagle.Uuid _data_format_id;
        
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"data_format_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid data_format_id
        {
            // This is the Uuid form of the data format reference at tag 6. data_format_gid at tag
            // 12 holds the Gid form separately.
            get { return _data_format_id; }
            set { _data_format_id = value; OnPropertyChanged("data_format_id"); }
        }
        
        /// <summary>
        /// The list is read-only and created once, so its reference never changes. protobuf-net
        /// adds decoded items into it. Callers edit it in place, which raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Legacy.Eagle.Uuid> _watch_group_ids = new global::System.Collections.Generic.List<Pb.Legacy.Eagle.Uuid>();
        
        /// <summary>
        /// Repeated field, so an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"watch_group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Legacy.Eagle.Uuid> watch_group_ids
        {
            get { return _watch_group_ids; }
        }

        private TextSourceState? _text_source_state;

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"text_source_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TextSourceState text_source_state
        {
            // Defaults to TEXT_SOURCE_STATE_ENABLED when unset, while enabled defaults to false.
            // An empty message therefore reads as disabled by one field and enabled by the other.
            get { return _text_source_state ?? TextSourceState.TEXT_SOURCE_STATE_ENABLED; }
            set { _text_source_state = value; OnPropertyChanged("text_source_state"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool text_source_stateSpecified
        {
            get { return _text_source_state != null; }
            // Clearing presence sets the state back to null, so it again reads as
            // TEXT_SOURCE_STATE_ENABLED.
            set { if (value == (_text_source_state == null)) _text_source_state = value ? this.text_source_state : (TextSourceState?)null; }
        }
        private bool ShouldSerializetext_source_state() { return text_source_stateSpecified; }
        private void Resettext_source_state() { text_source_stateSpecified = false; }

        private long? _pre_record_time;

        /// <summary>
        /// ZigZag maps signed values to small varints, so negative values stay short on the wire.
        /// For example, -1 becomes 1 and 1 becomes 2.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"pre_record_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long pre_record_time
        {
            // Unset reads as 0, the same as an explicit 0. pre_record_timeSpecified tells them
            // apart.
            get { return _pre_record_time ?? default(long); }
            set { _pre_record_time = value; OnPropertyChanged("pre_record_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pre_record_timeSpecified
        {
            get { return _pre_record_time != null; }
            set { if (value == (_pre_record_time == null)) _pre_record_time = value ? this.pre_record_time : (long?)null; }
        }
        private bool ShouldSerializepre_record_time() { return pre_record_timeSpecified; }
        private void Resetpre_record_time() { pre_record_timeSpecified = false; }

        private long? _post_record_time;

        /// <summary>
        /// Uses the same ZigZag encoding and zero default as pre_record_time. The class sets no
        /// bound or order between the two.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"post_record_time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long post_record_time
        {
            get { return _post_record_time ?? default(long); }
            set { _post_record_time = value; OnPropertyChanged("post_record_time"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool post_record_timeSpecified
        {
            get { return _post_record_time != null; }
            set { if (value == (_post_record_time == null)) _post_record_time = value ? this.post_record_time : (long?)null; }
        }
        private bool ShouldSerializepost_record_time() { return post_record_timeSpecified; }
        private void Resetpost_record_time() { post_record_timeSpecified = false; }

        private Gid _gid;
        
        /// <summary>
        /// Tag 11 is the Gid counterpart of uuid, and is null when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }
        
        private Gid _data_format_gid;
        
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"data_format_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid data_format_gid
        {
            get { return _data_format_gid; }
            set { _data_format_gid = value; OnPropertyChanged("data_format_gid"); }
        }
        
        /// <summary>
        /// Parallel to _watch_group_ids but stored and serialized separately. The two lists are
        /// never compared or kept the same length here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Gid> _watch_group_gids = new global::System.Collections.Generic.List<Gid>();
        
        [global::ProtoBuf.ProtoMemberAttribute(13, Name=@"watch_group_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Gid> watch_group_gids
        {
            get { return _watch_group_gids; }
        }

        /// <summary>
        /// Raised by each setter with the property name, even when the value is unchanged. List
        /// edits and the Specified setters do not raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores fields read with tags not declared here, so a read-then-write round trip keeps
        /// them. It is created lazily, only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
