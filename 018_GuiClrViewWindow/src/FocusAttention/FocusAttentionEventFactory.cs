/*
 * Turns two kinds of input into events for the focus-attention view: alarm infos from the system
 * catalog, and focus-attention notification infos for one device. The first overload yields an
 * AlarmEvent or its face subtype keyed by the alarm id. The second picks a concrete event type
 * from the info's EventType and keys it by device gid plus event id. Both overloads convert times
 * to local time and return null for input that cannot be shown, and the facade drops such input.
 */
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.Conv;
using GuiClr.ViewWindow.FocusAttention.Events;

namespace GuiClr.ViewWindow.FocusAttention
{
    public class FocusAttentionEventFactory
    {
        /// <summary>
        /// Face-match-start alarms become a FaceAlarmEvent that carries the face gid, region,
        /// descriptions and object id, and every other alarm becomes a plain AlarmEvent. The result
        /// is null only for a face-match alarm that has no device gid.
        /// </summary>
        public AlarmEvent CreateFocusAttentionEvent(IAlarmInfo alarmInfo)
        {
            if (alarmInfo.Event is EventDeviceFaceMatchStart faceMatchEvent)
            {
                // A face alarm needs a device to be shown, so null here tells HandleAlarm and
                // SendExistingActiveAlarms_ to skip this alarm.
                if (faceMatchEvent.DeviceGid == (Gid) null)
                {
                    return null;
                }

                // FirstOrDefault passes the first watch list name, or null when the event lists
                // none.
                return new FaceAlarmEvent(new FocusAttentionEventId(alarmInfo.Id), faceMatchEvent.StartTime.ToLocalTime(),
                    faceMatchEvent.FaceTime.ToLocalTime(), faceMatchEvent.FaceGid, faceMatchEvent.FaceRoi,
                    faceMatchEvent.DeviceGid, faceMatchEvent.EventName, faceMatchEvent.LongDescription,
                    faceMatchEvent.ShortDescription, faceMatchEvent.ObjectId, alarmInfo,
                    faceMatchEvent.WatchListNames.FirstOrDefault());
            }

            return new AlarmEvent(new FocusAttentionEventId(alarmInfo.Id), alarmInfo);

        }

