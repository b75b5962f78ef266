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
		// The analytics setup pages' (021) names for the same activities; occupancy (an object present
		// repeatedly) and presence determination have no counterpart here, so they take the next values.
		AT_OBJECT_PRESENT = ObjectPresent,
		AT_OBJECT_NOT_PRESENT = ObjectNotPresent,
		AT_OBJECT_LOITERING = ObjectLoitering,
		AT_OBJECT_CROSSES = ObjectCrossesBeam,
		AT_OBJECT_ENTERS = ObjectEnters,
		AT_OBJECT_LEAVES = ObjectLeaves,
		AT_OBJECT_STOPS = ObjectStopped,
		AT_OBJECT_APPEARS = ObjectAppears,
		AT_OBJECT_DISAPPEARS = ObjectDisappears,
		AT_PROHIBITED_DIRECTION = ProhibitedDirection,
		AT_OBJECT_COUNTING_ENTER = ObjectCountingEnter,
		AT_OBJECT_COUNTING_EXIT = ObjectCountingExit,
		AT_SOCIAL_DISTANCING = ObjectsTooClose,
		AT_LOW_TEMPERATURE_SCREENING_PERSON = PersonAbnormallyLowTemperature,
		AT_ELEVATED_TEMPERATURE_SCREENING_PERSON = PersonElevatedTemperature,
		AT_REGULAR_TEMPERATURE_SCREENING_PERSON = PersonNormalTemperature,
		AT_TOUR_GUIDE = ObjectsInAreaAutotrack,
		AT_TEMPERATURE_LIMIT = RadiometricTemperatureThreshold,
		AT_OCCUPANCY = RadiometricTemperatureChange + 1,
		AT_VCA_DETERMINE_PRESENCE = RadiometricTemperatureChange + 2,
		// The analytics event pages' (021 AnalyticChannelSetup*, AnalyticEventConfiguration*) names for
		// the same activities: no activity chosen, loitering, an object that stops (a stopped vehicle,
		// a stuck object), appears or vanishes, travels in a direction (traverses the zone), crosses a
		// line, is counted, is concealed (occluded) or removed (missing), tampering (the scene
		// changes), occupancy, objects too close, and the elevated and low temperature screenings.
		None = Unknown,
		Invalid = Unknown,
		Loitering = ObjectLoitering,
		StoppedVehicle = ObjectStopped,
		ObjectStuck = ObjectStopped,
		ItemAppears = ObjectAppears,
		ObjectVanishes = ObjectDisappears,
		DirectionOfTravel = ProhibitedDirection,
		ZoneTraversal = ProhibitedDirection,
		LineCrossing = ObjectCrossesBeam,
		PeopleAndVehicleCounting = ObjectCounting,
		ObjectConcealed = MonitoredObjectOccluded,
		ObjectRemoval = MonitoredObjectMissing,
		Tampering = SceneChanged,
		OccupancyCount = AT_OCCUPANCY,
		ObjectTooClose = ObjectsTooClose,
		Temperature = PersonElevatedTemperature,
		ColdTemperature = PersonAbnormallyLowTemperature,
		// Their names with no counterpart here take the next free values: the region forms of
		// loitering, appearing and disappearing that older rules are upgraded from, a pending task,
		// detention, a generic activity, face and any-human detection, an object approaching,
		// dwelling or scanning, high-density counting, and the temperature alarms (high and low).
		LoiteringRoi = RadiometricTemperatureChange + 3,
		AppearRoi = RadiometricTemperatureChange + 4,
		DisappearRoi = RadiometricTemperatureChange + 5,
		TaskPending = RadiometricTemperatureChange + 6,
		Detention = RadiometricTemperatureChange + 7,
		Generic = RadiometricTemperatureChange + 8,
		HumanFace = RadiometricTemperatureChange + 9,
		HumanAny = RadiometricTemperatureChange + 10,
		ObjectApproaches = RadiometricTemperatureChange + 11,
		DwellingObject = RadiometricTemperatureChange + 12,
		ObjectScans = RadiometricTemperatureChange + 13,
		HighDensityCounting = RadiometricTemperatureChange + 14,
		TemperatureAlarms = RadiometricTemperatureChange + 15,
	}
}
