/*
 * Turns raw search data into typed result objects, with one method per result kind. Most methods
 * forward their arguments unchanged to the matching constructor. The factory hands its GUI manager
 * only to the face-related results, which need it to fetch watch-list images. Alarms are the one
 * case where the factory picks the class itself, based on the trigger event. Every method is
 * virtual, so a subclass can replace the construction of any single kind.
 */
using System;
using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.Search
{
	public class SearchResultFactory : ISearchResultFactory
	{
        #region Private Members

        /// <summary>
        /// Shared with each SearchResultFaceAlarm and SearchResultFaceMatch created here; never
        /// null after construction.
        /// </summary>
        private IGuiManager m_guiManager;

        #endregion

        #region Constructor

        public SearchResultFactory(IGuiManager guiManager)
        {
            // A null manager is rejected at once with ArgumentNullException, rather than showing
            // up later when a face result first reads its reference image.
            m_guiManager = guiManager ?? throw new ArgumentNullException(nameof(guiManager));
        }

        #endregion

        #region ISearchResultFactory Members

        public virtual ISearchResult CreateSearchResultAlarm(AlarmGid alarmId, AlarmGid rootAlarmId, ServerGid serverGid,
                                                string alarmName, string message, string note, string userName, IEvent triggerEvent, DateTime time)
		{
            // Face-match-start triggers get the face alarm subclass, which also receives the GUI
            // manager for its reference image; the pattern variable saves a second cast.
            if (triggerEvent is IEventDeviceFaceMatchStart eventFaceMatchStart)
            {
                return new SearchResultFaceAlarm(alarmId, rootAlarmId, serverGid, alarmName, message, note,
                        userName, eventFaceMatchStart, time, m_guiManager);
            }
            else
            {
                // Any other trigger, including null, since null never matches the is test, yields
                // a plain SearchResultAlarm.
                return new SearchResultAlarm(alarmId, rootAlarmId, serverGid, alarmName, message, note,
                    userName, triggerEvent, time);
            }
        }

        public virtual ISearchResult CreateSearchResultAnalyticEvent(App.DeviceGid device, DateTime startTime, DateTime endTime,
            string eventName, App.Enums.AnalyticsActivityType activityType, List<uint> classifiedObjectIds, string classifiedObjectSubclasses,
            string area, float? distance_m, float? temperature_c )
        {
            // The optional distance and temperature are passed through untouched, nulls included.
            return new SearchResultAnalyticEvent(device, startTime, endTime, eventName, activityType, classifiedObjectIds,
                                                classifiedObjectSubclasses, area, distance_m, temperature_c);
        }

        public virtual ISearchResult CreateSearchResultAnomalyEvent(App.DeviceGid device, DateTime startTime, DateTime endTime)
        {
            return new SearchResultAnomalyEvent(device, startTime, endTime);
        }

        /// <summary>
        /// Declared to return ISearchResultAppearance instead of ISearchResult, so callers get the
        /// appearance members without a cast.
        /// </summary>
        public virtual ISearchResultAppearance CreateSearchResultAppearance(
            App.DeviceGid device, DateTime startTime, DateTime endTime,
            uint objectId, float confidence, bool bIsSourceResult, uint generatorId, List<AppearanceSearchSnapshotInfo> snapshots, bool bIsFromImage)
        {
            // Always uses the full constructor, so the result is never marked empty; IsFromImage
            // comes straight from the caller.
            return new SearchResultAppearance(device, startTime, endTime,
                                                objectId, confidence, bIsSourceResult, generatorId, snapshots, bIsFromImage);
        }

        public virtual ISearchResult CreateSearchResultArbitraryEvent(
            App.DeviceGid device, DateTime startTime, DateTime endTime, string arbitraryEventName)
        {
            // Arbitrary events and classified-object anomaly events both carry only a name beyond
            // the device and time.
            return new SearchResultArbitraryEvent(device, startTime, endTime, arbitraryEventName);
        }

        public virtual ISearchResult CreateSearchResultClassifiedObjectAnomalyEvent(App.DeviceGid device, DateTime startTime, DateTime endTime,
            string eventName)
        {
            return new SearchResultClassifiedObjectAnomalyEvent(device, startTime, endTime, eventName);
        }

        public virtual ISearchResult CreateSearchResultDetectionBox(App.DeviceGid device, DateTime startTime, DateTime endTime,
            uint objId, string objTypeString, float confidence)
        {
            // Confidence is a float here, whereas face-match confidence is an int with a separate
            // display string.
            return new SearchResultDetectionBox(device, startTime, endTime, objId, objTypeString, confidence);
        }

        public virtual ISearchResult CreateSearchResultDetectionBoxSummary(App.DeviceGid device, DateTime startTime, DateTime endTime,
            float minConfidence, HashSet<uint> objectIds)
        {
            // The object id set is handed over by reference, not copied.
            return new SearchResultDetectionBoxSummary(device, startTime, endTime, minConfidence, objectIds);
        }

        public virtual ISearchResult CreateSearchResultDigitalInput(App.DeviceGid device, DateTime startTime, DateTime endTime, 
            DeviceGid digitalInputDevice)
        {
            return new SearchResultDigitalInput(device, startTime, endTime, digitalInputDevice);
        }

        public virtual ISearchResult CreateSearchResultFaceMatch(App.DeviceGid device, DateTime startTime, DateTime endTime,
                                                System.DateTime faceTime, uint objectId, IRoiGeometry faceRoi,
                                                int confidence, string confidenceString, float matchSimilarity,
                                                uint quality, string shortDescription, string description, FaceGid faceGid,
                                                List<string> watchListNames)
        {
            // The factory's own manager is appended so the result can fetch its reference image
            // later.
            return new SearchResultFaceMatch(device, startTime, endTime, faceTime, objectId, faceRoi,
                    confidence, confidenceString, matchSimilarity, quality, shortDescription, description, faceGid,
                    watchListNames, m_guiManager);
        }

        public virtual ISearchResult CreateSearchResultFacet(
            App.DeviceGid device, string eventName, DateTime startTime, DateTime endTime,
            DateTime snapshotTime, uint objectId, IRoiGeometry snapshotRoi)
        {
            // The factory's parameter order already matches the constructor, with eventName before
            // the time range.
            return new SearchResultFacet(device, eventName, startTime, endTime, snapshotTime, objectId, snapshotRoi);
        }

        public virtual ISearchResult CreateSearchResultObjectDescription(
            App.DeviceGid device, string eventName, DateTime startTime, DateTime triggerTime, DateTime endTime, uint objectId)
        {
            // triggerTime sits between startTime and endTime in both signatures; all three are
            // DateTime, so swapping them would still compile.
            return new SearchResultObjectDescription(device, eventName, startTime, triggerTime, endTime, objectId);
        }

        public virtual ISearchResult CreateSearchResultLpr(App.DeviceGid device, DateTime startTime, DateTime endTime,
            string lprString, float searchConfidence, float readConfidence)
        {
            // Both Lpr confidences are forwarded in the same order, search first and then read;
            // they share a type, so mixing them up would not be caught.
            return new SearchResultLpr(device, startTime, endTime, lprString, searchConfidence, readConfidence);
        }

        public virtual ISearchResult CreateSearchResultMotion(App.DeviceGid device, DateTime startTime, DateTime endTime)
        {
            // Motion, pixel, presence, presence-dwell, tampering and anomaly results need nothing
            // beyond the device and time range.
            return new SearchResultMotion(device, startTime, endTime);
        }

        public virtual ISearchResult CreateSearchResultPixel(App.DeviceGid device, DateTime startTime, DateTime endTime)
        {
            return new SearchResultPixel(device, startTime, endTime);
        }

        public virtual ISearchResult CreateSearchResultPlateMatch(DeviceGid device, DateTime startTime, DateTime endTime,
                                                                    string detectedPlate, string candidatePlate, float confidence,
                                                                    LprWatchListGid watchlistGid, string watchlistName, System.Windows.Rect plateRoi)
        {
            // plateRoi is a System.Windows.Rect, which ties this factory to WPF types.
            return new SearchResultPlateMatch(device, startTime, endTime, detectedPlate, candidatePlate, confidence, watchlistGid, watchlistName, plateRoi);
        }

        public virtual ISearchResult CreateSearchResultPos(ServerGid serverGid, TextSourceGid textSourceId, string textSourceName,
                                                                DateTime startTime, DateTime endTime, Transaction transaction, int lineMatchIdx)
        {
            // Pos results take a server and a text source instead of a device.
            return new SearchResultPos(serverGid, textSourceId, textSourceName, startTime, endTime, transaction, lineMatchIdx);
        }

        public virtual ISearchResult CreateSearchResultPresence(App.DeviceGid device, DateTime startTime, DateTime endTime)
        {
            return new SearchResultPresence(device, startTime, endTime);
        }

        public virtual ISearchResult CreateSearchResultPresenceDwell(App.DeviceGid device, DateTime startTime, DateTime endTime)
        {
            return new SearchResultPresenceDwell(device, startTime, endTime);
        }

        public virtual ISearchResult CreateSearchResultTampering(App.DeviceGid device, DateTime startTime, DateTime endTime)
        {
            return new SearchResultTampering(device, startTime, endTime);
        }

        #endregion
    }
}
