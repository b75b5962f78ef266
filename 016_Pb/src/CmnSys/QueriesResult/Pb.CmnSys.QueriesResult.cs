/*
 * Defines QueryResult, the protobuf-net envelope for a query reply. It holds four header fields
 * and then one reference slot per result kind, numbered 100 to 114. The scalar header fields
 * (max_results_per_return, type, error) use nullable backing fields with Specified and
 * ShouldSerialize pairs, so presence is tracked apart from value. Their getters fall back to 0 or
 * QUERY_RESULT_TYPE_UNKNOWN. Each payload slot is null when absent and is written only when set.
 * Nothing in this class links type to the filled slot or stops several slots from being set
 * together. Setters raise PropertyChanged with the wire name, and unrecognized fields are kept in
 * the extension object.
 */
namespace Pb.CmnSys.QueriesResult
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryResult")]
    public class QueryResult : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        public QueryResult() {}
        
        /// <summary>
        /// Written as a plain varint (TwosComplement) when present: 10 takes one byte and 300 takes
        /// two.
        /// </summary>
        private uint? _max_results_per_return = default(uint?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max_results_per_return", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_results_per_return
        {
            // An unset limit reads as 0, the same as an explicit 0, unless
            // max_results_per_returnSpecified is checked.
            get { return _max_results_per_return ?? default(uint); }
            set { _max_results_per_return = value; OnPropertyChanged("max_results_per_return"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_results_per_returnSpecified
        {
            get { return _max_results_per_return != null; }
            // Turning presence on while unset stores 0 explicitly; turning it off discards any
            // stored value.
            set { if (value == (_max_results_per_return == null)) _max_results_per_return = value ? this.max_results_per_return : (uint?)null; }
        }
        private bool ShouldSerializemax_results_per_return() { return max_results_per_returnSpecified; }
        private void Resetmax_results_per_return() { max_results_per_returnSpecified = false; }

        /// <summary>
        /// The nullable enum is written as the varint of its underlying integer value when present.
        /// </summary>
        private QueryResultType? _type = default(QueryResultType?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryResultType type
        {
            // An absent type reads as QUERY_RESULT_TYPE_UNKNOWN, so code that must tell a missing
            // type from an explicit UNKNOWN should check typeSpecified.
            get { return _type ?? QueryResultType.QUERY_RESULT_TYPE_UNKNOWN; }
            set { _type = value; OnPropertyChanged("type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            // Turning typeSpecified on while unset copies the getter's fallback, so
            // QUERY_RESULT_TYPE_UNKNOWN becomes an explicitly written value.
            set { if (value == (_type == null)) _type = value ? this.type : (QueryResultType?)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        /// <summary>
        /// Null when absent and then not written; there is no Specified pair because the reference
        /// itself carries presence.
        /// </summary>
        private Gid _gid = default(Gid);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Gid))]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }

        /// <summary>
        /// ZigZag (sint32) maps -1 to 1 and 1 to 2, so small negative error codes take one byte
        /// instead of the ten a negative plain varint needs.
        /// </summary>
        private int? _error = default(int?);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            // An absent error reads as 0; only errorSpecified distinguishes "no error field" from
            // an explicit 0.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        /// <summary>
        /// Payload slots use field numbers 100–114, apart from the header numbers 1–4. Each is a
        /// length-delimited nested message, null when absent, with DefaultValue marking null as the
        /// default.
        /// </summary>
        private QueryResultBookmarks _query_result_bookmarks = default(QueryResultBookmarks);
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"query_result_bookmarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultBookmarks))]
        public QueryResultBookmarks query_result_bookmarks
        {
            get { return _query_result_bookmarks; }
            set { _query_result_bookmarks = value; OnPropertyChanged("query_result_bookmarks"); }
        }

        /// <summary>
        /// Assigning a slot does not clear the others; a freshly constructed QueryResult has all
        /// fifteen slots null.
        /// </summary>
        private QueryResultFeatureVectorJoined _query_result_feature_vector_joined = default(QueryResultFeatureVectorJoined);
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"query_result_feature_vector_joined", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultFeatureVectorJoined))]
        public QueryResultFeatureVectorJoined query_result_feature_vector_joined
        {
            get { return _query_result_feature_vector_joined; }
            set { _query_result_feature_vector_joined = value; OnPropertyChanged("query_result_feature_vector_joined"); }
        }

        private QueryResultFeatureVectorWhole _query_result_feature_vector_whole = default(QueryResultFeatureVectorWhole);
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"query_result_feature_vector_whole", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultFeatureVectorWhole))]
        public QueryResultFeatureVectorWhole query_result_feature_vector_whole
        {
            get { return _query_result_feature_vector_whole; }
            set { _query_result_feature_vector_whole = value; OnPropertyChanged("query_result_feature_vector_whole"); }
        }

        /// <summary>
        /// Setting a slot to null removes it from the next serialization and still raises
        /// PropertyChanged.
        /// </summary>
        private QueryResultRecordings _query_result_recordings = default(QueryResultRecordings);
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"query_result_recordings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultRecordings))]
        public QueryResultRecordings query_result_recordings
        {
            get { return _query_result_recordings; }
            set { _query_result_recordings = value; OnPropertyChanged("query_result_recordings"); }
        }

        private QueryResultRecordingsEventDescs _query_result_recordings_event_descs = default(QueryResultRecordingsEventDescs);
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"query_result_recordings_event_descs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultRecordingsEventDescs))]
        public QueryResultRecordingsEventDescs query_result_recordings_event_descs
        {
            get { return _query_result_recordings_event_descs; }
            set { _query_result_recordings_event_descs = value; OnPropertyChanged("query_result_recordings_event_descs"); }
        }

        private QueryResultRules _query_result_rules = default(QueryResultRules);
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"query_result_rules", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultRules))]
        public QueryResultRules query_result_rules
        {
            get { return _query_result_rules; }
            set { _query_result_rules = value; OnPropertyChanged("query_result_rules"); }
        }

        /// <summary>
        /// Reading code must null-check every slot it uses, since any of them may be missing from a
        /// decoded message.
        /// </summary>
        private QueryResultSystemEvents _query_result_system_events = default(QueryResultSystemEvents);
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"query_result_system_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultSystemEvents))]
        public QueryResultSystemEvents query_result_system_events
        {
            get { return _query_result_system_events; }
            set { _query_result_system_events = value; OnPropertyChanged("query_result_system_events"); }
        }

        private QueryResultTransactionPos _query_result_transaction_pos = default(QueryResultTransactionPos);
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"query_result_transaction_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultTransactionPos))]
        public QueryResultTransactionPos query_result_transaction_pos
        {
            get { return _query_result_transaction_pos; }
            set { _query_result_transaction_pos = value; OnPropertyChanged("query_result_transaction_pos"); }
        }

        /// <summary>
        /// Close in name to query_result_recordings_event_descs at 104. The wire carries only the
        /// number, so swapping the two numbers would make readers decode one payload as the other
        /// type.
        /// </summary>
        private QueryResultRecordingEvents _query_result_recording_events = default(QueryResultRecordingEvents);
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"query_result_recording_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultRecordingEvents))]
        public QueryResultRecordingEvents query_result_recording_events
        {
            get { return _query_result_recording_events; }
            set { _query_result_recording_events = value; OnPropertyChanged("query_result_recording_events"); }
        }

        private QueryResultDetectionBoxes _query_result_detection_boxes = default(QueryResultDetectionBoxes);
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"query_result_detection_boxes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultDetectionBoxes))]
        public QueryResultDetectionBoxes query_result_detection_boxes
        {
            get { return _query_result_detection_boxes; }
            set { _query_result_detection_boxes = value; OnPropertyChanged("query_result_detection_boxes"); }
        }

        /// <summary>
        /// Field 110, the nested summary message, kept separate from the detection box list at 109.
        /// </summary>
        private QueryResultDetectionBoxSummary _query_result_detection_box_summary = default(QueryResultDetectionBoxSummary);
        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"query_result_detection_box_summary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultDetectionBoxSummary))]
        public QueryResultDetectionBoxSummary query_result_detection_box_summary
        {
            get { return _query_result_detection_box_summary; }
            set { _query_result_detection_box_summary = value; OnPropertyChanged("query_result_detection_box_summary"); }
        }

        private QueryResultAppearanceInfoItems _query_result_appearance_info_items = default(QueryResultAppearanceInfoItems);
        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"query_result_appearance_info_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultAppearanceInfoItems))]
        public QueryResultAppearanceInfoItems query_result_appearance_info_items
        {
            get { return _query_result_appearance_info_items; }
            set { _query_result_appearance_info_items = value; OnPropertyChanged("query_result_appearance_info_items"); }
        }

        private QueryResultAppearanceSearchItems _query_result_appearance_search_items = default(QueryResultAppearanceSearchItems);
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"query_result_appearance_search_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultAppearanceSearchItems))]
        public QueryResultAppearanceSearchItems query_result_appearance_search_items
        {
            get { return _query_result_appearance_search_items; }
            set { _query_result_appearance_search_items = value; OnPropertyChanged("query_result_appearance_search_items"); }
        }

        private QueryResultAppearanceInfosRangeItems _query_result_appearance_infos_range_items = default(QueryResultAppearanceInfosRangeItems);
        [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"query_result_appearance_infos_range_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultAppearanceInfosRangeItems))]
        public QueryResultAppearanceInfosRangeItems query_result_appearance_infos_range_items
        {
            get { return _query_result_appearance_infos_range_items; }
            set { _query_result_appearance_infos_range_items = value; OnPropertyChanged("query_result_appearance_infos_range_items"); }
        }

        /// <summary>
        /// Last slot, 114. A new slot needs an unused number, because reusing one would make older
        /// readers decode its bytes as the old type.
        /// </summary>
        private QueryResultSupportedFacetCapabilities _query_result_supported_facet_capabilities = default(QueryResultSupportedFacetCapabilities);
        [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"query_result_supported_facet_capabilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QueryResultSupportedFacetCapabilities))]
        public QueryResultSupportedFacetCapabilities query_result_supported_facet_capabilities
        {
            get { return _query_result_supported_facet_capabilities; }
            set { _query_result_supported_facet_capabilities = value; OnPropertyChanged("query_result_supported_facet_capabilities"); }
        }
        /// <summary>
        /// Holds unknown fields, including slots this class does not declare, so they are written
        /// back unchanged when the object is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Created on demand by Extensible.GetExtensionObject only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invoked synchronously from each setter with the wire name; does nothing when no handler
        /// is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    
}
