/*
 * Decides whether a Focus Attention event for a recipient counts as spam using a decaying
 * per-recipient score. The score is decayed for the time since the recipient's last event,
 * compared with a configured threshold, and then raised by one. Filtering can be disabled by
 * configuration.
 */
#region Usings

using System;
using EagleClr;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.Configs;

#endregion

namespace GuiClr.ViewWindow.FocusAttention.GridView {
    public class FocusAttentionSpamFilter : ISpamFilter, IDisposable {
        readonly Logger ms_logger;
        readonly bool m_shouldSpamFilter;

        public FocusAttentionSpamFilter() {
            Threshold = GuiManager.Instance.ConfigItemManager.GetFloatConfigItem(ConfigItemNames.FoASpamThreshold);
            Rate = GuiManager.Instance.ConfigItemManager.GetFloatConfigItem(ConfigItemNames.FoASpamRate);
            ms_logger = new Logger("GuiClr.ViewWindow.FocusAttention.GridView");
            m_shouldSpamFilter = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShouldBlockSpamFoA);
        }

        public float Threshold { get; set; }
        public float Rate { get; set; }

        public bool IsSpam(ISpamRecipient recipient, IFocusAttentionEvent currentEvent) {
            if (!m_shouldSpamFilter) {
                return false;
            }

            if (!currentEvent.CanBeSpam) {
                return false;
            }

            // A recipient with no score starts at 1 and its first event is never spam.
            if (recipient.Score <= 0.0) {
                recipient.Score = 1.0;
                recipient.LatestAttemptedEventTime = currentEvent.EventTime;
                return false;
            }

            double timeDifference = (currentEvent.EventTime - recipient.LatestAttemptedEventTime).TotalSeconds;
            // The decay is exponential in elapsed seconds: with Rate 0.1 and score 1.0, an event
            // 10 s later gives factor e^-1 ≈ 0.368 and score 0.368.
            double factor = Math.Pow(Math.E, -Rate * timeDifference);
            recipient.Score = recipient.Score * factor;

            recipient.LatestAttemptedEventTime = currentEvent.EventTime;
            // The check uses the decayed score before the current event is counted; in the
            // example, 0.368 is compared with Threshold and then becomes 1.368.
            bool result = recipient.Score >= Threshold;
            if (result) {
                ms_logger.Info("FoA Event flagged as spam: " + currentEvent.GetEventName() + " " + currentEvent.Details + " Score:" + recipient.Score);
            }
            recipient.Score += 1.0;
            return result;
        }

        public void Dispose() {
            ms_logger?.Dispose();
        }
    }
}
