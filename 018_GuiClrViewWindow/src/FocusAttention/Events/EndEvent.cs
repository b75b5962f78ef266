/*
 * Represents the end of an event at one instant: EndTime is set equal to the event time. It has no
 * display name and is shown for any non-null filter.
 */
using System;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class EndEvent : FocusAttentionEventBase
    {
        public EndEvent(App.FocusAttention.IFocusAttentionEventId id, System.DateTime eventTime, App.DeviceGid device, uint priority)
            : base(id, eventTime, device, priority, null)
        {
            EndTime = eventTime;
        }

        public override App.FocusAttention.IFocusAttentionEvent Clone()
        {
            return new EndEvent(Id, EventTime, DeviceId, Priority);
        }

        public override bool CanBeSpam { get { return false; } }

        public override string GetEventName()
        {
            return null;
        }

        public override bool ShouldShowEvent(App.FocusAttention.IFocusAttentionFilter filter)
        {
            if (filter == null)
            {
                return false;
            }

            // Device exclusions are not checked, so an end event is shown even for an excluded
            // device.
            return true;
        }
    }
}
