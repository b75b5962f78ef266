namespace GuiClr.App {
    /// <summary>
    /// The list starts at 1 with later values implicit; EVENT_TYPE_END is 6 and entries continue
    /// after it.
    /// </summary>
    public enum EventTypeEnum
    {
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

        EVENT_TYPE_OBJECT_DESCRIPTION
    }
}
