/*
 * Represents a facet snapshot of a tracked object as a feed event that is never treated as spam.
 * The facet time becomes the event time, and the start time and object id are kept separately. The
 * event is shown only when the filter's no-face-mask option is on and the device is not excluded.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using System;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
	public class FacetEvent : SnapshotEvent, IFocusAttentionFacetEvent
	{
		public FacetEvent(IFocusAttentionEventId id, DateTime startTime, DateTime facetTime, IRoiGeometry roi,
			DeviceGid device, string eventName, uint objectId, uint priority)
			: base(id, facetTime, roi, device, eventName, priority)
		{
			StartTime = startTime;
			ObjectId = objectId;
		}

		public override bool CanBeSpam => false;
		public DateTime StartTime { get; }
		public uint ObjectId { get; }

		public override IFocusAttentionEvent Clone()
		{
			// EventTime holds the facet time given to the base, so passing it back as facetTime
			// keeps the same timing; Details carries the event name.
			return new FacetEvent(Id,
			   StartTime,
			   EventTime,
			   Roi,
			   DeviceId,
			   Details,
			   ObjectId,
			   Priority);
		}

		public override string GetEventName()
		{
			return EagleClr.Localization.GetString("FocusAttentionOptionsFacetEvent");
		}
		public override bool ShouldShowEvent(IFocusAttentionFilter filter)
		{
			if (filter == null) return false;

			return (filter.ShowNoFaceMask &&
					filter.GidsToExclude.Contains(DeviceId) == false);
		}
	}
}
