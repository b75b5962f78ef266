/*
 * Holds one query request as a protobuf-net message. It carries a type enum, a gid, an opaque
 * attributes byte array and a long run of optional sub-message fields numbered 100 to 135, one per
 * kind of query. Every setter stores the value and then raises PropertyChanged with the member's
 * name, so observers such as data bindings see each assignment. The type and attributes members
 * use a nullable backing field plus a Specified property and ShouldSerialize/Reset pair to decide
 * whether they are written. Unknown wire fields are kept in an extension object reached through
 * IExtensible.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Pb.CmnSys.Queries {
  /// <summary>
  /// Serializable lets the runtime's formatter-based serializers handle the class. The
  /// ProtoContract name is the message name protobuf-net uses for this contract. Nothing in the
  /// class ties the type value to which sub-message is filled in, and nothing stops more than one
  /// sub-message from being set at once.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Query")]
  public class Query : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Field 1 is written as a plain varint of the enum's numeric value, because of TwosComplement.
    /// The getter falls back to QUERY_TYPE_UNKNOWN when nothing was read or assigned. That means
    /// reading type alone cannot tell an absent field from one explicitly set to unknown; check
    /// typeSpecified for that.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryType type
    {
      // The null-coalescing fallback only affects what callers read. The backing field stays null,
      // so an unset field is still left out when the message is serialized.
      get { return _type ?? QueryType.QUERY_TYPE_UNKNOWN; }
      // Any assignment marks the field present, even an assignment of QUERY_TYPE_UNKNOWN. From
      // then on typeSpecified is true and the value is serialized.
      set { _type = value; OnPropertyChanged("type"); }
    }
    /// <summary>
    /// XmlIgnore keeps this helper flag out of XML output. Browsable(false) hides it from property
    /// grids. It exists only so serializers and callers can ask whether field 1 is present.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // The setter acts only when the requested state differs from the current one. For example,
      // if _type is null and true is assigned, _type becomes type, which is the getter's fallback
      // QUERY_TYPE_UNKNOWN. If _type holds a value and false is assigned, it becomes null.
      // Assigning true when already set keeps the existing value. Neither branch goes through the
      // type setter, so no PropertyChanged is raised here.
      set { if (value == (_type == null)) _type = value ? type : (QueryType?)null; }
    }
    /// <summary>
    /// protobuf-net and XmlSerializer look up ShouldSerialize followed by the member name, by
    /// reflection, even though the method is private. While this returns false, field 1 is not
    /// emitted.
    /// </summary>
    private bool ShouldSerializetype() { return typeSpecified; }
    /// <summary>
    /// Reset followed by the member name is the component-model convention for restoring a default.
    /// Here it clears the nullable field back to absent.
    /// </summary>
    private void Resettype() { typeSpecified = false; }
    
    /// <summary>
    /// A null value here means field 1 is absent. Only the Specified setter clears it without
    /// raising an event.
    /// </summary>
    private QueryType? _type;
    /// <summary>
    /// Field 2 is an embedded message. DefaultValue(null) marks null as the default, and a null
    /// reference is treated as an absent field, so it is left out of the output. Assigning null
    /// still raises PropertyChanged.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Gid gid { get { return _gid; } set { _gid = value; OnPropertyChanged("gid"); } }
    
    private Gid _gid;
    /// <summary>
    /// Field 3 is raw length-delimited bytes. The setter stores the caller's array reference
    /// itself. Later edits to that array's contents change what this message holds and raise no
    /// PropertyChanged.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] attributes { get { return _attributes; } set { _attributes = value; OnPropertyChanged("attributes"); } }
    [XmlIgnore]
    [Browsable(false)]
    public bool attributesSpecified
    {
      get { return _attributes != null; }
      // If an array is present and false is assigned, the field drops to null without an event. An
      // empty array is not null, so it still counts as specified and is written as a zero-length
      // field.
      set { if (value == (_attributes == null)) _attributes = value ? attributes : null; }
    }
    private bool ShouldSerializeattributes() { return attributesSpecified; }
    private void Resetattributes() { attributesSpecified = false; }
    
    /// <summary>
    /// A null value here means field 3 is absent. A zero-length array means it is present but
    /// empty.
    /// </summary>
    private byte[] _attributes;
    /// <summary>
    /// Field 100 starts the block of query-kind sub-messages. Each is null unless assigned, and
    /// each is written only when non-null. A reader inspects these members to find which query body
    /// arrived, since type is a separate field.
    /// </summary>
    [ProtoMember(100, IsRequired = false, Name=@"query_bookmarks_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryBookmarksAll query_bookmarks_all { get { return _query_bookmarks_all; } set { _query_bookmarks_all = value; OnPropertyChanged("query_bookmarks_all"); } }
    
    private QueryBookmarksAll _query_bookmarks_all;
    [ProtoMember(101, IsRequired = false, Name=@"query_bookmarks_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryBookmarksIds query_bookmarks_ids { get { return _query_bookmarks_ids; } set { _query_bookmarks_ids = value; OnPropertyChanged("query_bookmarks_ids"); } }
    
    private QueryBookmarksIds _query_bookmarks_ids;
    [ProtoMember(102, IsRequired = false, Name=@"query_bookmarks_time_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryBookmarksTimeRange query_bookmarks_time_range { get { return _query_bookmarks_time_range; } set { _query_bookmarks_time_range = value; OnPropertyChanged("query_bookmarks_time_range"); } }
    
    private QueryBookmarksTimeRange _query_bookmarks_time_range;
    [ProtoMember(103, IsRequired = false, Name=@"query_feature_vector_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryFeatureVectorJoin query_feature_vector_join { get { return _query_feature_vector_join; } set { _query_feature_vector_join = value; OnPropertyChanged("query_feature_vector_join"); } }
    
    private QueryFeatureVectorJoin _query_feature_vector_join;
    [ProtoMember(104, IsRequired = false, Name=@"query_feature_vector_whole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryFeatureVectorWhole query_feature_vector_whole { get { return _query_feature_vector_whole; } set { _query_feature_vector_whole = value; OnPropertyChanged("query_feature_vector_whole"); } }
    
    private QueryFeatureVectorWhole _query_feature_vector_whole;
    [ProtoMember(105, IsRequired = false, Name=@"query_recordings_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRecordingsAll query_recordings_all { get { return _query_recordings_all; } set { _query_recordings_all = value; OnPropertyChanged("query_recordings_all"); } }
    
    private QueryRecordingsAll _query_recordings_all;
    [ProtoMember(106, IsRequired = false, Name=@"query_recordings_time_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRecordingsTimeRange query_recordings_time_range { get { return _query_recordings_time_range; } set { _query_recordings_time_range = value; OnPropertyChanged("query_recordings_time_range"); } }
    
    private QueryRecordingsTimeRange _query_recordings_time_range;
    /// <summary>
    /// Field 107 and field 130 (the filtered variant further down) are independent members. Setting
    /// one does not touch the other.
    /// </summary>
    [ProtoMember(107, IsRequired = false, Name=@"query_recordings_adjacent_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRecordingsAdjacentEvent query_recordings_adjacent_event { get { return _query_recordings_adjacent_event; } set { _query_recordings_adjacent_event = value; OnPropertyChanged("query_recordings_adjacent_event"); } }
    
    private QueryRecordingsAdjacentEvent _query_recordings_adjacent_event;
    [ProtoMember(108, IsRequired = false, Name=@"query_recordings_event_descs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRecordingsEventDescs query_recordings_event_descs { get { return _query_recordings_event_descs; } set { _query_recordings_event_descs = value; OnPropertyChanged("query_recordings_event_descs"); } }
    
    private QueryRecordingsEventDescs _query_recordings_event_descs;
    [ProtoMember(109, IsRequired = false, Name=@"query_rules_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRulesAll query_rules_all { get { return _query_rules_all; } set { _query_rules_all = value; OnPropertyChanged("query_rules_all"); } }
    
    private QueryRulesAll _query_rules_all;
    [ProtoMember(110, IsRequired = false, Name=@"query_rules_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRulesIds query_rules_ids { get { return _query_rules_ids; } set { _query_rules_ids = value; OnPropertyChanged("query_rules_ids"); } }
    
    private QueryRulesIds _query_rules_ids;
    [ProtoMember(111, IsRequired = false, Name=@"query_system_events_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySystemEventsActive query_system_events_active { get { return _query_system_events_active; } set { _query_system_events_active = value; OnPropertyChanged("query_system_events_active"); } }
    
    private QuerySystemEventsActive _query_system_events_active;
    /// <summary>
    /// The system-events members, fields 111 through 118, each hold a separate sub-message type. A
    /// sender could fill several of them in the same Query, because the class enforces no
    /// exclusivity.
    /// </summary>
    [ProtoMember(112, IsRequired = false, Name=@"query_system_events_greater_than_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySystemEventsGreaterThanId query_system_events_greater_than_id { get { return _query_system_events_greater_than_id; } set { _query_system_events_greater_than_id = value; OnPropertyChanged("query_system_events_greater_than_id"); } }
    
    private QuerySystemEventsGreaterThanId _query_system_events_greater_than_id;
    [ProtoMember(113, IsRequired = false, Name=@"query_system_events_start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySystemEventsStartTime query_system_events_start_time { get { return _query_system_events_start_time; } set { _query_system_events_start_time = value; OnPropertyChanged("query_system_events_start_time"); } }
    
    private QuerySystemEventsStartTime _query_system_events_start_time;
    [ProtoMember(114, IsRequired = false, Name=@"query_system_events_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySystemEventsType query_system_events_type { get { return _query_system_events_type; } set { _query_system_events_type = value; OnPropertyChanged("query_system_events_type"); } }
    
    private QuerySystemEventsType _query_system_events_type;
    [ProtoMember(115, IsRequired = false, Name=@"query_system_events_category", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySystemEventsCategory query_system_events_category { get { return _query_system_events_category; } set { _query_system_events_category = value; OnPropertyChanged("query_system_events_category"); } }
    
    private QuerySystemEventsCategory _query_system_events_category;
    [ProtoMember(116, IsRequired = false, Name=@"query_system_events_device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySystemEventsDeviceId query_system_events_device_id { get { return _query_system_events_device_id; } set { _query_system_events_device_id = value; OnPropertyChanged("query_system_events_device_id"); } }
    
    private QuerySystemEventsDeviceId _query_system_events_device_id;
    [ProtoMember(117, IsRequired = false, Name=@"query_system_events_license_plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySystemEventsLicensePlate query_system_events_license_plate { get { return _query_system_events_license_plate; } set { _query_system_events_license_plate = value; OnPropertyChanged("query_system_events_license_plate"); } }
    
    private QuerySystemEventsLicensePlate _query_system_events_license_plate;
    [ProtoMember(118, IsRequired = false, Name=@"query_system_events_alarms", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySystemEventsAlarms query_system_events_alarms { get { return _query_system_events_alarms; } set { _query_system_events_alarms = value; OnPropertyChanged("query_system_events_alarms"); } }
    
    private QuerySystemEventsAlarms _query_system_events_alarms;
    [ProtoMember(119, IsRequired = false, Name=@"query_transaction_pos_time_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryTransactionPosTimeRange query_transaction_pos_time_range { get { return _query_transaction_pos_time_range; } set { _query_transaction_pos_time_range = value; OnPropertyChanged("query_transaction_pos_time_range"); } }
    
    private QueryTransactionPosTimeRange _query_transaction_pos_time_range;
    [ProtoMember(120, IsRequired = false, Name=@"query_transaction_pos_watch_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryTransactionPosWatchItem query_transaction_pos_watch_item { get { return _query_transaction_pos_watch_item; } set { _query_transaction_pos_watch_item = value; OnPropertyChanged("query_transaction_pos_watch_item"); } }
    
    private QueryTransactionPosWatchItem _query_transaction_pos_watch_item;
    [ProtoMember(121, IsRequired = false, Name=@"query_transaction_pos_lines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryTransactionPosLines query_transaction_pos_lines { get { return _query_transaction_pos_lines; } set { _query_transaction_pos_lines = value; OnPropertyChanged("query_transaction_pos_lines"); } }
    
    private QueryTransactionPosLines _query_transaction_pos_lines;
    [ProtoMember(122, IsRequired = false, Name=@"query_transact_data_format", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryTransactDataFormat query_transact_data_format { get { return _query_transact_data_format; } set { _query_transact_data_format = value; OnPropertyChanged("query_transact_data_format"); } }
    
    private QueryTransactDataFormat _query_transact_data_format;
    [ProtoMember(123, IsRequired = false, Name=@"query_transact_watch_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryTransactWatchGroup query_transact_watch_group { get { return _query_transact_watch_group; } set { _query_transact_watch_group = value; OnPropertyChanged("query_transact_watch_group"); } }
    
    private QueryTransactWatchGroup _query_transact_watch_group;
    [ProtoMember(124, IsRequired = false, Name=@"query_transact_text_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryTransactTextSource query_transact_text_source { get { return _query_transact_text_source; } set { _query_transact_text_source = value; OnPropertyChanged("query_transact_text_source"); } }
    
    private QueryTransactTextSource _query_transact_text_source;
    /// <summary>
    /// Field 125 here and field 131 (its filtered variant further down) follow the same pattern as
    /// the other sub-messages. Null means the field is absent, and assignment always raises the
    /// change event.
    /// </summary>
    [ProtoMember(125, IsRequired = false, Name=@"query_recording_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRecordingEvents query_recording_events { get { return _query_recording_events; } set { _query_recording_events = value; OnPropertyChanged("query_recording_events"); } }
    
    private QueryRecordingEvents _query_recording_events;
    [ProtoMember(126, IsRequired = false, Name=@"query_detection_boxes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryDetectionBoxes query_detection_boxes { get { return _query_detection_boxes; } set { _query_detection_boxes = value; OnPropertyChanged("query_detection_boxes"); } }
    
    private QueryDetectionBoxes _query_detection_boxes;
    [ProtoMember(127, IsRequired = false, Name=@"query_appearance_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryAppearanceInfo query_appearance_info { get { return _query_appearance_info; } set { _query_appearance_info = value; OnPropertyChanged("query_appearance_info"); } }
    
    private QueryAppearanceInfo _query_appearance_info;
    [ProtoMember(128, IsRequired = false, Name=@"query_appearance_search", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryAppearanceSearch query_appearance_search { get { return _query_appearance_search; } set { _query_appearance_search = value; OnPropertyChanged("query_appearance_search"); } }
    
    private QueryAppearanceSearch _query_appearance_search;
    [ProtoMember(129, IsRequired = false, Name=@"query_appearance_infos_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryAppearanceInfosRange query_appearance_infos_range { get { return _query_appearance_infos_range; } set { _query_appearance_infos_range = value; OnPropertyChanged("query_appearance_infos_range"); } }
    
    private QueryAppearanceInfosRange _query_appearance_infos_range;
    [ProtoMember(130, IsRequired = false, Name=@"query_recordings_adjacent_event_filtered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRecordingsAdjacentEventFiltered query_recordings_adjacent_event_filtered { get { return _query_recordings_adjacent_event_filtered; } set { _query_recordings_adjacent_event_filtered = value; OnPropertyChanged("query_recordings_adjacent_event_filtered"); } }
    
    private QueryRecordingsAdjacentEventFiltered _query_recordings_adjacent_event_filtered;
    [ProtoMember(131, IsRequired = false, Name=@"query_recording_events_filtered", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryRecordingEventsFiltered query_recording_events_filtered { get { return _query_recording_events_filtered; } set { _query_recording_events_filtered = value; OnPropertyChanged("query_recording_events_filtered"); } }
    
    private QueryRecordingEventsFiltered _query_recording_events_filtered;
    [ProtoMember(132, IsRequired = false, Name=@"query_facet_search", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryFacetSearch query_facet_search { get { return _query_facet_search; } set { _query_facet_search = value; OnPropertyChanged("query_facet_search"); } }
    
    private QueryFacetSearch _query_facet_search;
    [ProtoMember(133, IsRequired = false, Name=@"query_supported_facet_capabilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QuerySupportedFacetCapabilities query_supported_facet_capabilities { get { return _query_supported_facet_capabilities; } set { _query_supported_facet_capabilities = value; OnPropertyChanged("query_supported_facet_capabilities"); } }
    
    private QuerySupportedFacetCapabilities _query_supported_facet_capabilities;
    /// <summary>
    /// This member uses tag 135 directly after 133. No member in this class has tag 134, so a field
    /// 134 in incoming data is not mapped to any property and is kept in the extension object
    /// instead.
    /// </summary>
    [ProtoMember(135, IsRequired = false, Name=@"query_appearance_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public QueryAppearanceInfos query_appearance_infos { get { return _query_appearance_infos; } set { _query_appearance_infos = value; OnPropertyChanged("query_appearance_infos"); } }
    
    private QueryAppearanceInfos _query_appearance_infos;
    /// <summary>
    /// Holds data for fields that this contract does not declare, so that data can be written back
    /// out again. It stays null until protobuf-net asks for it with createIfMissing set to true.
    /// </summary>
    private IExtension extensionObject;

        /// <summary>
        /// This event is raised by every public property setter. It is not raised by the Specified
        /// setters or the Reset methods.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The method is virtual so a subclass can react to every setter in one place. The handler
        /// gets the member name exactly as declared, for example "query_rules_ids". Old and new
        /// values are never compared, so assigning the same value twice raises the event twice.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) { if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
  
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. The field is passed by ref so that protobuf-net's Extensible helper can create
    /// the extension object on demand and store it back into extensionObject for later calls.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
