/*
 * Enumerates the kinds of analytics activity the app distinguishes, from object presence, beam
 * crossings and counting to person temperature readings.
 */
namespace GuiClr.App.Enums
{
    public enum AnalyticsActivityType
    {
        /// <summary>
        /// Unknown is pinned to 0, so a default-initialized value reads as Unknown; later members
        /// count up from it, so ObjectPresent is 1 and ObjectCrossesBeam is 2.
        /// </summary>
        Unknown = 0,
        ObjectPresent,
        ObjectCrossesBeam,
        ObjectsLoitering,
        ObjectCounting,
        SingleObjectEnters,
        SingleObjectLeaves,
        ObjectNotPresent,
        DirectionViolated,
        ScheduleStarted,
        AlarmInput,
        MonitoredObjectOccluded,
        MonitoredObjectMissing,
        ObjectStopped,
        ObjectAppears,
        ObjectDisappears,
        ObjectEnters,
        ObjectLeaves,
        ObjectRequired,
        ObjectsCrossedBeam,
        ObjectCountingEnter,
        ObjectCountingExit,
        ObjectsTooClose,
        PersonAbnormallyLowTemperature,
        PersonElevatedTemperature,
        /// <summary>
        /// Values follow declaration order, so inserting a member above here shifts the number of
        /// every member after it.
        /// </summary>
        PersonNormalTemperature,
        // The campus person-on-person activity 034's event search highlights.
        Campus_PersonOnPerson
    };
};
