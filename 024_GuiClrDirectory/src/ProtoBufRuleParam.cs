/*
 * Declares the protobuf-net contract for one rule parameter. It carries a type member under tag 15
 * and one member per parameter kind under tags 100 to 147. Each member holds a message from the
 * shared rules schema, except tag 146, which holds this namespace's face watch list type.
 * protobuf-net writes each property under its tag number and skips reference properties left null,
 * so after decoding, members absent from the wire stay null.
 */
using ProtoBuf;

namespace GuiClr.Directory
{
    /// <summary>
    /// ProtoContract lets protobuf-net handle the class, and only members marked ProtoMember take
    /// part, so a new property without that attribute is neither written nor read.
    /// </summary>
    [ProtoContract]
    public class ProtoBufRuleParam
    {
        /// <summary>
        /// Tag 15 is the largest field number whose key fits in one byte: the key is 15 shifted
        /// left by 3 (120) plus the wire type, which stays below 128. Changing the number stops
        /// older encoded data from landing here.
        /// </summary>
        [ProtoMember(15)]
        public Pb.CmnSys.Rules.RuleParamType RuleParamType { get; set; }

        /// <summary>
        /// From tag 100 on, keys take two bytes, since 100 shifted left by 3 is 800, above what a
        /// one-byte varint holds. The tag numbers, not the property names, identify fields on the
        /// wire, so renaming or reordering is harmless, but giving a number to another type
        /// misreads existing data.
        /// </summary>
        [ProtoMember(100)]
        public Pb.CmnSys.Rules.RuleParamDeviceList RuleParamDeviceList { get; set; }

        [ProtoMember(101)]
        public Pb.CmnSys.Rules.RuleParamUserList RuleParamUserList { get; set; }

        [ProtoMember(102)]
        public Pb.CmnSys.Rules.RuleParamTime RuleParamTime { get; set; }

        /// <summary>
        /// Seconds here, milliseconds at 104, minutes at 110 and duration at 123 are separate
        /// members with separate tags, so a value written under one is never read back under
        /// another.
        /// </summary>
        [ProtoMember(103)]
        public Pb.CmnSys.Rules.RuleParamSeconds RuleParamSeconds { get; set; }

        [ProtoMember(104)]
        public Pb.CmnSys.Rules.RuleParamMilliseconds RuleParamMilliseconds { get; set; }

        [ProtoMember(105)]
        public Pb.CmnSys.Rules.RuleParamStringMessage RuleParamStringMessage { get; set; }

        [ProtoMember(106)]
        public Pb.CmnSys.Rules.RuleParamEmailMessage RuleParamEmailMessage { get; set; }

        [ProtoMember(107)]
        public Pb.CmnSys.Rules.RuleParamSizeMB RuleParamSizeMB { get; set; }

        [ProtoMember(108)]
        public Pb.CmnSys.Rules.RuleParamFloat0To1 RuleParamFloat0To1 { get; set; }

        [ProtoMember(109)]
        public Pb.CmnSys.Rules.RuleParamLicensePlates RuleParamLicensePlates { get; set; }

        [ProtoMember(110)]
        public Pb.CmnSys.Rules.RuleParamMinutes RuleParamMinutes { get; set; }

        [ProtoMember(111)]
        public Pb.CmnSys.Rules.RuleParamOnOff RuleParamOnOff { get; set; }

        [ProtoMember(112)]
        public Pb.CmnSys.Rules.RuleParamDigitalOutputList RuleParamDigitalOutputList { get; set; }

        [ProtoMember(113)]
        public Pb.CmnSys.Rules.RuleParamDigitalOutputPulseConfig RuleParamDigitalOutputPulseConfig { get; set; }

        [ProtoMember(114)]
        public Pb.CmnSys.Rules.RuleParamPtzIndex RuleParamPtzIndex { get; set; }

        [ProtoMember(115)]
        public Pb.CmnSys.Rules.RuleParamDigitalInputList RuleParamDigitalInputList { get; set; }

        [ProtoMember(116)]
        public Pb.CmnSys.Rules.RuleParamEvent RuleParamEvent { get; set; }

        [ProtoMember(117)]
        public Pb.CmnSys.Rules.RuleParamAlarmIdList RuleParamAlarmIdList { get; set; }

        [ProtoMember(118)]
        public Pb.CmnSys.Rules.RuleParamTextSourceList RuleParamTextSourceList { get; set; }

        [ProtoMember(119)]
        public Pb.CmnSys.Rules.RuleParamTransactWatchList RuleParamTransactWatchList { get; set; }

