/*
 * Enumerates the analytics activity kinds an event can carry, as a protobuf-net enum keyed by the
 * Value number in each ProtoEnum attribute. The members run without gaps from 0 to 28, and each
 * member name matches its attribute Name. Reordering the members in source changes nothing on the
 * wire, but changing a Value changes what stored or sent data decodes to.
 */
using ProtoBuf;

namespace Pb.CmnSys.Analytics
{
    [ProtoContract(Name = "ActivityType")]
    public enum ActivityType
    {
        /// <summary>
        /// Zero is the default, so an event with no activity set reads as UNKNOWN.
        /// </summary>
        [ProtoEnum(Name = "ACTIVITY_TYPE_UNKNOWN", Value = 0)]
        ACTIVITY_TYPE_UNKNOWN = 0,

        /// <summary>
        /// OBJECT_PRESENT at 1 and OBJECT_NOT_PRESENT at 7 are separate numbers, not a flag pair,
        /// so neither can be derived from the other.
        /// </summary>
        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_PRESENT", Value = 1)]
        ACTIVITY_TYPE_OBJECT_PRESENT = 1,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_CROSSES_BEAM", Value = 2)]
        ACTIVITY_TYPE_OBJECT_CROSSES_BEAM = 2,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECTS_LOITERING", Value = 3)]
        ACTIVITY_TYPE_OBJECTS_LOITERING = 3,

        /// <summary>
        /// Plain counting at 4 is distinct from the enter and exit counts at 20 and 21, so a check
        /// that matches only 4 misses those two.
        /// </summary>
        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_COUNTING", Value = 4)]
        ACTIVITY_TYPE_OBJECT_COUNTING = 4,

        [ProtoEnum(Name = "ACTIVITY_TYPE_SINGLE_OBJECT_ENTERS", Value = 5)]
        ACTIVITY_TYPE_SINGLE_OBJECT_ENTERS = 5,

        [ProtoEnum(Name = "ACTIVITY_TYPE_SINGLE_OBJECT_LEAVES", Value = 6)]
        ACTIVITY_TYPE_SINGLE_OBJECT_LEAVES = 6,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_NOT_PRESENT", Value = 7)]
        ACTIVITY_TYPE_OBJECT_NOT_PRESENT = 7,

        [ProtoEnum(Name = "ACTIVITY_TYPE_DIRECTION_VIOLATED", Value = 8)]
        ACTIVITY_TYPE_DIRECTION_VIOLATED = 8,

        [ProtoEnum(Name = "ACTIVITY_TYPE_SCHEDULE_STARTED", Value = 9)]
        ACTIVITY_TYPE_SCHEDULE_STARTED = 9,

        [ProtoEnum(Name = "ACTIVITY_TYPE_ALARM_INPUT", Value = 10)]
        ACTIVITY_TYPE_ALARM_INPUT = 10,

        [ProtoEnum(Name = "ACTIVITY_TYPE_MONITORED_OBJECT_OCCLUDED", Value = 11)]
        ACTIVITY_TYPE_MONITORED_OBJECT_OCCLUDED = 11,

        [ProtoEnum(Name = "ACTIVITY_TYPE_MONITORED_OBJECT_MISSING", Value = 12)]
        ACTIVITY_TYPE_MONITORED_OBJECT_MISSING = 12,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_STOPPED", Value = 13)]
        ACTIVITY_TYPE_OBJECT_STOPPED = 13,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_APPEARS", Value = 14)]
        ACTIVITY_TYPE_OBJECT_APPEARS = 14,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_DISAPPEARS", Value = 15)]
        ACTIVITY_TYPE_OBJECT_DISAPPEARS = 15,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_ENTERS", Value = 16)]
        ACTIVITY_TYPE_OBJECT_ENTERS = 16,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_LEAVES", Value = 17)]
        ACTIVITY_TYPE_OBJECT_LEAVES = 17,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_REQUIRED", Value = 18)]
        ACTIVITY_TYPE_OBJECT_REQUIRED = 18,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECTS_CROSSED_BEAM", Value = 19)]
        ACTIVITY_TYPE_OBJECTS_CROSSED_BEAM = 19,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_COUNTING_ENTER", Value = 20)]
        ACTIVITY_TYPE_OBJECT_COUNTING_ENTER = 20,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECT_COUNTING_EXIT", Value = 21)]
        ACTIVITY_TYPE_OBJECT_COUNTING_EXIT = 21,

        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECTS_TOO_CLOSE", Value = 22)]
        ACTIVITY_TYPE_OBJECTS_TOO_CLOSE = 22,

        /// <summary>
        /// Person temperature readings split into low, elevated and normal at 23, 24 and 25.
        /// </summary>
        [ProtoEnum(Name = "ACTIVITY_TYPE_PERSON_ABNORMALLY_LOW_TEMPERATURE", Value = 23)]
        ACTIVITY_TYPE_PERSON_ABNORMALLY_LOW_TEMPERATURE = 23,

        [ProtoEnum(Name = "ACTIVITY_TYPE_PERSON_ELEVATED_TEMPERATURE", Value = 24)]
        ACTIVITY_TYPE_PERSON_ELEVATED_TEMPERATURE = 24,

        [ProtoEnum(Name = "ACTIVITY_TYPE_PERSON_NORMAL_TEMPERATURE", Value = 25)]
        ACTIVITY_TYPE_PERSON_NORMAL_TEMPERATURE = 25,

        /// <summary>
        /// The attribute Name and the member name match letter for letter, so a lookup by schema
        /// name must use this exact spelling.
        /// </summary>
        [ProtoEnum(Name = "ACTIVITY_TYPE_OBJECS_IN_AREA_AUTOTRACK", Value = 26)]
        ACTIVITY_TYPE_OBJECS_IN_AREA_AUTOTRACK = 26,

        /// <summary>
        /// The two radiometric members split a threshold crossing at 27 from a temperature change
        /// at 28, the highest number defined.
        /// </summary>
        [ProtoEnum(Name = "ACTIVITY_TYPE_RADIOMETRIC_TEMPERATURE_THRESHOLD", Value = 27)]
        ACTIVITY_TYPE_RADIOMETRIC_TEMPERATURE_THRESHOLD = 27,

        [ProtoEnum(Name = "ACTIVITY_TYPE_RADIOMETRIC_TEMPERATURE_CHANGE", Value = 28)]
        ACTIVITY_TYPE_RADIOMETRIC_TEMPERATURE_CHANGE = 28,
    }
}
