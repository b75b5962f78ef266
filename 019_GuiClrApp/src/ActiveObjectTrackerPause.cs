/*
 * Scope guard that calls BeginUpdate on a tracker when built and EndUpdate on Dispose, so tracker
 * changes inside a using block are raised as one batch at its end. The constructors climb from a
 * child panel, view panel or window to the window's tracker. If any link on that path is null,
 * nothing is paused and Dispose does nothing.
 */
using System;
using System.Runtime.CompilerServices;

namespace GuiClr.App
{
    public class ActiveObjectTrackerPause : IDisposable
    {
        private ActiveObjectTracker m_tracker;

        public ActiveObjectTrackerPause(IChildPanel panel)
        {
            // A missing parent panel or window leaves m_tracker null, which turns Dispose into a
            // no-op.
            if (((panel.ParentViewPanel != null) && (panel.ParentViewPanel.ParentViewWindow != null)))
            {
                this.Init_(panel.ParentViewPanel.ParentViewWindow.ActiveObjectTracker);
            }
        }

        public ActiveObjectTrackerPause(IViewPanel panel)
        {
            if (panel.ParentViewWindow != null)
            {
                this.Init_(panel.ParentViewWindow.ActiveObjectTracker);
            }
        }

        public ActiveObjectTrackerPause(IViewWindow window)
        {
            this.Init_(window.ActiveObjectTracker);
        }

        public ActiveObjectTrackerPause(ActiveObjectTracker tracker)
        {
            this.Init_(tracker);
        }

        public void Dispose()
        {
            if (this.m_tracker != null)
            {
                this.m_tracker.EndUpdate();
            }
        }

        private void Init_(ActiveObjectTracker tracker)
        {
            // BeginUpdate is only called when a tracker exists, which keeps it paired with the
            // EndUpdate in Dispose.
            if (tracker != null)
            {
                this.m_tracker = tracker;
                this.m_tracker.BeginUpdate();
            }
        }
    }
}
