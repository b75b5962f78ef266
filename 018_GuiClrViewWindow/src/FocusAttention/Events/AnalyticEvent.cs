/*
 * Represents an analytic detection from one device as a feed event that may be treated as spam. It
 * is shown only when the filter turns analytics on and the device is not excluded, and a missing
 * filter hides it.
 */
using System;
using GuiClr.App;
using GuiClr.App.FocusAttention;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
	public class AnalyticEvent : FocusAttentionEventBase
	{
		public AnalyticEvent(IFocusAttentionEventId id, DateTime startTime, DeviceGid device, string details, uint priority)
			: base(id, startTime, device, priority, details)
		{
		}

		public override IFocusAttentionEvent Clone()
		{
			return new AnalyticEvent(Id,
			EventTime,
			DeviceId,
			Details,
			Priority);
		}

		public override bool CanBeSpam => true;

		public override string GetEventName()
		{
			return EagleClr.Localization.GetString("FocusAttentionOptionsAnalyticEvent");
		}
		public override bool ShouldShowEvent(IFocusAttentionFilter filter)
		{
			if (filter == null) return false;
			// Both conditions must hold: analytics enabled and the device absent from
			// GidsToExclude.
			return (filter.ShowAnalytics && 
					filter.GidsToExclude.Contains(DeviceId) == false);
		}
	}
}
