/*
 * Defines the protobuf-net contracts for a rule trigger and a rule action. Both carry a list of
 * rule parameters and a type enum from Pb.CmnSys.Rules. The action contract also has an id, a flag
 * named ParamsAccepted and one property for each action kind aliased above. Those properties sit
 * on field numbers 100 to 132, and protobuf-net writes only the members that hold a value.
 */
using GuiClr.App;
using Pb.CmnSys.Rules;
using ProtoBuf;
using System.Collections.Generic;
using RuleTriggerType = Pb.CmnSys.Rules.RuleTriggerType;
using RuleActionType = Pb.CmnSys.Rules.RuleActionType;
using RuleActionRestartService = Pb.CmnSys.Rules.RuleActionRestartService;
using RuleActionSendEmail = Pb.CmnSys.Rules.RuleActionSendEmail;
using RuleActionRecordDevice = Pb.CmnSys.Rules.RuleActionRecordDevice;
using RuleActionMsgUsers = Pb.CmnSys.Rules.RuleActionMsgUsers;
using RuleActionOpenLiveStream = Pb.CmnSys.Rules.RuleActionOpenLiveStream;
using RuleActionRebootDevice = Pb.CmnSys.Rules.RuleActionRebootDevice;
using RuleActionPulseDigitalOutput = Pb.CmnSys.Rules.RuleActionPulseDigitalOutput;
using RuleActionSetDigitalOutput = Pb.CmnSys.Rules.RuleActionSetDigitalOutput;
using RuleActionPtzClearAux = Pb.CmnSys.Rules.RuleActionPtzClearAux;
using RuleActionPtzGoToPreset = Pb.CmnSys.Rules.RuleActionPtzGoToPreset;
using RuleActionPtzRunPattern = Pb.CmnSys.Rules.RuleActionPtzRunPattern;
using RuleActionPtzSetAux = Pb.CmnSys.Rules.RuleActionPtzSetAux;
using RuleActionAlarmTrigger = Pb.CmnSys.Rules.RuleActionAlarmTrigger;
using RuleActionAlarmAutoAck = Pb.CmnSys.Rules.RuleActionAlarmAutoAck;
using RuleActionPlaySound = Pb.CmnSys.Rules.RuleActionPlaySound;
using RuleActionAlarmAck = Pb.CmnSys.Rules.RuleActionAlarmAck;
using RuleActionTriggerDigitalOutput = Pb.CmnSys.Rules.RuleActionTriggerDigitalOutput;
using RuleActionSendEmail_v2 = Pb.CmnSys.Rules.RuleActionSendEmail_v2;
using RuleActionMsgUsers_v2 = Pb.CmnSys.Rules.RuleActionMsgUsers_v2;
using RuleActionCreateBookmark = Pb.CmnSys.Rules.RuleActionCreateBookmark;
using RuleActionOpenView = Pb.CmnSys.Rules.RuleActionOpenView;
using RuleActionMonitorOpenLiveStream = Pb.CmnSys.Rules.RuleActionMonitorOpenLiveStream;
using RuleActionMonitorOpenMap = Pb.CmnSys.Rules.RuleActionMonitorOpenMap;
using RuleActionMonitorOpenWeb = Pb.CmnSys.Rules.RuleActionMonitorOpenWeb;
using RuleActionSendExternalNotification = Pb.CmnSys.Rules.RuleActionSendExternalNotification;
using RuleActionPtzGoToHome = Pb.CmnSys.Rules.RuleActionPtzGoToHome;
using RuleActionSendPushNotification = Pb.CmnSys.Rules.RuleActionSendPushNotification;
using RuleActionSendExternalNotification_v2 = Pb.CmnSys.Rules.RuleActionSendExternalNotification_v2;
using RuleActionUnTriggerDigitalOutput = Pb.CmnSys.Rules.RuleActionUnTriggerDigitalOutput;
using RuleActionVideoIntercomCall = Pb.CmnSys.Rules.RuleActionVideoIntercomCall;
using RuleActionPauseDevice = Pb.CmnSys.Rules.RuleActionPauseDevice;
using RuleActionResumeDevice = Pb.CmnSys.Rules.RuleActionResumeDevice;
using RuleActionFocusAttention = Pb.CmnSys.Rules.RuleActionFocusAttention;

namespace GuiClr.Directory
{
    /// <summary>
    /// Members are matched on the wire by the ProtoMember numbers, not by property names or order.
    /// Renumbering a member breaks decoding of data already encoded with the old number, while
    /// renaming or reordering properties does not.
    /// </summary>
    [ProtoContract]
    public class ProtoBufRuleTrigger
    {
        /// <summary>
        /// The initializer gives every new instance an empty list. When the message carries no
        /// parameters, nothing is written for this field and a decoded object still has the empty
        /// list rather than null.
        /// </summary>
        [ProtoMember(1)]
        public IList<ProtoBufRuleParam> Parameters { get; set; } = new List<ProtoBufRuleParam>();

        /// <summary>
        /// Field 2 holds the trigger kind, using the enum aliased from Pb.CmnSys.Rules.
        /// </summary>
        [ProtoMember(2)]
        public RuleTriggerType TriggerType { get; set; }
    }

