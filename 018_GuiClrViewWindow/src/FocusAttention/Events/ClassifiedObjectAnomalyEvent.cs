/*
 * Represents a classified-object anomaly as a focus-attention event whose details text is supplied
 * by the caller. It is never marked as spam, and Clone copies id, time, device, details and
 * priority into a new instance.
 */
using System.Windows;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class ClassifiedObjectAnomalyEvent : FocusAttentionEventBase
    {
        public ClassifiedObjectAnomalyEvent(App.FocusAttention.IFocusAttentionEventId id, System.DateTime startTime, App.DeviceGid device, string details, uint priority)
            : base(id, startTime, device, priority, details)
        {
        }

        public override App.FocusAttention.IFocusAttentionEvent Clone()
        {
            return new ClassifiedObjectAnomalyEvent(Id, EventTime, DeviceId, Details, Priority);
        }

        public override bool CanBeSpam { get { return false; } }

        public override string GetEventName()
        {
            return (string)EagleClr.Localization.GetString("FocusAttentionOptionsClassifiedObjectAnomalyEvent");
        }

        public override bool ShouldShowEvent(App.FocusAttention.IFocusAttentionFilter filter)
        {
            if (filter == null)
            {
                return false;
            }

            // All three checks must pass: the filter must both support and enable anomalies, and
            // the device must not be excluded.
            return filter.CanShowClassifiedObjectAnomalies && filter.ShowClassifiedObjectAnomalies && !filter.GidsToExclude.Contains(DeviceId);
        }
    }
}