        /// <summary>
        /// Returns null for a null info, for an unknown EventType, and for a classified-object
        /// anomaly on a device without unusual-activity support. The caller then tries the info's
        /// next device. Ids combine deviceGid and the event id, so one event reported on two
        /// devices gives two distinct ids.
        /// </summary>
        public IFocusAttentionEvent CreateFocusAttentionEvent(IFocusAttentionEventInfo info, DeviceGid deviceGid)
        {
            if (info == null)
            {
                return null;
            }

            switch (info.EventType)
            {
                case EventTypeEnum.ClassifiedObjectAnomaly:
                    // A null here is not final: OnFocusAttentionNotification_ goes on to the next
                    // device in the info.
                    if (!DeviceOps.HasUnusualActivityDetectionSupport(deviceGid))
                    {
                        return null;
                    }

                    return new ClassifiedObjectAnomalyEvent(
                        new FocusAttentionEventId(deviceGid, info.EventId),
                        info.EventTime.ToLocalTime(),
                        deviceGid, info.EventName, 5u
                        );

                case EventTypeEnum.FaceMatch:
                    // The helper reads fields of the cast result without a null check, so the info
                    // must be of the subtype that matches its EventType.
                    return CreateFaceMatchFocusAttentionEvent_(info as FocusAttentionFaceMatchEventInfo,
                        deviceGid);

                case EventTypeEnum.LprMatch:
                    return CreateLprMatchFocusAttentionEvent_(info as FocusAttentionLprMatchEventInfo, deviceGid);

                case EventTypeEnum.Facet:
                    return CreateFacetFocusAttentionEvent_(info as FocusAttentionFacetEventInfo, deviceGid);

                case EventTypeEnum.Object:
                    return CreateFocusAttentionObjectEvent_(info as FocusAttentionObjectEventInfo, deviceGid);

                case EventTypeEnum.Custom:
                    return new CustomEvent(new FocusAttentionEventId(deviceGid, info.EventId),
                        info.EventTime.ToLocalTime(),
                        deviceGid, info.EventName, 6u
                    );

                case EventTypeEnum.Analytic:
                    return new AnalyticEvent(new FocusAttentionEventId(deviceGid, info.EventId),
                        info.EventTime.ToLocalTime(),
                        deviceGid, info.EventName, 7u);

                case EventTypeEnum.Anomaly:
                    return new AnomalyEvent(new FocusAttentionEventId(deviceGid, info.EventId),
                        info.EventTime.ToLocalTime(),
                        deviceGid, info.EventName, 8u);

                case EventTypeEnum.Motion:
                    return new MotionEvent(new FocusAttentionEventId(deviceGid, info.EventId),
                        info.EventTime.ToLocalTime(),
                        deviceGid, 9u);

                case EventTypeEnum.End:
                    // The id is built from LinkingEventId rather than EventId. It therefore equals
                    // the id made earlier on this device for the event whose EventId that value
                    // names.
                    return new EndEvent(new FocusAttentionEventId(deviceGid, info.LinkingEventId),
                        info.EventTime.ToLocalTime(),
                        deviceGid, 100u);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Uses the reference face gid and the normalized face region. Start and event times both
        /// come from the info.
        /// </summary>
        private IFocusAttentionEvent CreateFaceMatchFocusAttentionEvent_(FocusAttentionFaceMatchEventInfo faceMatchEventInfo,DeviceGid deviceGid)
        {
            return new FaceMatchEvent(
                new FocusAttentionEventId(deviceGid, faceMatchEventInfo.EventId),
                faceMatchEventInfo.StartTime.ToLocalTime(),
                faceMatchEventInfo.EventTime.ToLocalTime(),
                faceMatchEventInfo.ReferenceFaceGid,
                faceMatchEventInfo.NormalizedFaceRoi,
                deviceGid,
                faceMatchEventInfo.EventName,
                faceMatchEventInfo.LongDescription,
                faceMatchEventInfo.ShortDescription,
                faceMatchEventInfo.ObjectId,
                5u);
        }

        /// <summary>
        /// The display text is the converted plate, the event name in parentheses, then a newline,
        /// a space and the watch list name. For example, with converted plate P, name "Match" and
        /// list "Stolen", the text is "P (Match)\n Stolen".
        /// </summary>
        private IFocusAttentionEvent CreateLprMatchFocusAttentionEvent_(FocusAttentionLprMatchEventInfo lprMatchEventInfo, DeviceGid deviceGid)
        {
            return new LprMatchEvent(
                new FocusAttentionEventId(deviceGid, lprMatchEventInfo.EventId),
                lprMatchEventInfo.EventTime.ToLocalTime(),
                lprMatchEventInfo.ReferencePlateString,
                lprMatchEventInfo.WatchListName,
                lprMatchEventInfo.NormalizedPlateRoi,
                deviceGid,
                $"{SingletonConverter<LicensePlateStringConverter>.Instance.Convert(lprMatchEventInfo.ReferencePlateString, null, null, null)} ({lprMatchEventInfo.EventName})" +
                $"\n {lprMatchEventInfo.WatchListName}",
                5u);
        }

        /// <summary>
        /// Carries the start and event times and the normalized snapshot region, but no
        /// descriptions.
        /// </summary>
        private IFocusAttentionEvent CreateFacetFocusAttentionEvent_(FocusAttentionFacetEventInfo FacetEventInfo, DeviceGid deviceGid)
        {
            return new FacetEvent(
                new FocusAttentionEventId(deviceGid, FacetEventInfo.EventId),
                FacetEventInfo.StartTime.ToLocalTime(),
                FacetEventInfo.EventTime.ToLocalTime(),
                FacetEventInfo.NormalizedSnapshotRoi,
                deviceGid,
                FacetEventInfo.EventName,
                FacetEventInfo.ObjectId,
                5u);
        }

        /// <summary>
        /// The only event here given three times: start, event and end, each converted to local
        /// time.
        /// </summary>
        private IFocusAttentionEvent CreateFocusAttentionObjectEvent_(FocusAttentionObjectEventInfo eventInfo, DeviceGid deviceGid)
        {
            return new ObjectEvent(
                 new FocusAttentionEventId(deviceGid, eventInfo.EventId),
                 deviceGid,
                 eventInfo.EventName, 
                 eventInfo.StartTime.ToLocalTime(),
                 eventInfo.EventTime.ToLocalTime(),
                 eventInfo.EndTime.ToLocalTime(),
                 eventInfo.ObjectId,
                 5u);
        }
    }
}
