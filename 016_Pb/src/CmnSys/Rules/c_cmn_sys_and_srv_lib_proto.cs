/*
 * Defines protobuf-net message contracts for rule parameters and for two rule actions, and each
 * one also raises property-change notifications. RuleParam pairs an enum tag with many optional
 * nested-message members, each mapped to a fixed wire number. RuleActionRestartService carries one
 * optional integer, and RuleActionSendEmail carries one nested message. Scalar members keep a
 * nullable backing field so that "never set" differs from "set to the default", and protobuf-net
 * calls the matching ShouldSerialize method to decide whether to write them. Fields whose tags the
 * contract does not declare are kept in a per-instance extension object, so they survive a read
 * followed by a rewrite.
 */
namespace Pb.CmnSys.Rules
{

  /// <summary>
  /// The contract Name, not the C# class name, is the message name protobuf-net reports, so
  /// renaming the class in C# leaves the contract name unchanged. The class both implements
  /// IExtensible to keep unknown fields and implements INotifyPropertyChanged so that every
  /// data-member assignment is observable.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RuleParam")]
  public class RuleParam : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the tag was never set or was reset. The public property hides that by returning
    /// RULE_PARAM_TYPE_UNKNOWN, so only rule_param_typeSpecified tells an absent value from an
    /// explicit UNKNOWN.
    /// </summary>
    private RuleParamType? _rule_param_type;
    /// <summary>
    /// Wire number 15 is part of the encoded format. If it changes, previously encoded messages no
    /// longer match this member, and their value lands in the extension object instead.
    /// TwosComplement writes the enum's integer value as a plain varint, so a negative enum value
    /// takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rule_param_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RuleParamType rule_param_type
    {
      // Example: on a fresh instance the getter returns RULE_PARAM_TYPE_UNKNOWN although nothing
      // is stored, and encoding omits the field. After rule_param_type = RULE_PARAM_TYPE_UNKNOWN,
      // the getter returns the same value, but the member is now present and is written.
      get { return _rule_param_type ?? RuleParamType.RULE_PARAM_TYPE_UNKNOWN; }
      // Any assignment, UNKNOWN included, marks the member as present. The event fires even when
      // the new value equals the old one.
      set { _rule_param_type = value; OnPropertyChanged("rule_param_type"); }
    }
      /// <summary>
      /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and
      /// property grids. It is derived from the backing field and holds no data of its own.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool rule_param_typeSpecified
      {
        // Presence is read straight from the nullable field. It becomes true only after an
        // assignment to the property, or after decoding a message that contained tag 15.
        get { return _rule_param_type != null; }
        // The setter acts only when the flag would actually change. Setting true on an unset
        // member stores the current getter result, RULE_PARAM_TYPE_UNKNOWN, and setting false on a
        // set member clears it to null. Setting true on an already set member keeps its value. It
        // writes the field directly, so toggling presence raises no PropertyChanged.
        set { if (value == (_rule_param_type == null)) _rule_param_type = value ? this.rule_param_type : (RuleParamType?)null; }
      }
      /// <summary>
      /// protobuf-net finds this method by naming convention and calls it before writing, so the
      /// enum is written only while the member is present.
      /// </summary>
      private bool ShouldSerializerule_param_type() { return rule_param_typeSpecified; }
      /// <summary>
      /// Reset follows the System.ComponentModel naming convention for resettable members. It
      /// clears presence, after which the getter again reports UNKNOWN.
      /// </summary>
      private void Resetrule_param_type() { rule_param_typeSpecified = false; }
    


    /// <summary>
    /// Nested-message members need no presence flag, because null is the absent state and
    /// protobuf-net skips null members when writing.
    /// </summary>
    private RuleParamDeviceList _rule_param_device_list;
    /// <summary>
    /// Wire numbers from 100 upward each identify one parameter payload, and like 15 they must stay
    /// fixed for already encoded data to decode. Nothing in this class ties rule_param_type to
    /// which member is filled, and setting one member does not clear the others, so several can be
    /// present at once.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"rule_param_device_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamDeviceList rule_param_device_list
    {
      get { return _rule_param_device_list; }
      // The setter stores whatever it is given, null included, and then notifies with the member
      // name that matches the wire Name.
      set { _rule_param_device_list = value; OnPropertyChanged("rule_param_device_list"); }
    }