        [ProtoMember(120)]
        public Pb.CmnSys.Rules.RuleParamAudioFile RuleParamAudioFile { get; set; }

        [ProtoMember(121)]
        public Pb.CmnSys.Rules.RuleParamPtzList RuleParamPtzList { get; set; }

        [ProtoMember(122)]
        public Pb.CmnSys.Rules.RuleParamSpeakerList RuleParamSpeakerList { get; set; }

        [ProtoMember(123)]
        public Pb.CmnSys.Rules.RuleParamDuration RuleParamDuration { get; set; }

        [ProtoMember(124)]
        public Pb.CmnSys.Rules.RuleParamImageAttach RuleParamImageAttach { get; set; }

        [ProtoMember(125)]
        public Pb.CmnSys.Rules.RuleParamAlarmAckPermission RuleParamAlarmAckPermission { get; set; }

        [ProtoMember(126)]
        public Pb.CmnSys.Rules.RuleParamSavedView RuleParamSavedView { get; set; }

        [ProtoMember(127)]
        public Pb.CmnSys.Rules.RuleParamSavedViewList RuleParamSavedViewList { get; set; }

        [ProtoMember(128)]
        public Pb.CmnSys.Rules.RuleParamDevice RuleParamDevice { get; set; }

        [ProtoMember(129)]
        public Pb.CmnSys.Rules.RuleParamMap RuleParamMap { get; set; }

        [ProtoMember(130)]
        public Pb.CmnSys.Rules.RuleParamMapList RuleParamMapList { get; set; }

        [ProtoMember(131)]
        public Pb.CmnSys.Rules.RuleParamWeb RuleParamWeb { get; set; }

        [ProtoMember(132)]
        public Pb.CmnSys.Rules.RuleParamWebList RuleParamWebList { get; set; }

        [ProtoMember(133)]
        public Pb.CmnSys.Rules.RuleParamSharedViewSession RuleParamSharedViewSession { get; set; }

        [ProtoMember(134)]
        public Pb.CmnSys.Rules.RuleParamSharedViewSessionList RuleParamSharedViewSessionList { get; set; }

        [ProtoMember(135)]
        public Pb.CmnSys.Rules.RuleParamSiteView RuleParamSiteView { get; set; }

        [ProtoMember(136)]
        public Pb.CmnSys.Rules.RuleParamAnalyticsActivityList RuleParamAnalyticsActivityList { get; set; }

        [ProtoMember(137)]
        public Pb.CmnSys.Rules.RuleParamAnalyticsNameList RuleParamAnalyticsNameList { get; set; }

        [ProtoMember(138)]
        public Pb.CmnSys.Rules.RuleParamUserDefinedArbitraryEventNameList RuleParamUserDefinedArbitraryEventNameList { get; set; }

        [ProtoMember(139)]
        public Pb.CmnSys.Rules.RuleParamMediaAttach RuleParamMediaAttach { get; set; }

        [ProtoMember(140)]
        public Pb.CmnSys.Rules.RuleParamMediaAttachmentSource RuleParamMediaAttachmentSource { get; set; }

        [ProtoMember(141)]
        public Pb.CmnSys.Rules.RuleParamAccessControlDoorList RuleParamAccessControlDoorList { get; set; }

        [ProtoMember(142)]
        public Pb.CmnSys.Rules.RuleParamAccessControl RuleParamAccessControl { get; set; }

        [ProtoMember(143)]
        public Pb.CmnSys.Rules.RuleParamAccessControlInputList RuleParamAccessControlInputList { get; set; }

        [ProtoMember(144)]
        public Pb.CmnSys.Rules.RuleParamAccessControlInput RuleParamAccessControlInput { get; set; }

        [ProtoMember(145)]
        public Pb.CmnSys.Rules.RuleParamLprWatchlistList RuleParamLprWatchlistList { get; set; }

        /// <summary>
        /// Unlike its neighbours, this member uses ProtoBufRuleParamFaceWatchListList from this
        /// namespace instead of a Pb.CmnSys.Rules type. Encoder and decoder must still agree on tag
        /// 146.
        /// </summary>
        [ProtoMember(146)]
        public ProtoBufRuleParamFaceWatchListList RuleParamFaceWatchListList { get; set; }

        /// <summary>
        /// Tag 147 is the highest in use, so a new parameter kind needs an unused number such as
        /// 148; protobuf-net rejects two members that share one tag.
        /// </summary>
        [ProtoMember(147)]
        public Pb.CmnSys.Rules.RuleParamRenderAnalyticsActivity RuleParamRenderAnalyticsActivity { get; set; }
    }
}
