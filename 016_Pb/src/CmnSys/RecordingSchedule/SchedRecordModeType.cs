/*
 * Declares the protobuf-net enum SchedRecordModeType, whose three members carry wire values 0, 1
 * and 2; an unassigned field of this type holds 0, SCHED_RECORD_MODE_DISABLE.
 */
namespace Pb.CmnSys.RecordingSchedule
{
    using ProtoBuf;
    
    
    [ProtoBuf.ProtoContractAttribute(Name=@"SchedRecordModeType")]
    public enum SchedRecordModeType
    {
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"SCHED_RECORD_MODE_DISABLE", Value=0)]
        SCHED_RECORD_MODE_DISABLE = 0,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"SCHED_RECORD_MODE_EVENTS", Value=1)]
        SCHED_RECORD_MODE_EVENTS = 1,
        
        [ProtoBuf.ProtoEnumAttribute(Name=@"SCHED_RECORD_MODE_ALWAYS", Value=2)]
        SCHED_RECORD_MODE_ALWAYS = 2,
    }
}
