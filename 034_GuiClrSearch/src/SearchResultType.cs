namespace GuiClr.Search
{
	/// <summary>
	/// The kind of a search result; the panels and the timeline switch on it.
	/// </summary>
	public enum SearchResultType
	{
		Empty,
		Alarm,
		Analytic,
		Anomaly,
		Appearance,
		ArbitraryEvent,
		ClassifiedObject,
		ClassifiedObjectAnomalyEvent,
		ClassifiedObjectSummary,
		DetectionBox,
		DetectionBoxSummary,
		DigitalInput,
		Discrete,
		FaceMatch,
		Facet,
		Facial,
		Handoff,
		InteractionEvent,
		Location,
		LocationActivation,
		Lpr,
		Motion,
		ObjectDescription,
		Pixel,
		PixelCoincidence,
		PlateMatch,
		Pos,
		Presence,
		PresenceDwell,
		Recognition,
		SensorArrayEvent,
		ServerEvent,
		Tamper,
		VehicleConvoy,
		VehicleLicensePlate,
	}
}