    /// <summary>
    /// Same pattern as the device list, on tag 101: null means absent, and any assignment raises
    /// PropertyChanged.
    /// </summary>
    private RuleParamUserList _rule_param_user_list;
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"rule_param_user_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamUserList rule_param_user_list
    {
      get { return _rule_param_user_list; }
      set { _rule_param_user_list = value; OnPropertyChanged("rule_param_user_list"); }
    }


    /// <summary>
    /// Tag 102 holds a time payload as a nested message. This class does not interpret its
    /// contents.
    /// </summary>
    private RuleParamTime _rule_param_time;
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"rule_param_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamTime rule_param_time
    {
      get { return _rule_param_time; }
      set { _rule_param_time = value; OnPropertyChanged("rule_param_time"); }
    }


    /// <summary>
    /// Seconds, milliseconds (104) and minutes (110) are separate members with separate tags. A
    /// reader must check which one is present rather than assume a single time unit.
    /// </summary>
    private RuleParamSeconds _rule_param_seconds;
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"rule_param_seconds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamSeconds rule_param_seconds
    {
      get { return _rule_param_seconds; }
      set { _rule_param_seconds = value; OnPropertyChanged("rule_param_seconds"); }
    }


    private RuleParamMilliseconds _rule_param_milliseconds;
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"rule_param_milliseconds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamMilliseconds rule_param_milliseconds
    {
      get { return _rule_param_milliseconds; }
      set { _rule_param_milliseconds = value; OnPropertyChanged("rule_param_milliseconds"); }
    }


    /// <summary>
    /// String-message (105) and email-message (106) payloads are independent members, and both may
    /// be present in the same RuleParam.
    /// </summary>
    private RuleParamStringMessage _rule_param_string_message;
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"rule_param_string_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamStringMessage rule_param_string_message
    {
      get { return _rule_param_string_message; }
      set { _rule_param_string_message = value; OnPropertyChanged("rule_param_string_message"); }
    }


    private RuleParamEmailMessage _rule_param_email_message;
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"rule_param_email_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamEmailMessage rule_param_email_message
    {
      get { return _rule_param_email_message; }
      set { _rule_param_email_message = value; OnPropertyChanged("rule_param_email_message"); }
    }


    private RuleParamSizeMB _rule_param_size_mb;
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"rule_param_size_mb", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamSizeMB rule_param_size_mb
    {
      get { return _rule_param_size_mb; }
      set { _rule_param_size_mb = value; OnPropertyChanged("rule_param_size_mb"); }
    }


    /// <summary>
    /// The class stores whatever reference it is given and applies no numeric range of its own. Any
    /// bound on the value is outside this contract.
    /// </summary>
    private RuleParamFloat0To1 _rule_param_float_0to1;
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"rule_param_float_0to1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamFloat0To1 rule_param_float_0to1
    {
      get { return _rule_param_float_0to1; }
      set { _rule_param_float_0to1 = value; OnPropertyChanged("rule_param_float_0to1"); }
    }


    private RuleParamLicensePlates _rule_param_license_plates;
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"rule_param_license_plates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamLicensePlates rule_param_license_plates
    {
      get { return _rule_param_license_plates; }
      set { _rule_param_license_plates = value; OnPropertyChanged("rule_param_license_plates"); }
    }


    private RuleParamMinutes _rule_param_minutes;
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"rule_param_minutes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamMinutes rule_param_minutes
    {
      get { return _rule_param_minutes; }
      set { _rule_param_minutes = value; OnPropertyChanged("rule_param_minutes"); }
    }


    /// <summary>
    /// Tag 111 carries the on/off payload as a nested message rather than as a bare bool. Because
    /// of that, absence is expressed by null instead of by a Specified flag.
    /// </summary>
    private RuleParamOnOff _rule_param_on_off;
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"rule_param_on_off", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamOnOff rule_param_on_off
    {
      get { return _rule_param_on_off; }
      set { _rule_param_on_off = value; OnPropertyChanged("rule_param_on_off"); }
    }


    /// <summary>
    /// The digital output list (112) and its pulse configuration (113) are separate members, so
    /// each can be present without the other.
    /// </summary>
    private RuleParamDigitalOutputList _rule_param_digital_output_list;
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"rule_param_digital_output_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamDigitalOutputList rule_param_digital_output_list
    {
      get { return _rule_param_digital_output_list; }
      set { _rule_param_digital_output_list = value; OnPropertyChanged("rule_param_digital_output_list"); }
    }


