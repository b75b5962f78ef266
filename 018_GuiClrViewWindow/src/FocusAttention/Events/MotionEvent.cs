/*
 * Represents a motion event on one device. It is the only event type among these whose CanBeSpam
 * is true, and it is shown only when the filter enables motion and its device is not excluded.
 */
using System;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class MotionEvent : FocusAttentionEventBase
    {
        public MotionEvent(App.FocusAttention.IFocusAttentionEventId id, System.DateTime startTime, App.DeviceGid device, uint priority)
            : base(id, startTime, device, priority, null)
        {
        }
         
        public override App.FocusAttention.IFocusAttentionEvent Clone()
        {
            return new MotionEvent(Id, EventTime, DeviceId, Priority);
        }

        public override bool CanBeSpam { get { return true; } }

        public override string GetEventName()
        {
            return (string)EagleClr.Localization.GetString("FocusAttentionOptionsMotionEvent");
        }

        public override bool ShouldShowEvent(App.FocusAttention.IFocusAttentionFilter filter)
        {
            if (filter == null)
            {
                // A null filter hides the event rather than throwing.
                return false;
            }

            return filter.ShowMotion && !filter.GidsToExclude.Contains(DeviceId);
        }
    }
}
