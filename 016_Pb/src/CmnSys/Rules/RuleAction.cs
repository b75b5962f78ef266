/*
 * Carries one rule action as a protobuf-net message: RuleParam entries, an action Uuid, an
 * accepted flag, an action type enum, and one nullable payload slot per action kind under fields
 * 100 to 132. The scalar fields keep their presence in nullable backing fields, so each getter
 * falls back to a default while the Specified flag, ShouldSerialize and Reset read or clear the
 * null that decides whether the field is written. Property setters raise PropertyChanged, but
 * edits made through rule_params do not. Nothing here ties rule_action_type to the filled slot,
 * and any number of slots may be set together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Rules {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleAction")]
  public class RuleAction : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Created once and never replaced, so rule_params is never null and the deserializer adds
    /// incoming items to this same list. An empty list writes no field 1 bytes at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleParam> _rule_params = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleParam>();
    /// <summary>
    /// Written unpacked: each RuleParam becomes its own length-delimited record behind the key byte
    /// 0x0A, which is field 1 shifted left three bits plus wire type 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"rule_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleParam> rule_params
    {
      // There is no setter, so the whole list cannot be swapped out, and adding or removing items
      // raises no PropertyChanged.
      get { return _rule_params; }
    }

    /// <summary>
    /// A null Uuid leaves field 2 out of the output; a non-null one is written behind the key byte
    /// 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"action_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid action_uuid
    {
      get { return _action_uuid; }
      set
      {
        // Assigning null clears the field. The event fires on every assignment, even when the same
        // reference is assigned again.
        _action_uuid = value;
        OnPropertyChanged(nameof(action_uuid));
      }
    }
    private global::Pb.Legacy.Eagle.Uuid _action_uuid;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"params_accepted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool params_accepted
    {
      // An unset field reads as false, so false and absent look alike here; only
      // params_acceptedSpecified tells them apart.
      get {return _params_accepted ?? default(bool);}
      set
      {
        _params_accepted = value;
        OnPropertyChanged(nameof(params_accepted));
      }        
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool params_acceptedSpecified
    {
      get { return _params_accepted != null; }
      // Setting true on an unset field stores false, the getter default. The field then counts as
      // present with value false and is written.
      set { if (value == (_params_accepted == null)) _params_accepted = value ? this.params_accepted : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net finds this pair by its name pattern: ShouldSerialize gates whether field 3 is
    /// written, and Reset returns the field to absent.
    /// </summary>
    private bool ShouldSerializeparams_accepted() { return params_acceptedSpecified; }
    private void Resetparams_accepted() { params_acceptedSpecified = false; }

    private bool? _params_accepted;
    /// <summary>
    /// Tag 15 is the largest field number with a one-byte key: 15 shifted left three bits gives
    /// 120, which is below 128, so the key is the single byte 0x78.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rule_action_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public RuleActionType rule_action_type
    {
      // An unset field reads as RULE_ACTION_TYPE_UNKNOWN. Check rule_action_typeSpecified to learn
      // whether a value was actually set or received.
      get {return _rule_action_type ?? RuleActionType.RULE_ACTION_TYPE_UNKNOWN;}
      set
      {
        _rule_action_type = value;
        OnPropertyChanged(nameof(rule_action_type));
      }        
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rule_action_typeSpecified
    {
      get { return _rule_action_type != null; }
      // Setting true while unset stores RULE_ACTION_TYPE_UNKNOWN, so that member is then written
      // out explicitly.
      set { if (value == (_rule_action_type == null)) _rule_action_type = value ? this.rule_action_type : (RuleActionType?)null; }
    }
    private bool ShouldSerializerule_action_type() { return rule_action_typeSpecified; }
    private void Resetrule_action_type() { rule_action_typeSpecified = false; }

    private RuleActionType? _rule_action_type;
    /// <summary>
    /// The first of the payload slots. Each slot is a plain reference with no Specified flag, and
    /// null means not present.
    /// </summary>
    private RuleActionRestartService _rule_action_restart_service;
    /// <summary>
    /// From field 100 on, keys need two varint bytes: (100 &lt;&lt; 3) | 2 is 802, written as 0xA2
    /// 0x06.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"rule_action_restart_service", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionRestartService rule_action_restart_service
    {
      get { return _rule_action_restart_service; }
      set
      {
        // Setting this slot leaves every other slot and rule_action_type untouched. Callers that
        // want a single active payload must clear the other slots themselves.
        _rule_action_restart_service = value;
        OnPropertyChanged(nameof(rule_action_restart_service));
      }
    }

    private RuleActionSendEmail _rule_action_send_email;
    /// <summary>
    /// Field 101 and the _v2 slot at field 117 are separate members, so a message can carry both,
    /// either or neither; nothing here copies one into the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"rule_action_send_email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionSendEmail rule_action_send_email
    {
      get { return _rule_action_send_email; }
      set
      {
        _rule_action_send_email = value;
        OnPropertyChanged(nameof(rule_action_send_email));
      }
    }

    /// <summary>
    /// Like every slot, field 102 (key 818) is length-delimited, so an empty non-null
    /// RuleActionRecordDevice still costs its two key bytes plus one zero length byte.
    /// </summary>
    private RuleActionRecordDevice _rule_action_record_device;
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"rule_action_record_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionRecordDevice rule_action_record_device
    {
      get { return _rule_action_record_device; }
      set
      {
        _rule_action_record_device = value;
        OnPropertyChanged(nameof(rule_action_record_device));
      }
    }

    private RuleActionMsgUsers _rule_action_msg_users;
    /// <summary>
    /// Independent of rule_action_msg_users_v2 at field 118; the two hold different payload types
    /// and nothing here converts between them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"rule_action_msg_users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionMsgUsers rule_action_msg_users
    {
      get { return _rule_action_msg_users; }
      set
      {
        _rule_action_msg_users = value;
        OnPropertyChanged(nameof(rule_action_msg_users));
      }
    }

    private RuleActionOpenLiveStream _rule_action_open_live_stream;
    /// <summary>
    /// Distinct from rule_action_monitor_open_live_stream at field 121. Each has its own type and
    /// tag, and setting one does not affect the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"rule_action_open_live_stream", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionOpenLiveStream rule_action_open_live_stream
    {
      get { return _rule_action_open_live_stream; }
      set
      {
        _rule_action_open_live_stream = value;
        OnPropertyChanged(nameof(rule_action_open_live_stream));
      }
    }

    private RuleActionRebootDevice _rule_action_reboot_device;
    /// <summary>
    /// If the input holds field 105 twice, protobuf rules merge the second payload into the first
    /// instead of replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"rule_action_reboot_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionRebootDevice rule_action_reboot_device
    {
      get { return _rule_action_reboot_device; }
      set
      {
        _rule_action_reboot_device = value;
        OnPropertyChanged(nameof(rule_action_reboot_device));
      }
    }

    private RuleActionPulseDigitalOutput _rule_action_pulse_digital_output;
    /// <summary>
    /// One of four digital-output slots, at fields 106, 107, 116 and 128. Each is its own member,
    /// so setting one does not clear the others.
    /// </summary>
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"rule_action_pulse_digital_output", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionPulseDigitalOutput rule_action_pulse_digital_output
    {
      get { return _rule_action_pulse_digital_output; }
      set
      {
        _rule_action_pulse_digital_output = value;
        OnPropertyChanged(nameof(rule_action_pulse_digital_output));
      }
    }

    private RuleActionSetDigitalOutput _rule_action_set_digital_output;
    /// <summary>
    /// Field 107 gets key 858. As with the other slots, a null value is skipped on write and stays
    /// null after reading input that lacks the field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"rule_action_set_digital_output", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionSetDigitalOutput rule_action_set_digital_output
    {
      get { return _rule_action_set_digital_output; }
      set
      {
        _rule_action_set_digital_output = value;
        OnPropertyChanged(nameof(rule_action_set_digital_output));
      }
    }

    private RuleActionPtzClearAux _rule_action_ptz_clear_aux;
    /// <summary>
    /// Related to rule_action_ptz_set_aux at field 111 only by name; the class keeps no link
    /// between the two values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"rule_action_ptz_clear_aux", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionPtzClearAux rule_action_ptz_clear_aux
    {
      get { return _rule_action_ptz_clear_aux; }
      set
      {
        _rule_action_ptz_clear_aux = value;
        OnPropertyChanged(nameof(rule_action_ptz_clear_aux));
      }
    }

    private RuleActionPtzGoToPreset _rule_action_ptz_go_to_preset;
    /// <summary>
    /// Field 109 (key 874) is one of the PTZ slots, alongside fields 108, 110, 111 and 125, which
    /// are set and cleared independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"rule_action_ptz_go_to_preset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionPtzGoToPreset rule_action_ptz_go_to_preset
    {
      get { return _rule_action_ptz_go_to_preset; }
      set
      {
        _rule_action_ptz_go_to_preset = value;
        OnPropertyChanged(nameof(rule_action_ptz_go_to_preset));
      }
    }

    private RuleActionPtzRunPattern _rule_action_ptz_run_pattern;
    /// <summary>
    /// The setter stores the given reference itself, so later edits to that payload object are seen
    /// through this property without raising PropertyChanged here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"rule_action_ptz_run_pattern", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionPtzRunPattern rule_action_ptz_run_pattern
    {
      get { return _rule_action_ptz_run_pattern; }
      set
      {
        _rule_action_ptz_run_pattern = value;
        OnPropertyChanged(nameof(rule_action_ptz_run_pattern));
      }
    }

    private RuleActionPtzSetAux _rule_action_ptz_set_aux;
    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"rule_action_ptz_set_aux", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionPtzSetAux rule_action_ptz_set_aux
    {
      get { return _rule_action_ptz_set_aux; }
      set
      {
        _rule_action_ptz_set_aux = value;
        OnPropertyChanged(nameof(rule_action_ptz_set_aux));
      }
    }

    private RuleActionAlarmTrigger _rule_action_alarm_trigger;
    /// <summary>
    /// The alarm slots at fields 112, 113 and 115 are unrelated members here; setting the trigger
    /// does not fill in or clear either acknowledgement slot.
    /// </summary>
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"rule_action_alarm_trigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionAlarmTrigger rule_action_alarm_trigger
    {
      get { return _rule_action_alarm_trigger; }
      set
      {
        _rule_action_alarm_trigger = value;
        OnPropertyChanged(nameof(rule_action_alarm_trigger));
      }
    }

    private RuleActionAlarmAutoAck _rule_action_alarm_auto_ack;
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"rule_action_alarm_auto_ack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionAlarmAutoAck rule_action_alarm_auto_ack
    {
      get { return _rule_action_alarm_auto_ack; }
      set
      {
        _rule_action_alarm_auto_ack = value;
        OnPropertyChanged(nameof(rule_action_alarm_auto_ack));
      }
    }

    private RuleActionPlaySound _rule_action_play_sound;
    /// <summary>
    /// Field 114, key (114 &lt;&lt; 3) | 2 = 914, encoded as the two bytes 0x92 0x07.
    /// </summary>
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"rule_action_play_sound", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionPlaySound rule_action_play_sound
    {
      get { return _rule_action_play_sound; }
      set
      {
        _rule_action_play_sound = value;
        OnPropertyChanged(nameof(rule_action_play_sound));
      }
    }

    private RuleActionAlarmAck _rule_action_alarm_ack;
    [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"rule_action_alarm_ack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionAlarmAck rule_action_alarm_ack
    {
      get { return _rule_action_alarm_ack; }
      set
      {
        _rule_action_alarm_ack = value;
        OnPropertyChanged(nameof(rule_action_alarm_ack));
      }
    }

    private RuleActionTriggerDigitalOutput _rule_action_trigger_digital_output;
    /// <summary>
    /// The trigger slot at 116 and the untrigger slot at 128 can both be non-null at once; this
    /// class does not reject that.
    /// </summary>
    [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"rule_action_trigger_digital_output", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionTriggerDigitalOutput rule_action_trigger_digital_output
    {
      get { return _rule_action_trigger_digital_output; }
      set
      {
        _rule_action_trigger_digital_output = value;
        OnPropertyChanged(nameof(rule_action_trigger_digital_output));
      }
    }

    private RuleActionSendEmail_v2 _rule_action_send_email_v2;
    /// <summary>
    /// Field 117 lives beside field 101 rather than replacing it, so readers must check both slots
    /// to find an email payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"rule_action_send_email_v2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionSendEmail_v2 rule_action_send_email_v2
    {
      get { return _rule_action_send_email_v2; }
      set
      {
        _rule_action_send_email_v2 = value;
        OnPropertyChanged(nameof(rule_action_send_email_v2));
      }
    }

    private RuleActionMsgUsers_v2 _rule_action_msg_users_v2;
    [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"rule_action_msg_users_v2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionMsgUsers_v2 rule_action_msg_users_v2
    {
      get { return _rule_action_msg_users_v2; }
      set
      {
        _rule_action_msg_users_v2 = value;
        OnPropertyChanged(nameof(rule_action_msg_users_v2));
      }
    }

    private RuleActionCreateBookmark _rule_action_create_bookmark;
    /// <summary>
    /// nameof in the setter makes the event name follow the property if it is renamed, which keeps
    /// string-keyed bindings in step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"rule_action_create_bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionCreateBookmark rule_action_create_bookmark
    {
      get { return _rule_action_create_bookmark; }
      set
      {
        _rule_action_create_bookmark = value;
        OnPropertyChanged(nameof(rule_action_create_bookmark));
      }
    }

    private RuleActionOpenView _rule_action_open_view;
    /// <summary>
    /// Field 120 uses key 962. Field numbers 4 to 14 and 16 to 99 are not used by any member of
    /// this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"rule_action_open_view", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionOpenView rule_action_open_view
    {
      get { return _rule_action_open_view; }
      set
      {
        _rule_action_open_view = value;
        OnPropertyChanged(nameof(rule_action_open_view));
      }
    }

    private RuleActionMonitorOpenLiveStream _rule_action_monitor_open_live_stream;
    /// <summary>
    /// The three monitor slots, at fields 121, 122 and 123, are separate members and may be
    /// populated together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"rule_action_monitor_open_live_stream", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionMonitorOpenLiveStream rule_action_monitor_open_live_stream
    {
      get { return _rule_action_monitor_open_live_stream; }
      set
      {
        _rule_action_monitor_open_live_stream = value;
        OnPropertyChanged(nameof(rule_action_monitor_open_live_stream));
      }
    }

    private RuleActionMonitorOpenMap _rule_action_monitor_open_map;
    [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"rule_action_monitor_open_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionMonitorOpenMap rule_action_monitor_open_map
    {
      get { return _rule_action_monitor_open_map; }
      set
      {
        _rule_action_monitor_open_map = value;
        OnPropertyChanged(nameof(rule_action_monitor_open_map));
      }
    }

    private RuleActionMonitorOpenWeb _rule_action_monitor_open_web;
    [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"rule_action_monitor_open_web", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionMonitorOpenWeb rule_action_monitor_open_web
    {
      get { return _rule_action_monitor_open_web; }
      set
      {
        _rule_action_monitor_open_web = value;
        OnPropertyChanged(nameof(rule_action_monitor_open_web));
      }
    }

    private RuleActionSendExternalNotification _rule_action_send_external_notification;
    /// <summary>
    /// Field 124 and its _v2 form at field 127 are independent slots with different types; both may
    /// appear in one message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"rule_action_send_external_notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionSendExternalNotification rule_action_send_external_notification
    {
      get { return _rule_action_send_external_notification; }
      set
      {
        _rule_action_send_external_notification = value;
        OnPropertyChanged(nameof(rule_action_send_external_notification));
      }
    }

    private RuleActionPtzGoToHome _rule_action_ptz_go_to_home;
    [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"rule_action_ptz_go_to_home", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionPtzGoToHome rule_action_ptz_go_to_home
    {
      get { return _rule_action_ptz_go_to_home; }
      set
      {
        _rule_action_ptz_go_to_home = value;
        OnPropertyChanged(nameof(rule_action_ptz_go_to_home));
      }
    }

    private RuleActionSendPushNotification _rule_action_send_push_notification;
    /// <summary>
    /// Assigning null to field 126 both removes it from the output and raises PropertyChanged with
    /// this property's name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"rule_action_send_push_notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionSendPushNotification rule_action_send_push_notification
    {
      get { return _rule_action_send_push_notification; }
      set
      {
        _rule_action_send_push_notification = value;
        OnPropertyChanged(nameof(rule_action_send_push_notification));
      }
    }

    private RuleActionSendExternalNotification_v2 _rule_action_send_external_notification_v2;
    [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"rule_action_send_external_notification_v2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionSendExternalNotification_v2 rule_action_send_external_notification_v2
    {
      get { return _rule_action_send_external_notification_v2; }
      set
      {
        _rule_action_send_external_notification_v2 = value;
        OnPropertyChanged(nameof(rule_action_send_external_notification_v2));
      }
    }

    private RuleActionUnTriggerDigitalOutput _rule_action_untrigger_digital_output;
    /// <summary>
    /// (128 &lt;&lt; 3) | 2 is 1026, still a two-byte key; keys stay at two bytes up to field 2047.
    /// </summary>
    [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"rule_action_untrigger_digital_output", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionUnTriggerDigitalOutput rule_action_untrigger_digital_output
    {
      get { return _rule_action_untrigger_digital_output; }
      set
      {
        _rule_action_untrigger_digital_output = value;
        OnPropertyChanged(nameof(rule_action_untrigger_digital_output));
      }
    }

    private RuleActionVideoIntercomCall _rule_action_video_intercom_call;
    /// <summary>
    /// Field 129 (key 1034) follows the same rule as every slot: null means absent, and no
    /// Specified flag exists to say otherwise.
    /// </summary>
    [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"rule_action_video_intercom_call", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionVideoIntercomCall rule_action_video_intercom_call
    {
      get { return _rule_action_video_intercom_call; }
      set
      {
        _rule_action_video_intercom_call = value;
        OnPropertyChanged(nameof(rule_action_video_intercom_call));
      }
    }

    private RuleActionPauseDevice _rule_action_pause_device;
    /// <summary>
    /// The pause slot (130) and the resume slot (131) are not exclusive here; both can be set in
    /// the same message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"rule_action_pause_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionPauseDevice rule_action_pause_device
    {
      get { return _rule_action_pause_device; }
      set
      {
        _rule_action_pause_device = value;
        OnPropertyChanged(nameof(rule_action_pause_device));
      }
    }

    private RuleActionResumeDevice _rule_action_resume_device;
    [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"rule_action_resume_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionResumeDevice rule_action_resume_device
    {
      get { return _rule_action_resume_device; }
      set
      {
        _rule_action_resume_device = value;
        OnPropertyChanged(nameof(rule_action_resume_device));
      }
    }

    private RuleActionFocusAttention _rule_action_focus_attention;
    /// <summary>
    /// This is the highest tag in the class. A new slot needs an unused number, because reusing one
    /// of 1 to 3, 15 or 100 to 132 would make existing data decode into the wrong member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"rule_action_focus_attention", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RuleActionFocusAttention rule_action_focus_attention
    {
      get { return _rule_action_focus_attention; }
      set
      {
        _rule_action_focus_attention = value;
        OnPropertyChanged(nameof(rule_action_focus_attention));
      }
    }
    /// <summary>
    /// Holds fields from the input whose numbers this class does not map, so they are kept and
    /// written back out rather than dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// With no subscribers this does nothing. It is virtual, so a subclass can hook every setter's
    /// notification.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// This is reachable only through an IExtensible reference. The helper creates the holder only
    /// when createIfMissing is true, so a message with no unmapped fields keeps extensionObject
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
