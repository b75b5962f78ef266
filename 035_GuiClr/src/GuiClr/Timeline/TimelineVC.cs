/*
 * A timeline view control that keeps one private multicast delegate per public event and guards
 * every add and remove with an instance lock. OnSelectionChangedCb_ receives a selection as two
 * time pointers and forwards them to SelectionChanged subscribers. It also forwards them to
 * TargetSelectionChanged, but only when this instance is the one held in the static
 * s_pSelectionTargetTimeline field and Module1.dnb returns true for both times. Every TimelineVC
 * shares that static field, so at most one instance relays target selections at a time.
 */
namespace GuiClr.Timeline
{
    using System;
    using System.Runtime.InteropServices;
    using Eagle;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;
    using System.Collections.Generic;
    using std;
    using boost;
    using CmnSys;
    using CmnClient;
    using ViewerUi;
    using System.Windows.Forms;
    /// <summary>
    /// Derives from ViewControlBase2, so a UiInvokerBase can hold and release a reference on it
    /// while work waits on the UI thread.
    /// </summary>
    internal class TimelineVC : ViewControlBase2
    {
        // Methods
        public TimelineVC() {}
        private void Destruct_() {}

        /// <summary>
        /// Raises the plain event first and the target event second, passing the caller's pointers
        /// through untouched, so subscribers read the caller's SysTime values during the call.
        /// </summary>
        private unsafe void OnSelectionChangedCb_(SysTime* startTime, SysTime* endTime) {
            SysTimeTimeHandler handler3;
            // Copying the field into a local before the null test means a concurrent remove that
            // empties the list cannot null the delegate between the test and the call.
            SysTimeTimeHandler handler = this.m_pSelectionChanged;
            if (handler != null)
            {
                handler(startTime, endTime);
            }
            // The identity test runs first, so Module1.dnb is never called for a timeline that is
            // not the target.
            if (((s_pSelectionTargetTimeline == this) && Module1.dnb(startTime)) && Module1.dnb(endTime))
            {
                handler3 = this.m_pTargetSelectionChanged;
                if (handler3 != null)
                {
                    handler3(startTime, endTime);
                }
            }
        }

        /// <summary>
        /// Both branches forward the same flag, so this behaves like base.Dispose(disposing) and
        /// adds no cleanup of its own.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }


        // Fields
        public event SysTimeTimeHandler BoundsChanged
        {
            // Synchronized locks the instance for the accessor, so two concurrent subscribes
            // cannot lose an update. Delegate.Combine builds a new list and treats a null field as
            // empty: adding h to null yields h, and adding h again yields a list that calls h
            // twice.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_pBoundsChanged = (SysTimeTimeHandler) Delegate.Combine(this.m_pBoundsChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops only the last matching entry and yields null once the list
                // is empty, so a handler added twice and removed once still fires once.
                this.m_pBoundsChanged = (SysTimeTimeHandler) Delegate.Remove(this.m_pBoundsChanged, value);
            }
        }
        public event UuidTimeHandler ServerPreHistoryChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_pServerPreHistoryChanged = (UuidTimeHandler) Delegate.Combine(this.m_pServerPreHistoryChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_pServerPreHistoryChanged = (UuidTimeHandler) Delegate.Remove(this.m_pServerPreHistoryChanged, value);
            }
        }
        public event InteropTimelineDataGraphicsBufferCb NewTimelineDataGraphicsBuffer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_pNewTimelineDataGraphicsBuffer = (InteropTimelineDataGraphicsBufferCb) Delegate.Combine(this.m_pNewTimelineDataGraphicsBuffer, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_pNewTimelineDataGraphicsBuffer = (InteropTimelineDataGraphicsBufferCb) Delegate.Remove(this.m_pNewTimelineDataGraphicsBuffer, value);
            }
        }
        public event SysTimeTimeHandler DataChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_pDataChanged = (SysTimeTimeHandler) Delegate.Combine(this.m_pDataChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_pDataChanged = (SysTimeTimeHandler) Delegate.Remove(this.m_pDataChanged, value);
            }
        }
        /// <summary>
        /// Raised by OnSelectionChangedCb_ for every selection it receives, whether or not this
        /// timeline is the target.
        /// </summary>
        public event SysTimeTimeHandler SelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_pSelectionChanged = (SysTimeTimeHandler) Delegate.Combine(this.m_pSelectionChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_pSelectionChanged = (SysTimeTimeHandler) Delegate.Remove(this.m_pSelectionChanged, value);
            }
        }
        /// <summary>
        /// Raised only after SelectionChanged, and only on the instance held in
        /// s_pSelectionTargetTimeline.
        /// </summary>
        public event SysTimeTimeHandler TargetSelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_pTargetSelectionChanged = (SysTimeTimeHandler) Delegate.Combine(this.m_pTargetSelectionChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_pTargetSelectionChanged = (SysTimeTimeHandler) Delegate.Remove(this.m_pTargetSelectionChanged, value);
            }
        }
        public event InteropTimelineHighlightChangedCb HighlightChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_pHighlightChanged = (InteropTimelineHighlightChangedCb) Delegate.Combine(this.m_pHighlightChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_pHighlightChanged = (InteropTimelineHighlightChangedCb) Delegate.Remove(this.m_pHighlightChanged, value);
            }
        }
        public event VoidHandler MarkersChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_pMarkersChanged = (VoidHandler) Delegate.Combine(this.m_pMarkersChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_pMarkersChanged = (VoidHandler) Delegate.Remove(this.m_pMarkersChanged, value);
            }
        }
        private SysTimeTimeHandler m_pBoundsChanged;
        private UuidTimeHandler m_pServerPreHistoryChanged;
        private InteropTimelineDataGraphicsBufferCb m_pNewTimelineDataGraphicsBuffer;
        private SysTimeTimeHandler m_pDataChanged;
        private SysTimeTimeHandler m_pSelectionChanged;
        private SysTimeTimeHandler m_pTargetSelectionChanged;
        private InteropTimelineHighlightChangedCb m_pHighlightChanged;
        private VoidHandler m_pMarkersChanged;
        /// <summary>
        /// Shared by all instances; OnSelectionChangedCb_ compares it by reference with this to
        /// decide whether to raise TargetSelectionChanged.
        /// </summary>
        private static TimelineVC s_pSelectionTargetTimeline;
    }
}
