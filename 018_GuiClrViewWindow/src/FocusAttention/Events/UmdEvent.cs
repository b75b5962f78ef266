/*
 * A focus-attention event for unusual motion on one device. It copies itself through its
 * constructor and tells the filter whether it should appear in the focus-attention view.
 */
#region

using System;
using System.Linq;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.ImagePanel.FocusAttention;
using GuiClr.Utils;

#endregion

namespace GuiClr.ViewWindow.FocusAttention.Events {
    public class UmdEvent
        : FocusAttentionEventBase {
        public UmdEvent(IFocusAttentionEventId id, DateTime startTime, DeviceGid device, uint priority)
            : base(id, startTime, device, priority) {
        }

        #region FocusAttentionEventBase overrides
        /// <summary>
        /// Builds a new instance from the same id, event time, device and priority, so the copy
        /// keeps the original's identity for id-based lookups.
        /// </summary>
        public override IFocusAttentionEvent Clone() {
            return new UmdEvent(Id, EventTime, DeviceId, Priority);
        }

        /// <summary>
        /// Unusual motion comes from the motion stream, so like motion it can repeat as spam.
        /// </summary>
        public override bool CanBeSpam => true;

        public override string GetEventName() {
            return EagleClr.Localization.GetString("FocusAttentionOptionsUmdEvent");
        }

        public override bool ShouldShowEvent(IFocusAttentionFilter filter) {
            // With no filter the event is hidden rather than shown by default.
            if (filter == null) {
                return false;
            }

            // Shown only when the filter enables anomalies and this device is not in its exclusion
            // set.
            return filter.ShowAnomalies && !filter.GidsToExclude.Contains(DeviceId);
        }
        #endregion
    }
}
