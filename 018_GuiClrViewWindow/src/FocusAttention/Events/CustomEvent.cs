/*
 * Represents a custom event that carries its own EventName beside the base event data. It is shown
 * for any non-null filter whose exclusion list does not hold its device, with no per-type switch.
 */
using System;
using System.Windows;
using System.Linq;
using EagleClr;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class CustomEvent : FocusAttentionEventBase
    {
        public CustomEvent(App.FocusAttention.IFocusAttentionEventId id, System.DateTime startTime,
            App.DeviceGid device, string eventName, uint priority)
            : base(id, startTime, device, priority, null)
        {
            // Details stays null; the name is kept only in EventName.
            EventName = eventName;
        }

        public string EventName { get; set; }

        public override App.FocusAttention.IFocusAttentionEvent Clone()
        {
            return new CustomEvent(Id, EventTime, DeviceId, EventName, Priority);
        }

        public override bool CanBeSpam { get { return false; } }

        public override string GetEventName()
        {
            // Returns the generic localized label for custom events, not the per-instance
            // EventName.
            return (string)EagleClr.Localization.GetString("FocusAttentionOptionsCustomEvent");
        }

        public override bool ShouldShowEvent(App.FocusAttention.IFocusAttentionFilter filter)
        {
            if (filter == null)
            {
                return false;
            }

            return !filter.GidsToExclude.Contains(DeviceId);
        }
    }
}
