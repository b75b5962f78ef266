/*
 * Keeps an export activity's TimeRange and its origin tab's window timeline selection in step,
 * both ways. Setting TimeRange pushes the range to the timeline, and TimelineSelectionChanged_
 * copies a timeline selection back into TimeRange. m_bPopulating stops the echo while
 * OriginTab_ActiveChanged_ re-applies the stored range. DetachTab_ removes both handlers, clears
 * the timeline selection and drops the tab reference.
 */
using System.Linq.Expressions;
using EagleCs;
using GuiClr.App;

namespace GuiClr.ViewWindow.Export
{
    public abstract class ExportTabActivity<TInstance, TFactory> : SingletonProxyBase<TInstance, TFactory>
        where TInstance : class
        where TFactory : IFactory<TInstance>, new()
    {

        protected ITabPanel m_originTab;
        protected bool m_bPopulating;

        private TimeRange? m_timeRange = null;
        public virtual TimeRange? TimeRange
        {
            get { return m_timeRange; }
            set
            {
                // The timeline is updated only when SetValue_ reports a change; with no origin tab
                // or timeline, the null-conditional calls skip the push.
                if (SetValue_(ref m_timeRange, value, () => TimeRange))
                    m_originTab?.ParentWindowTimeline?.SetSelection(m_timeRange, true);
            }
        }

        protected void OriginTab_ActiveChanged_()
        {
            if (m_originTab.Active)
            {
                // Raised so that any SelectionChanged fired by this SetSelection call is ignored
                // by TimelineSelectionChanged_ instead of being written back into TimeRange.
                m_bPopulating = true;
                m_originTab.ParentWindowTimeline.SetSelection(TimeRange, true);
                m_bPopulating = false;
            }
        }

        protected void DetachTab_()
        {
            // Runs only when both the tab and its timeline exist, so a second call after
            // m_originTab is nulled does nothing.
            if (m_originTab != null && m_originTab.ParentWindowTimeline != null)
            {
                m_originTab.ActiveChanged -= OriginTab_ActiveChanged_;

                m_originTab.ParentWindowTimeline.SelectionChanged -= TimelineSelectionChanged_;
                m_originTab.ParentWindowTimeline.SetSelection(null, false);
                m_originTab = null;
            }
        }

        protected void TimelineSelectionChanged_(TimeRange? range)
        {
            if (m_bPopulating)
            {
                return;
            }
            // A null selection is ignored, so clearing the timeline keeps the last stored range.
            if (range != null)
            {
                TimeRange = range;
            }
        }
    }
}
