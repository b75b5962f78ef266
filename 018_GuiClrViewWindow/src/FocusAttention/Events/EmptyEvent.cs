/*
 * Represents a placeholder event for a device with no id, no name and the current time.
 */
namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class EmptyEvent : FocusAttentionEventBase
    {
        public EmptyEvent(App.DeviceGid device)
            : base(null, System.DateTime.Now, device, (uint)int.MaxValue, null)
        {
            EventName = null;
        }

        public string EventName { get; set; }

        public override bool CanBeSpam { get { return false; } }

        public override string GetEventName()
        {
            return null;
        }

        public override App.FocusAttention.IFocusAttentionEvent Clone()
        {
            return new EmptyEvent(DeviceId);
        }
        public override bool ShouldShowEvent(App.FocusAttention.IFocusAttentionFilter filter)
        {
            // Shown for every filter, including null.
            return true;
        }
    }
}
