namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Activity type.
	/// </summary>
	public enum ActivityType
	{
		/// <summary>
		/// Unknown analytic activity.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Undefined alarm activity.
		/// </summary>
		Undefined,
		/// <summary>
		/// Object counting activity.
		/// </summary>
		ObjectCounting,
		/// <summary>
		/// Object crosses beam activity.
		/// </summary>
		ObjectCrossesBeam,
		/// <summary>
		/// Single object enters activity.
		/// </summary>
		SingleObjectEnters,
		/// <summary>
		/// Single object leaves activity.
		/// </summary>
		SingleObjectLeaves,
		/// <summary>
		/// Object present activity.
		/// </summary>
		ObjectPresent,
		/// <summary>
		/// Object not present activity.
		/// </summary>
		ObjectNotPresent,
		/// <summary>
		/// Prohibited direction activity.
		/// </summary>
		ProhibitedDirection,
		/// <summary>
		/// Scheduled started activity.
		/// </summary>
		ScheduleStarted,
		/// <summary>
		/// Alarm input activity.
		/// </summary>
		AlarmInput,
		/// <summary>
		/// Monitored object occluded activity.
		/// </summary>
		MonitoredObjectOccluded,
		/// <summary>
		/// Monitored object missing activity.
		/// </summary>
		MonitoredObjectMissing,
		/// <summary>
		/// Object loitering activity.
		/// </summary>
		ObjectLoitering,
		/// <summary>
		/// Object stopped activity.
		/// </summary>
		ObjectStopped,
		/// <summary>
		/// Object appears activity.
		/// </summary>
		ObjectAppears,
		/// <summary>
		/// Object disappears activity.
		/// </summary>
		ObjectDisappears,
		/// <summary>
		/// Object enters activity.
		/// </summary>
		ObjectEnters,
		/// <summary>
		/// Object leaves activity.
		/// </summary>
		ObjectLeaves,
		/// <summary>
		/// Object required activity.
		/// </summary>
		ObjectRequired,
		/// <summary>
		/// Objects crossed beam activity.
		/// </summary>
		ObjectsCrossedBeam,
		/// <summary>
		/// Video lost activity.
		/// </summary>
		VideoLost,
		/// <summary>
		/// Scene changed activity.
		/// </summary>
		SceneChanged,
		/// <summary>
		/// Smart motion activity.
		/// </summary>
		SmartMotion,
		/// <summary>
		/// Anomaly detected activity.
		/// </summary>
		AnomalyDetected,
		/// <summary>
		/// Object unusual location activity.
		/// </summary>
		ObjectUnusualLocation,
		/// <summary>
		/// Object unusual speed activity.
		/// </summary>
		ObjectUnusualSpeed,
		/// <summary>
		/// Object counting enter activity.
		/// </summary>
		ObjectCountingEnter,
		/// <summary>
		/// Object counting exit activity.
		/// </summary>
		ObjectCountingExit,
		/// <summary>
		/// Objects too close activity.
		/// </summary>
		ObjectsTooClose,
		/// <summary>
		/// Person abnormally low temperature activity.
		/// </summary>
		PersonAbnormallyLowTemperature,
		/// <summary>
		/// Person elevated temperature activity.
		/// </summary>
		PersonElevatedTemperature,
		/// <summary>
		/// Person normal temperature activity.
		/// </summary>
		PersonNormalTemperature,
		/// <summary>
		/// Objects in area autotrack activity.
		/// </summary>
		ObjectsInAreaAutotrack,
		/// <summary>
		/// Radiometric temperature threshold activity.
		/// </summary>
		RadiometricTemperatureThreshold,
		/// <summary>
		/// Radiometric temperature change activity.
		/// </summary>
		RadiometricTemperatureChange,
	}
}
