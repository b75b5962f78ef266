using System;

namespace GuiClr.Search
{
	/// <summary>
	/// The event kinds an event search asks for; EventSearchPanel ORs the checked ones together.
	/// </summary>
	[Flags]
	public enum EventSearchType
	{
		CameraEvent = 1 << 0,
		ExternalEvent = 1 << 1,
		AnalyticsEvent = 1 << 2,
		ArbitraryEvent = 1 << 3,
		Presence = 1 << 4,
		PresenceDwell = 1 << 5,
		UnusualActivity = 1 << 6,
		UnusualMotion = 1 << 7,
		Tampering = 1 << 8,
		LicensePlateMatch = 1 << 9,
		FaceMatch = 1 << 10,
		ObjectDescription = 1 << 11,
	}
}
