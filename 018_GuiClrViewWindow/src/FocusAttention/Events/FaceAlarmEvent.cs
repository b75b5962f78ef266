/*
 * Turns an alarm about a face match into a feed event that is never treated as spam. It carries
 * the matched reference face, region, descriptions, watchlist name, object id and a display
 * duration read from configuration. The reference image is not a constructor argument; it is set
 * afterwards through SetReferenceImage and exposed read-only. The event is shown only when face
 * matches are allowed, alarms are shown and the device is not excluded.
 */
using System;
using GuiClr.App;
using GuiClr.App.FocusAttention;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
	public class FaceAlarmEvent : AlarmEvent, IFocusAttentionFaceMatchEvent
	{
		public FaceAlarmEvent(IFocusAttentionEventId id, DateTime startTime, DateTime faceTime, FaceGid referenceFaceGid, IRoiGeometry roi, DeviceGid device, string eventName, string longDescription, string shortDescription, uint objectId, IAlarmInfo alarmInfo, string watchlistName, ISystemCatalog systemCatalog=null)
			: base(id, alarmInfo, device, systemCatalog)
		{
			StartTime = startTime;
			ReferenceFaceGid = referenceFaceGid;
			Roi = roi;
			LongDescription = longDescription;
			ShortDescription = shortDescription;
			WatchlistName = watchlistName;
			ObjectId = objectId;
			// The duration comes from the FaceMatchEventDurationSeconds setting at construction,
			// so a setting of 30 gives 30 seconds; a later change to the setting does not alter
			// events already built.
			Duration = TimeSpan.FromSeconds(GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.FaceMatchEventDurationSeconds));
		}

		public override bool CanBeSpam => false;
		public virtual bool CanExpire { get; set; }
		public DateTime StartTime { get; }
		public FaceGid ReferenceFaceGid { get; set; }
		public IRoiGeometry Roi { get; set; }
		public string LongDescription { get; private set; }
		public string ShortDescription { get; private set; }
		public string WatchlistName { get; private set; }
		public TimeSpan Duration { get; }
		public uint ObjectId { get; private set; }

		private byte[] m_referenceImage;

		public byte[] ReferenceImage => m_referenceImage;

		public override IFocusAttentionEvent Clone()
		{
			// StartTime and EventTime go back in as the start and face times and Details as the
			// event name. The copy starts with no reference image and with CanExpire false.
			return new FaceAlarmEvent(Id,
				StartTime,
				EventTime,
				ReferenceFaceGid,
				Roi,
				DeviceId,
				Details,
				LongDescription,
				ShortDescription,
				ObjectId,
				AlarmInfo,
				WatchlistName);
		}

		public override string GetEventName()
		{
			return EagleClr.Localization.GetString("FocusAttentionOptionsFaceAlarmEvent");
		}

		public override bool ShouldShowEvent(IFocusAttentionFilter filter)
		{
			if (filter == null) return false;

			return (filter.CanShowFaceMatches && 
					filter.ShowAlarms && 
					filter.GidsToExclude.Contains(DeviceId) == false);
		}

		public void SetReferenceImage(byte[] referenceImage)
		{
			// The ReferenceImage name is passed so that any change notification names the public
			// property rather than the field.
			SetValue_(ref m_referenceImage, referenceImage, nameof(ReferenceImage));
		}
	}
}
