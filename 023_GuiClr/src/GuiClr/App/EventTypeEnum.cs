/*
 * Event kinds with implicit values counting up from 1, followed by short aliases for the
 * focus-of-attention event factory.
 */
namespace GuiClr.App {
    public enum EventTypeEnum
    {
        /// <summary>
        /// Starting at 1 leaves 0 unnamed, so default(EventTypeEnum) matches no member. The rest
        /// count on from here: ALARM is 2, MOTION 5, END 6, FACE_MATCH 8 and OBJECT_DESCRIPTION 11.
        /// </summary>
        EVENT_TYPE_UNKNOWN = 1,

        EVENT_TYPE_ALARM,

        EVENT_TYPE_ANOMALY,

        EVENT_TYPE_ANALYTIC,

        EVENT_TYPE_MOTION,

        EVENT_TYPE_END,

        EVENT_TYPE_CLASSIFIED_OBJECT_ANOMALY,

        EVENT_TYPE_FACE_MATCH,

        EVENT_TYPE_LPR_MATCH,

        EVENT_TYPE_FACET,

        /// <summary>
        /// Appending after this member keeps the values stable. Inserting a member earlier shifts
        /// every later value.
        /// </summary>
        EVENT_TYPE_OBJECT_DESCRIPTION,

        /// <summary>
        /// The names the focus-of-attention event factory (018) uses; a custom event is the
        /// alarm-type event.
        /// </summary>
        Custom = EVENT_TYPE_ALARM,
        Anomaly = EVENT_TYPE_ANOMALY,
        Analytic = EVENT_TYPE_ANALYTIC,
        Motion = EVENT_TYPE_MOTION,
        End = EVENT_TYPE_END,
        ClassifiedObjectAnomaly = EVENT_TYPE_CLASSIFIED_OBJECT_ANOMALY,
        FaceMatch = EVENT_TYPE_FACE_MATCH,
        LprMatch = EVENT_TYPE_LPR_MATCH,
        Facet = EVENT_TYPE_FACET,
        Object = EVENT_TYPE_OBJECT_DESCRIPTION
    }
}
