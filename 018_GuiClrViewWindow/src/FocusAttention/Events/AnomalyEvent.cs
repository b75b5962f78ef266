/*
 * Represents an anomaly detection from one device as a feed event that may be treated as spam. It
 * is shown only when the filter turns anomalies on and the device is not excluded, and a missing
 * filter hides it.
 */
using System;
using GuiClr.App;
using GuiClr.App.FocusAttention;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
	public class AnomalyEvent : FocusAttentionEventBase
	{
		public AnomalyEvent(IFocusAttentionEventId id, DateTime startTime, DeviceGid device, string detail, uint priority)
			: base(id, startTime, device, priority, detail)
		{
		}

		public override IFocusAttentionEvent Clone()
		{
			// Rebuilds the event from the same id, time, device, details and priority.
			return new AnomalyEvent(Id,
				EventTime,
				DeviceId,
				Details,
				Priority);
		}

		public override bool CanBeSpam => true;

		public override string GetEventName()
		{
			return EagleClr.Localization.GetString("FocusAttentionOptionsAnomalyEvent");
		}
		public override bool ShouldShowEvent(IFocusAttentionFilter filter)
		{
			if (filter == null) return false;
			return (filter.ShowAnomalies && 
					filter.GidsToExclude.Contains(DeviceId) == false);
		}
	}
}