    private RuleParamDigitalOutputPulseConfig _rule_param_digital_output_pulse_config;
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"rule_param_digital_output_pulse_config", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamDigitalOutputPulseConfig rule_param_digital_output_pulse_config
    {
      get { return _rule_param_digital_output_pulse_config; }
      set { _rule_param_digital_output_pulse_config = value; OnPropertyChanged("rule_param_digital_output_pulse_config"); }
    }


    /// <summary>
    /// The single PTZ index (114) and the PTZ list (121) are distinct members with distinct tags.
    /// </summary>
    private RuleParamPtzIndex _rule_param_ptz_index;
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"rule_param_ptz_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamPtzIndex rule_param_ptz_index
    {
      get { return _rule_param_ptz_index; }
      set { _rule_param_ptz_index = value; OnPropertyChanged("rule_param_ptz_index"); }
    }


    private RuleParamDigitalInputList _rule_param_digital_input_list;
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"rule_param_digital_input_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamDigitalInputList rule_param_digital_input_list
    {
      get { return _rule_param_digital_input_list; }
      set { _rule_param_digital_input_list = value; OnPropertyChanged("rule_param_digital_input_list"); }
    }


    /// <summary>
    /// Tag 116 holds an event payload. Like every other nested member, it is written only when
    /// non-null.
    /// </summary>
    private RuleParamEvent _rule_param_event;
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"rule_param_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamEvent rule_param_event
    {
      get { return _rule_param_event; }
      set { _rule_param_event = value; OnPropertyChanged("rule_param_event"); }
    }


    private RuleParamAlarmIdList _rule_param_alarm_id_list;
    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"rule_param_alarm_id_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAlarmIdList rule_param_alarm_id_list
    {
      get { return _rule_param_alarm_id_list; }
      set { _rule_param_alarm_id_list = value; OnPropertyChanged("rule_param_alarm_id_list"); }
    }


