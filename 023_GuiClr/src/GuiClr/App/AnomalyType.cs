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
        activityMotionAbsence = 1004
    }
}
