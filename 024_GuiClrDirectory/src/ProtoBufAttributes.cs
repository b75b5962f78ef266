using System;
using System.Collections.Generic;

using EagleClr;

using GuiClr.App;

namespace GuiClr.Directory
{
   #region [rgn] ProtoBuf classes (Protobuffer specific classes: Pb file s)

   [ProtoBuf.ProtoContract]
   public class ProtoBufAlarmConfig
   {

      [ProtoBuf.ProtoMember( 1 )] public byte[] AlarmId { get; set; }
      [ProtoBuf.ProtoMember( 2 )] public bool Enabled { get; set; }
      [ProtoBuf.ProtoMember( 3 )] public string Name { get; set; }
      [ProtoBuf.ProtoMember( 4 )] public uint Priority { get; set; }
      [ProtoBuf.ProtoMember( 5 )] public byte[] TriggeringRuleId { get; set; }
      [ProtoBuf.ProtoMember( 6 )] public byte[] AutoAckRuleId { get; set; }
      [ProtoBuf.ProtoMember( 7 )] public Pb.CmnSys.Alarms.AlarmAcknowledgePermission AlarmAckPermission { get; set; }
      [ProtoBuf.ProtoMember( 8 )] public byte[] TriggeredRuleId { get; set; }
      [ProtoBuf.ProtoMember( 9 )] public bool ViewOnActivate { get; set; }
      [ProtoBuf.ProtoMember( 10 )] public IList<byte[]> AssociatedUsers { get; set; } = new List<byte[]>();
      [ProtoBuf.ProtoMember( 11 )] public IList<byte[]> AssociateGroups { get; set; } = new List<byte[]>();
      [ProtoBuf.ProtoMember( 12 )] public long PreRecordTime { get; set; }
      [ProtoBuf.ProtoMember( 13 )] public long PostRecordTime { get; set; }
      [ProtoBuf.ProtoMember( 14 )] public long MaxRecordEventTime { get; set; }
      /// <summary>
      /// Field numbers need not be in order, but each number identifies the field on the wire and
      /// must not be reused or changed. Field 15 is declared below.
      /// </summary>
      [ProtoBuf.ProtoMember( 16 )] public IList<DeviceGid> AssociatedCameras { get; set; } = new List<DeviceGid>();
      [ProtoBuf.ProtoMember( 17 )] public IList<ProtoBufRuleTrigger> Triggers { get; set; } = new List<ProtoBufRuleTrigger>();
      [ProtoBuf.ProtoMember( 18 )] public IList<ProtoBufRuleTrigger> AutoAckTriggers { get; set; } = new List<ProtoBufRuleTrigger>();
      [ProtoBuf.ProtoMember( 19 )] public IList<ProtoBufRuleAction> TriggeredActions { get; set; } = new List<ProtoBufRuleAction>();
      [ProtoBuf.ProtoMember( 15 )] public bool RequireAckComment { get; set; }
      [ProtoBuf.ProtoMember( 20 )] public byte[] ScheduleId { get; set; }
      [ProtoBuf.ProtoMember( 21 )] public List<ProtoBufAlarmClientInfo> AssociatedClients { get; set; } = new List<ProtoBufAlarmClientInfo>();
      [ProtoBuf.ProtoMember( 50 )] public Pb.CmnSys.Alarms.AlarmType   AlaryType { get; set; }
      [ProtoBuf.ProtoMember( 100 )] public ProtoBufAlarmConfigGrantDeny ConfigGrantDeny { get; set; }
      [ProtoBuf.ProtoMember( 101 )] public ProtoBufConfigNormal ConfigNormal { get; set; }

      public ProtoBufAlarmConfig ()
      { }

      /// <summary>
      /// Fills only id, name and triggers; every other field keeps its default value.
      /// </summary>
      public ProtoBufAlarmConfig ( IAlarmConfig alarmConfig, List<ProtoBufRuleTrigger> ruleTriggers )
      {
         AlarmId = alarmConfig.AlarmId;
         Name = alarmConfig.AlarmName;

         Triggers = ruleTriggers;
      }
   }

   [ProtoBuf.ProtoContract]
   public class ProtoBufAlarmClientInfo
   {
      [ProtoBuf.ProtoMember( 1 )] public Gid Gid { get; set;}
      [ProtoBuf.ProtoMember( 2 )] public long DelayTime { get; set;}

      public ProtoBufAlarmClientInfo(  )
      { }
   }

