/*
 * Represents a tracked object detection with start, event and end times as a feed event that is
 * never treated as spam. Its display name is the event name held in Details, not a localized
 * string. It shows only when weapon display is both permitted and enabled and the device is not
 * excluded.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using System;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
	public class ObjectEvent : FocusAttentionEventBase, IFocusAttentionObjectEvent
	{
		public ObjectEvent(IFocusAttentionEventId id, DeviceGid deviceGid, string eventName, DateTime startTime, DateTime eventTime, DateTime endTime, uint objectId, uint priority)
			: base(id, eventTime, deviceGid, priority, eventName)
		{
			StartTime = startTime;
			EndTime = endTime;
			ObjectId = objectId;
		}

		public override bool CanBeSpam => false;

		public DateTime StartTime { get; }
		public uint ObjectId { get; }

		public override IFocusAttentionEvent Clone()
		{
			// The arguments follow the constructor's order: the device comes before the details,
			// then the start, event and end times.
			return new ObjectEvent(Id,
				DeviceId,
				Details,
				StartTime,
				EventTime,
				EndTime.Value,
				ObjectId,
				Priority);
		}

		public override string GetEventName()
		{
			return Details;
		}

		public override bool ShouldShowEvent(IFocusAttentionFilter filter)
		{
			if (filter == null) return false;

			return (filter.CanShowWeapon && 
					filter.ShowWeapon && 
					filter.GidsToExclude.Contains(DeviceId) == false);
		}
	}
}
