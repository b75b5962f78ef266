using System;
using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.Search
{
	/// <summary>
	/// Builds the search results; SearchResultFactory is the one the program hands to SearchVC.
	/// </summary>
	public interface ISearchResultFactory
	{
		ISearchResult CreateSearchResultAlarm(AlarmGid alarmId, AlarmGid rootAlarmId, ServerGid serverGid, string alarmName, string message, string note, string userName, IEvent triggerEvent, DateTime time);
		ISearchResult CreateSearchResultAnalyticEvent(App.DeviceGid device, DateTime startTime, DateTime endTime, string eventName, App.Enums.AnalyticsActivityType activityType, List<uint> classifiedObjectIds, string classifiedObjectSubclasses, string area, float? distance_m, float? temperature_c);
		ISearchResult CreateSearchResultAnomalyEvent(App.DeviceGid device, DateTime startTime, DateTime endTime);
		ISearchResultAppearance CreateSearchResultAppearance(App.DeviceGid device, DateTime startTime, DateTime endTime, uint objectId, float confidence, bool bIsSourceResult, uint generatorId, List<AppearanceSearchSnapshotInfo> snapshots, bool bIsFromImage);
		ISearchResult CreateSearchResultArbitraryEvent(App.DeviceGid device, DateTime startTime, DateTime endTime, string arbitraryEventName);
		ISearchResult CreateSearchResultClassifiedObjectAnomalyEvent(App.DeviceGid device, DateTime startTime, DateTime endTime, string eventName);
		ISearchResult CreateSearchResultDetectionBox(App.DeviceGid device, DateTime startTime, DateTime endTime, uint objId, string objTypeString, float confidence);
		ISearchResult CreateSearchResultDetectionBoxSummary(App.DeviceGid device, DateTime startTime, DateTime endTime, float minConfidence, HashSet<uint> objectIds);
		ISearchResult CreateSearchResultDigitalInput(App.DeviceGid device, DateTime startTime, DateTime endTime, DeviceGid digitalInputDevice);
		ISearchResult CreateSearchResultFaceMatch(App.DeviceGid device, DateTime startTime, DateTime endTime, System.DateTime faceTime, uint objectId, IRoiGeometry faceRoi, int confidence, string confidenceString, float matchSimilarity, uint quality, string shortDescription, string description, FaceGid faceGid, List<string> watchListNames);
		ISearchResult CreateSearchResultFacet(App.DeviceGid device, string eventName, DateTime startTime, DateTime endTime, DateTime snapshotTime, uint objectId, IRoiGeometry snapshotRoi);
		ISearchResult CreateSearchResultObjectDescription(App.DeviceGid device, string eventName, DateTime startTime, DateTime triggerTime, DateTime endTime, uint objectId);
		ISearchResult CreateSearchResultLpr(App.DeviceGid device, DateTime startTime, DateTime endTime, string lprString, float searchConfidence, float readConfidence);
		ISearchResult CreateSearchResultMotion(App.DeviceGid device, DateTime startTime, DateTime endTime);
		ISearchResult CreateSearchResultPixel(App.DeviceGid device, DateTime startTime, DateTime endTime);
		ISearchResult CreateSearchResultPlateMatch(DeviceGid device, DateTime startTime, DateTime endTime, string detectedPlate, string candidatePlate, float confidence, LprWatchListGid watchlistGid, string watchlistName, System.Windows.Rect plateRoi);
		ISearchResult CreateSearchResultPos(ServerGid serverGid, TextSourceGid textSourceId, string textSourceName, DateTime startTime, DateTime endTime, Transaction transaction, int lineMatchIdx);
		ISearchResult CreateSearchResultPresence(App.DeviceGid device, DateTime startTime, DateTime endTime);
		ISearchResult CreateSearchResultPresenceDwell(App.DeviceGid device, DateTime startTime, DateTime endTime);
		ISearchResult CreateSearchResultTampering(App.DeviceGid device, DateTime startTime, DateTime endTime);
	}
}