    /// <summary>
    /// Fields 1 to 3 and 15 describe the action in general, and the per-kind payloads start at 100.
    /// The unused numbers between them leave room for more general fields without touching the
    /// payload range.
    /// </summary>
    [ProtoContract]
    public class ProtoBufRuleAction
    {
        /// <summary>
        /// Initialized for the same reason as the trigger's list, so code reading Parameters on a
        /// new or decoded action never sees null.
        /// </summary>
        [ProtoMember(1)]
        public IList<ProtoBufRuleParam> Parameters { get; set; } = new List<ProtoBufRuleParam>();

        [ProtoMember(2)]
        public EagleClr.Uuid ActionUuid { get; set; }

        /// <summary>
        /// False is the default, and protobuf-net does not write default values by default. So an
        /// action where this was never set and one set to false decode the same way.
        /// </summary>
        [ProtoMember(3)]
        public bool ParamsAccepted { get; set; }

        /// <summary>
        /// Field 15 holds the action kind, kept apart from the payload fields that start at 100.
        /// </summary>
        [ProtoMember(15)]
        public RuleActionType RuleActionType { get; set; }

        /// <summary>
        /// Each payload below has its own number, starting here at 100. A new kind should take the
        /// next free number after 132 and leave the existing numbers unchanged.
        /// </summary>
        [ProtoMember(100)]
        public RuleActionRestartService ActionRestartService { get; set; }

        [ProtoMember(101)]
        public RuleActionSendEmail ActionSendEmail { get; set; }

        [ProtoMember(102)]
        public RuleActionRecordDevice ActionRecordDevice { get; set; }

        [ProtoMember(103)]
        public RuleActionMsgUsers ActionMsgUsers { get; set; }

        [ProtoMember(104)]
        public RuleActionOpenLiveStream ActionOpenLiveStream { get; set; }

        [ProtoMember(105)]
        public RuleActionRebootDevice ActionRebootDevice { get; set; }

        [ProtoMember(106)]
        public RuleActionPulseDigitalOutput ActionPulseDigitalOutputs { get; set; }

        [ProtoMember(107)]
        public RuleActionSetDigitalOutput ActionSetDigitalOutput { get; set; }

        [ProtoMember(108)]
        public RuleActionPtzClearAux ActionPtzClearAux { get; set; }

        [ProtoMember(109)]
        public RuleActionPtzGoToPreset ActionPtzGoToPreset { get; set; }

        [ProtoMember(110)]
        public RuleActionPtzRunPattern ActionPtzRunPattern { get; set; }

        [ProtoMember(111)]
        public RuleActionPtzSetAux ActionPtzSetAux { get; set; }

        [ProtoMember(112)]
        public RuleActionAlarmTrigger ActionAlarmTrigger { get; set; }

        [ProtoMember(113)]
        public RuleActionAlarmAutoAck ActionAlarmAutoAck { get; set; }

        [ProtoMember(114)]
        public RuleActionPlaySound ActionPlaySound { get; set; }

        [ProtoMember(115)]
        public RuleActionAlarmAck ActionAlarmAck { get; set; }

        [ProtoMember(116)]
        public RuleActionTriggerDigitalOutput ActionTriggerDigitalOutput { get; set; }

        /// <summary>
        /// The _v2 payload types get new numbers, here 117, and 118 for MsgUsers_v2. Messages with
        /// the older payloads on 101 and 103 still decode into their own properties.
        /// </summary>
        [ProtoMember(117)]
        public RuleActionSendEmail_v2 ActionSendEmail_v2 { get; set; }

        [ProtoMember(118)]
        public RuleActionMsgUsers_v2 ActionMsgUsers_v2 { get; set; }

        [ProtoMember(119)]
        public RuleActionCreateBookmark ActionCreateBookmark { get; set; }

        [ProtoMember(120)]
        public RuleActionOpenView ActionOpenView { get; set; }

        [ProtoMember(121)]
        public RuleActionMonitorOpenLiveStream ActionMonitorOpenLiveStream { get; set; }

        [ProtoMember(122)]
        public RuleActionMonitorOpenMap ActionMonitorOpenMap { get; set; }

        [ProtoMember(123)]
        public RuleActionMonitorOpenWeb ActionMonitorOpenWeb { get; set; }

        [ProtoMember(124)]
        public RuleActionSendExternalNotification ActionSendExternalNotification { get; set; }

        [ProtoMember(125)]
        public RuleActionPtzGoToHome ActionPtzGoToHome { get; set; }

        [ProtoMember(126)]
        public RuleActionSendPushNotification ActionSendPushNotification { get; set; }

        /// <summary>
        /// Same pattern as above: the second external-notification payload uses 127 and leaves 124
        /// for the first version.
        /// </summary>
        [ProtoMember(127)]
        public RuleActionSendExternalNotification_v2 ActionSendExternalNotification_v2 { get; set; }

        [ProtoMember(128)]
        public RuleActionUnTriggerDigitalOutput ActionUnTriggerDigitalOutput { get; set; }

        [ProtoMember(129)]
        public RuleActionVideoIntercomCall ActionVideoIntercomCall { get; set; }

        [ProtoMember(130)]
        public RuleActionPauseDevice ActionPauseDevice { get; set; }

        [ProtoMember(131)]
        public RuleActionResumeDevice ActionResumeDevice { get; set; }

        /// <summary>
        /// 132 is the highest number in use, so it is the starting point for the next payload
        /// field.
        /// </summary>
        [ProtoMember(132)]
        public RuleActionFocusAttention ActionFocusAttention { get; set; }
    }
}