   [ProtoBuf.ProtoContract]
   public class ProtoBufAlarmConfigGrantDeny
   {
      [ProtoBuf.ProtoMember( 1 )] public byte[] AckGrantRuleId { get; set; }
      [ProtoBuf.ProtoMember( 2 )] public byte[] AckDenyRuleId { get; set; }
      [ProtoBuf.ProtoMember( 3 )] public IList<ProtoBufRuleAction> AckGrantActions { get; set; } = new List<ProtoBufRuleAction>();
      [ProtoBuf.ProtoMember( 4 )] public IList<ProtoBufRuleAction> AckDenyActions { get; set; } = new List<ProtoBufRuleAction>();

      public ProtoBufAlarmConfigGrantDeny()
      { }
   }

   [ProtoBuf.ProtoContract]
   public class ProtoBufConfigNormal
   {
      [ProtoBuf.ProtoMember( 1 )] public byte[] AckRuleId { get; set; }
      [ProtoBuf.ProtoMember( 2 )] public IList<ProtoBufRuleAction> AckActions { get; set; } = new List<ProtoBufRuleAction>();

      public ProtoBufConfigNormal ()
      { }
   }

   [ProtoBuf.ProtoContract]
   public class ProtoBufAppearanceInfo
   {
      [ProtoBuf.ProtoMember( 1 )] public uint ObjectId { get; set;}
      [ProtoBuf.ProtoMember( 2 )] public DetectionClass ObjectClass { get; set;}
      [ProtoBuf.ProtoMember( 3 )] public long TimeFirstSeen { get; set; }
      [ProtoBuf.ProtoMember( 4 )] public long TimeLastSeen { get; set; }
      [ProtoBuf.ProtoMember( 5 )] public int DataVersion { get; set; }
      [ProtoBuf.ProtoMember( 6 )] public byte[] RawData { get; set; }
      [ProtoBuf.ProtoMember( 7 )] public ProtoBufBounds AnalyticsBounds { get; set;} = new ProtoBufBounds();
      [ProtoBuf.ProtoMember( 8 )] public ImgRotation Rotation { get; set;}
      [ProtoBuf.ProtoMember( 9 )] public ProtoBufBounds ChipBounds { get; set; } = new ProtoBufBounds();
      [ProtoBuf.ProtoMember( 10 )] public long ChipTimeStamp { get; set; }
      [ProtoBuf.ProtoMember( 11 )] public ProtoBufNormRectangle NormalizedChipBounds { get; set; } = new ProtoBufNormRectangle();
      [ProtoBuf.ProtoMember( 12 )] public int AnnexMetadataLength { get; set; }
      [ProtoBuf.ProtoMember( 13 )] public int BinaryTailLength { get; set; }
      [ProtoBuf.ProtoMember( 15 )] public bool IsVrlProcessed { get; set; }
      [ProtoBuf.ProtoMember( 16 )] public long FaceChipTimpstamp { get; set; }
      [ProtoBuf.ProtoMember( 17 )] public ProtoBufNormRectangle FaceNormalizedChipBounds { get; set; } = new ProtoBufNormRectangle();
      [ProtoBuf.ProtoMember( 18 )] public ProtoBufObjectProfileInfo ObjectProfileInfo { get; set; } = new ProtoBufObjectProfileInfo();
   }

   [ProtoBuf.ProtoContract]
   public class ProtoBufAppearanceInfoError
   {
      [ProtoBuf.ProtoMember( 1 )] public ProtoBufAppearanceInfo AppearanceInfo { get; set;}
      [ProtoBuf.ProtoMember( 2 )] public Error     Error { get; set;}
   }

   [ProtoBuf.ProtoContract]
   public class ProtoBufObjectProfileInfo
   {
      [ProtoBuf.ProtoMember( 1 )] public uint GeneratorId { get; set; }
   }

   [ProtoBuf.ProtoContract]
   public class ProtoBufNormRectangle
   {
      [ProtoBuf.ProtoMember( 1, DataFormat = ProtoBuf.DataFormat.FixedSize )] public float Left { get; set; }
      [ProtoBuf.ProtoMember( 2, DataFormat = ProtoBuf.DataFormat.FixedSize )] public float Top { get; set; }
      [ProtoBuf.ProtoMember( 3, DataFormat = ProtoBuf.DataFormat.FixedSize )] public float Right { get; set; }
      [ProtoBuf.ProtoMember( 4, DataFormat = ProtoBuf.DataFormat.FixedSize )] public float Bottom { get; set; }
   }

   [ProtoBuf.ProtoContract]
   public class ProtoBufBounds
   {
      [ProtoBuf.ProtoMember( 1 )] public int Left { get; set; }
      [ProtoBuf.ProtoMember( 2 )] public int Top { get; set; }
      [ProtoBuf.ProtoMember( 3 )] public int Right { get; set; }
      [ProtoBuf.ProtoMember( 4 )] public int Bottom { get; set; }
   }

   #endregion
}
