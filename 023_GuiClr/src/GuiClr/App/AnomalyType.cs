namespace GuiClr.App
{
    /// <summary>
    /// The activity variants add 1000 to the base kind, so 1 becomes 1001.
    /// </summary>
    public enum AnomalyType
    {
        unknown = 0,
        anomalousSpeed = 1,
        anomalousDirection = 2,
        objectPresence = 3,
        motionAbsence = 4,
        activityAnomalousSpeed = 1001,
        activityAnomalousDirection = 1002,
        activityObjectPresence = 1003,
        activityMotionAbsence = 1004,

        /// <summary>
        /// The names the timeline filters (019) use: motion anomalies (1 to 4) and the unusual
        /// activity ones (1001 to 1003).
        /// </summary>
        Unknown = unknown,
        SpeedChange = anomalousSpeed,
        DirectionChange = anomalousDirection,
        Presence = objectPresence,
        Absence = motionAbsence,
        UnknownUnusual = unknown,
        UnusualMotionPresence = objectPresence,
        UnusualMotionAbsence = motionAbsence,
        UnusualActivitySpeed = activityAnomalousSpeed,
        UnusualActivityDirection = activityAnomalousDirection,
        UnexpectedMotion = activityObjectPresence,
        // The names 029's unusual motion boxes use.
        Direction = anomalousDirection,
        Speed = anomalousSpeed
    }
}