    private RuleParamTextSourceList _rule_param_text_source_list;
    [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"rule_param_text_source_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamTextSourceList rule_param_text_source_list
    {
      get { return _rule_param_text_source_list; }
      set { _rule_param_text_source_list = value; OnPropertyChanged("rule_param_text_source_list"); }
    }


    private RuleParamTransactWatchList _rule_param_transact_watch_list;
    [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"rule_param_transact_watch_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamTransactWatchList rule_param_transact_watch_list
    {
      get { return _rule_param_transact_watch_list; }
      set { _rule_param_transact_watch_list = value; OnPropertyChanged("rule_param_transact_watch_list"); }
    }


    private RuleParamAudioFile _rule_param_audio_file;
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"rule_param_audio_file", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAudioFile rule_param_audio_file
    {
      get { return _rule_param_audio_file; }
      set { _rule_param_audio_file = value; OnPropertyChanged("rule_param_audio_file"); }
    }


    private RuleParamPtzList _rule_param_ptz_list;
    [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"rule_param_ptz_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamPtzList rule_param_ptz_list
    {
      get { return _rule_param_ptz_list; }
      set { _rule_param_ptz_list = value; OnPropertyChanged("rule_param_ptz_list"); }
    }


    private RuleParamSpeakerList _rule_param_speaker_list;
    [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"rule_param_speaker_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamSpeakerList rule_param_speaker_list
    {
      get { return _rule_param_speaker_list; }
      set { _rule_param_speaker_list = value; OnPropertyChanged("rule_param_speaker_list"); }
    }


    /// <summary>
    /// Tag 123 is a duration payload distinct from the seconds, milliseconds and minutes members
    /// above. Which of these applies to a rule is not decided here.
    /// </summary>
    private RuleParamDuration _rule_param_duration;
    [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"rule_param_duration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamDuration rule_param_duration
    {
      get { return _rule_param_duration; }
      set { _rule_param_duration = value; OnPropertyChanged("rule_param_duration"); }
    }


    /// <summary>
    /// Image attach (124) and the more general media attach (139) are separate members, and both
    /// may be set.
    /// </summary>
    private RuleParamImageAttach _rule_param_image_attach;
    [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"rule_param_image_attach", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamImageAttach rule_param_image_attach
    {
      get { return _rule_param_image_attach; }
      set { _rule_param_image_attach = value; OnPropertyChanged("rule_param_image_attach"); }
    }


    private RuleParamAlarmAckPermission _rule_param_alarm_ack_permission;
    [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"rule_param_alarm_ack_permission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAlarmAckPermission rule_param_alarm_ack_permission
    {
      get { return _rule_param_alarm_ack_permission; }
      set { _rule_param_alarm_ack_permission = value; OnPropertyChanged("rule_param_alarm_ack_permission"); }
    }


    private RuleParamSavedView _rule_param_saved_view;
    [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"rule_param_saved_view", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamSavedView rule_param_saved_view
    {
      get { return _rule_param_saved_view; }
      set { _rule_param_saved_view = value; OnPropertyChanged("rule_param_saved_view"); }
    }


    private RuleParamSavedViewList _rule_param_saved_view_list;
    [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"rule_param_saved_view_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamSavedViewList rule_param_saved_view_list
    {
      get { return _rule_param_saved_view_list; }
      set { _rule_param_saved_view_list = value; OnPropertyChanged("rule_param_saved_view_list"); }
    }


    /// <summary>
    /// rule_param_device (128) and rule_param_device_list (100) are distinct members, so a single
    /// device and a list can both be present in one message.
    /// </summary>
    private RuleParamDevice _rule_param_device;
    [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"rule_param_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamDevice rule_param_device
    {
      get { return _rule_param_device; }
      set { _rule_param_device = value; OnPropertyChanged("rule_param_device"); }
    }


    /// <summary>
    /// Map (129) and map list (130) follow the same single-versus-list pairing as web (131/132) and
    /// shared view session (133/134).
    /// </summary>
    private RuleParamMap _rule_param_map;
    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"rule_param_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamMap rule_param_map
    {
      get { return _rule_param_map; }
      set { _rule_param_map = value; OnPropertyChanged("rule_param_map"); }
    }


    private RuleParamMapList _rule_param_map_list;
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"rule_param_map_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamMapList rule_param_map_list
    {
      get { return _rule_param_map_list; }
      set { _rule_param_map_list = value; OnPropertyChanged("rule_param_map_list"); }
    }


    private RuleParamWeb _rule_param_web;
    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"rule_param_web", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamWeb rule_param_web
    {
      get { return _rule_param_web; }
      set { _rule_param_web = value; OnPropertyChanged("rule_param_web"); }
    }


    private RuleParamWebList _rule_param_web_list;
    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"rule_param_web_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamWebList rule_param_web_list
    {
      get { return _rule_param_web_list; }
      set { _rule_param_web_list = value; OnPropertyChanged("rule_param_web_list"); }
    }


    private RuleParamSharedViewSession _rule_param_shared_view_session;
    [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"rule_param_shared_view_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamSharedViewSession rule_param_shared_view_session
    {
      get { return _rule_param_shared_view_session; }
      set { _rule_param_shared_view_session = value; OnPropertyChanged("rule_param_shared_view_session"); }
    }


    private RuleParamSharedViewSessionList _rule_param_shared_view_session_list;
    [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"rule_param_shared_view_session_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamSharedViewSessionList rule_param_shared_view_session_list
    {
      get { return _rule_param_shared_view_session_list; }
      set { _rule_param_shared_view_session_list = value; OnPropertyChanged("rule_param_shared_view_session_list"); }
    }


    private RuleParamSiteView _rule_param_site_view;
    [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"rule_param_site_view", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamSiteView rule_param_site_view
    {
      get { return _rule_param_site_view; }
      set { _rule_param_site_view = value; OnPropertyChanged("rule_param_site_view"); }
    }


    private RuleParamAnalyticsActivityList _rule_param_analytics_activity_list;
    [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"rule_param_analytics_activity_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAnalyticsActivityList rule_param_analytics_activity_list
    {
      get { return _rule_param_analytics_activity_list; }
      set { _rule_param_analytics_activity_list = value; OnPropertyChanged("rule_param_analytics_activity_list"); }
    }
    
    private RuleParamAnalyticsNameList _rule_param_analytics_name_list;
    /// <summary>
    /// Obsolete affects only C# code that references the property. The member keeps tag 137 and is
    /// still read from and written to the wire. Removing it would send incoming tag-137 data to the
    /// extension object instead.
    /// </summary>
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"rule_param_analytics_name_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAnalyticsNameList rule_param_analytics_name_list
    {
      get { return _rule_param_analytics_name_list; }
      set { _rule_param_analytics_name_list = value; OnPropertyChanged("rule_param_analytics_name_list"); }
    }


    /// <summary>
    /// Tag 138 holds a list of event names as a nested message. This class neither validates nor
    /// deduplicates the names.
    /// </summary>
    private RuleParamUserDefinedArbitraryEventNameList _rule_param_user_defined_arbitrary_event_name_list;
    [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"rule_param_user_defined_arbitrary_event_name_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamUserDefinedArbitraryEventNameList rule_param_user_defined_arbitrary_event_name_list
    {
      get { return _rule_param_user_defined_arbitrary_event_name_list; }
      set { _rule_param_user_defined_arbitrary_event_name_list = value; OnPropertyChanged("rule_param_user_defined_arbitrary_event_name_list"); }
    }


    private RuleParamMediaAttach _rule_param_media_attach;
    [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"rule_param_media_attach", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamMediaAttach rule_param_media_attach
    {
      get { return _rule_param_media_attach; }
      set { _rule_param_media_attach = value; OnPropertyChanged("rule_param_media_attach"); }
    }


    private RuleParamMediaAttachmentSource _rule_param_media_attachment_source;
    [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"rule_param_media_attachment_source", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamMediaAttachmentSource rule_param_media_attachment_source
    {
      get { return _rule_param_media_attachment_source; }
      set { _rule_param_media_attachment_source = value; OnPropertyChanged("rule_param_media_attachment_source"); }
    }


    private RuleParamAccessControlDoorList _rule_param_access_control_list;
    /// <summary>
    /// The wire Name follows the property name, access_control_list, while the payload type is a
    /// door list. Renaming either the type or the property leaves tag 141 unaffected.
    /// </summary>
    [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"rule_param_access_control_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAccessControlDoorList rule_param_access_control_list
    {
      get { return _rule_param_access_control_list; }
      set { _rule_param_access_control_list = value; OnPropertyChanged("rule_param_access_control_list"); }
    }


    private RuleParamAccessControl _rule_param_access_control;
    [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"rule_param_access_control", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAccessControl rule_param_access_control
    {
      get { return _rule_param_access_control; }
      set { _rule_param_access_control = value; OnPropertyChanged("rule_param_access_control"); }
    }


    /// <summary>
    /// The access-control input list (143) and the single input (144) mirror the door list (141)
    /// and the single access-control member (142).
    /// </summary>
    private RuleParamAccessControlInputList _rule_param_access_control_input_list;
    [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"rule_param_access_control_input_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAccessControlInputList rule_param_access_control_input_list
    {
      get { return _rule_param_access_control_input_list; }
      set { _rule_param_access_control_input_list = value; OnPropertyChanged("rule_param_access_control_input_list"); }
    }


    private RuleParamAccessControlInput _rule_param_access_control_input;
    [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"rule_param_access_control_input", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamAccessControlInput rule_param_access_control_input
    {
      get { return _rule_param_access_control_input; }
      set { _rule_param_access_control_input = value; OnPropertyChanged("rule_param_access_control_input"); }
    }


    /// <summary>
    /// LPR (145) and face (146) watchlist lists are separate members with separate tags.
    /// </summary>
    private RuleParamLprWatchlistList _rule_param_lpr_watchlist_list;
    [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"rule_param_lpr_watchlist_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamLprWatchlistList rule_param_lpr_watchlist_list
    {
      get { return _rule_param_lpr_watchlist_list; }
      set { _rule_param_lpr_watchlist_list = value; OnPropertyChanged("rule_param_lpr_watchlist_list"); }
    }


    private RuleParamFaceWatchlistList _rule_param_face_watchlist_list;
    [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"rule_param_face_watchlist_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamFaceWatchlistList rule_param_face_watchlist_list
    {
      get { return _rule_param_face_watchlist_list; }
      set { _rule_param_face_watchlist_list = value; OnPropertyChanged("rule_param_face_watchlist_list"); }
    }


    /// <summary>
    /// Tag 147 is the highest wire number used in this contract. Any new member needs a number not
    /// already taken here.
    /// </summary>
    private RuleParamRenderAnalyticsActivity _rule_param_render_analytics_activity;
    [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"rule_param_render_analytics_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleParamRenderAnalyticsActivity rule_param_render_analytics_activity
    {
      get { return _rule_param_render_analytics_activity; }
      set { _rule_param_render_analytics_activity = value; OnPropertyChanged("rule_param_render_analytics_activity"); }
    }


    /// <summary>
    /// Backing store for protobuf-net extension data. Decoding puts fields with undeclared tags
    /// here, and encoding writes them back out. It stays null until protobuf-net requests it with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Every data-member setter raises this event. The rule_param_typeSpecified setter and
    /// Resetrule_param_type change the field without raising it.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Because the method is protected virtual, a subclass override can alter or suppress every
    /// notification. The name passed is the property name, which also equals the wire Name.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // With no subscribers the event is null, and the call does nothing.
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #region IExtensible

    /// <summary>
    /// Retrieves the Extension Object
    /// </summary>
    /// <remarks>Used in the protobuf-net code; not intended for public usage.</remarks>
    /// <param name="createIfMissing">Create the extension object if it doesn't already exist</param>
    /// <returns>The Extension Object</returns>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Action message with one optional integer. An instance with execution_delay unset and no
  /// extension data encodes to an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RuleActionRestartService")]
  public class RuleActionRestartService : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// Nullable so that an explicit 0 can be told apart from a delay that was never set.
    /// </summary>
    private long? _execution_delay;
    /// <summary>
    /// Tag 1 is scoped to this message, so it does not clash with tag 1 in RuleActionSendEmail.
    /// TwosComplement writes the long as a varint: small positive values take one or two bytes, and
    /// any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      // Example: when unset, the getter yields 0, execution_delaySpecified is false, and nothing
      // is written. After execution_delay = 0 the getter still yields 0, but the flag is true and
      // the field is written.
      get { return _execution_delay ?? default(long); }
      // Any assignment marks the delay as present and raises PropertyChanged, even when the value
      // is unchanged.
      set { _execution_delay = value; OnPropertyChanged("execution_delay"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool execution_delaySpecified
      {
        // The flag is true only after an assignment or after decoding a message that contained tag
        // 1.
        get { return _execution_delay != null; }
        // Same rule as rule_param_typeSpecified. Setting true on an unset delay stores 0, setting
        // false drops it to null, and the other two cases change nothing. No event is raised.
        set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
      }
      /// <summary>
      /// protobuf-net calls this by naming convention, so the delay is written only while it is
      /// present.
      /// </summary>
      private bool ShouldSerializeexecution_delay() { return execution_delaySpecified; }
      /// <summary>
      /// Clears presence, after which the getter again reports 0.
      /// </summary>
      private void Resetexecution_delay() { execution_delaySpecified = false; }

    /// <summary>
    /// Holds fields with undeclared tags for this message, so they survive a decode followed by an
    /// encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Called by the execution_delay setter only. The Specified setter and Resetexecution_delay
    /// bypass it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // Without subscribers the event is null, and nothing happens.
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #region IExtensible

    /// <summary>
    /// Retrieves the Extension Object
    /// </summary>
    /// <remarks>Used in the protobuf-net code; not intended for public usage.</remarks>
    /// <param name="createIfMissing">Create the extension object if it doesn't already exist</param>
    /// <returns>The Extension Object</returns>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Email action message wrapping one nested parameter set. With glob_params null, it encodes only
  /// whatever extension data it holds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RuleActionSendEmail")]
  public class RuleActionSendEmail : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// Null means absent. No Specified flag is needed because a reference already has a null state.
    /// </summary>
    private RuleGlobParams _glob_params;
    /// <summary>
    /// Tag 1 holds the nested RuleGlobParams message, written length-prefixed when non-null and
    /// skipped when null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"glob_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleGlobParams glob_params
    {
      get { return _glob_params; }
      // Replacing glob_params raises the event for glob_params only. Changes made inside the
      // nested object are not reported through this instance.
      set { _glob_params = value; OnPropertyChanged("glob_params"); }
    }
    /// <summary>
    /// Same extension store as in the other messages, created lazily by protobuf-net when it first
    /// needs to keep unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Raised only by the glob_params setter in this message.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // With no subscribers the event is null, and the call does nothing.
        if (PropertyChanged != null)
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    #region IExtensible

    /// <summary>
    /// Retrieves the Extension Object
    /// </summary>
    /// <remarks>Used in the protobuf-net code; not intended for public usage.</remarks>
    /// <param name="createIfMissing">Create the extension object if it doesn't already exist</param>
    /// <returns>The Extension Object</returns>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

}
