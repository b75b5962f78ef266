/*
 * Exposes timeline notifications as eight events, each keeping its handler list in a private
 * delegate field. Add and remove are locked per instance, and each protected raise_ method passes
 * the native pointers it receives straight to the current handlers. The model storage handed in by
 * ModelControlBase.Initialize is kept as the model, and no callbacks are attached. A selection
 * callback sends the range to SelectionChanged handlers and, for the instance held in the static
 * target field, also to TargetSelectionChanged handlers. Disposal runs an empty destructor step
 * and then the base cleanup.
 */
namespace GuiClr.Timeline
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GuiClr.Client.ViewControls;
    using Eagle;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using boost;
    using CmnSys;
    
    public partial class TimelineVC : NativeHandles.ModelControlBase
    {
        /// <summary>
        /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
        /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
        /// </summary>
        protected override unsafe NativeHandles.NativeModel2* CreateModel_(NativeHandles.NativeModel2* p0)
        {
            // Returning the given storage makes the 8-byte block from Initialize become m_pModel,
            // which the base Dispose later deletes.
            return p0;
        }

        /// <summary>
        /// Initialize calls this right after storing the model, but this override registers
        /// nothing.
        /// </summary>
        protected override void AttachCbs_()
        {
        }

        /// <summary>
        /// A null field means no subscribers. Delegate.Combine and Delegate.Remove build a new list
        /// each time instead of changing the old one.
        /// </summary>
        private SysTimeTimeHandler m_boundsChanged;

        private UuidTimeHandler m_serverPreHistoryChanged;

        private InteropTimelineDataGraphicsBufferCb m_newTimelineDataGraphicsBuffer;

        private SysTimeTimeHandler m_dataChanged;

        private SysTimeTimeHandler m_selectionChanged;

        private SysTimeTimeHandler m_targetSelectionChanged;

        private InteropTimelineHighlightChangedCb m_highlightChanged;

        private VoidHandler m_markersChanged;

        public TimelineVC()
        {
        }

        public event SysTimeTimeHandler BoundsChanged
        {
            // Synchronized locks on this instance. Concurrent add and remove calls on the same
            // TimelineVC therefore cannot lose an update to the read-combine-write of the field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combining with a null field gives just value. Adding the same handler twice
                // makes it run twice on each raise.
                this.m_boundsChanged = ((SysTimeTimeHandler)(System.Delegate.Combine(this.m_boundsChanged, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching occurrence. Removing the only handler sets the
                // field back to null, and removing a handler that was never added leaves the field
                // unchanged.
                this.m_boundsChanged = ((SysTimeTimeHandler)(System.Delegate.Remove(this.m_boundsChanged, value)));
            }
        }
        [SpecialName()]
        unsafe protected void raise_BoundsChanged(Eagle.SysTime* value0, Eagle.SysTime* value1)
        {
            // The field is copied first, so a remove on another thread between the null check and
            // Invoke cannot make it null. Handlers removed after the copy still receive this call.
            SysTimeTimeHandler handler = this.m_boundsChanged;
            if ((handler != null))
            {
                // Handlers run in the order they were added, and each gets the same two pointers.
                // An exception from one handler stops the rest and reaches the caller.
                handler.Invoke(value0, value1);
            }
        }

        public event UuidTimeHandler ServerPreHistoryChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_serverPreHistoryChanged = ((UuidTimeHandler)(System.Delegate.Combine(this.m_serverPreHistoryChanged, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_serverPreHistoryChanged = ((UuidTimeHandler)(System.Delegate.Remove(this.m_serverPreHistoryChanged, value)));
            }
        }
        [SpecialName()]
        unsafe protected void raise_ServerPreHistoryChanged(Eagle.Uuid* value0, Eagle.SysTime* value1)
        {
            UuidTimeHandler handler = this.m_serverPreHistoryChanged;
            if ((handler != null))
            {
                handler.Invoke(value0, value1);
            }
        }

        public event InteropTimelineDataGraphicsBufferCb NewTimelineDataGraphicsBuffer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_newTimelineDataGraphicsBuffer = ((InteropTimelineDataGraphicsBufferCb)(System.Delegate.Combine(this.m_newTimelineDataGraphicsBuffer, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_newTimelineDataGraphicsBuffer = ((InteropTimelineDataGraphicsBufferCb)(System.Delegate.Remove(this.m_newTimelineDataGraphicsBuffer, value)));
            }
        }
        [SpecialName()]
        unsafe protected void raise_NewTimelineDataGraphicsBuffer(boost.GraphicsBuffer* value0)
        {
            InteropTimelineDataGraphicsBufferCb handler = this.m_newTimelineDataGraphicsBuffer;
            if ((handler != null))
            {
                handler.Invoke(value0);
            }
        }

        public event SysTimeTimeHandler DataChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_dataChanged = ((SysTimeTimeHandler)(System.Delegate.Combine(this.m_dataChanged, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_dataChanged = ((SysTimeTimeHandler)(System.Delegate.Remove(this.m_dataChanged, value)));
            }
        }
        [SpecialName()]
        unsafe protected void raise_DataChanged(Eagle.SysTime* value0, Eagle.SysTime* value1)
        {
            SysTimeTimeHandler handler = this.m_dataChanged;
            if ((handler != null))
            {
                handler.Invoke(value0, value1);
            }
        }

        public event SysTimeTimeHandler SelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_selectionChanged = ((SysTimeTimeHandler)(System.Delegate.Combine(this.m_selectionChanged, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_selectionChanged = ((SysTimeTimeHandler)(System.Delegate.Remove(this.m_selectionChanged, value)));
            }
        }
        [SpecialName()]
        unsafe protected void raise_SelectionChanged(Eagle.SysTime* value0, Eagle.SysTime* value1)
        {
            SysTimeTimeHandler handler = this.m_selectionChanged;
            if ((handler != null))
            {
                handler.Invoke(value0, value1);
            }
        }

        public event SysTimeTimeHandler TargetSelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_targetSelectionChanged = ((SysTimeTimeHandler)(System.Delegate.Combine(this.m_targetSelectionChanged, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_targetSelectionChanged = ((SysTimeTimeHandler)(System.Delegate.Remove(this.m_targetSelectionChanged, value)));
            }
        }
        [SpecialName()]
        unsafe protected void raise_TargetSelectionChanged(Eagle.SysTime* value0, Eagle.SysTime* value1)
        {
            SysTimeTimeHandler handler = this.m_targetSelectionChanged;
            if ((handler != null))
            {
                handler.Invoke(value0, value1);
            }
        }

        public event InteropTimelineHighlightChangedCb HighlightChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_highlightChanged = ((InteropTimelineHighlightChangedCb)(System.Delegate.Combine(this.m_highlightChanged, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_highlightChanged = ((InteropTimelineHighlightChangedCb)(System.Delegate.Remove(this.m_highlightChanged, value)));
            }
        }
        /// <summary>
        /// The U1 attribute marks value4 as a one-byte boolean. All five arguments go to the
        /// handlers unchanged.
        /// </summary>
        [SpecialName()]
        unsafe protected void raise_HighlightChanged(CmnSys.DeviceAddress* value0, Eagle.SysTime* value1, Eagle.SysTime* value2, Eagle.Uuid* value3, [MarshalAs(UnmanagedType.U1)] bool value4)
        {
            InteropTimelineHighlightChangedCb handler = this.m_highlightChanged;
            if ((handler != null))
            {
                handler.Invoke(value0, value1, value2, value3, value4);
            }
        }

        public event VoidHandler MarkersChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_markersChanged = ((VoidHandler)(System.Delegate.Combine(this.m_markersChanged, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_markersChanged = ((VoidHandler)(System.Delegate.Remove(this.m_markersChanged, value)));
            }
        }
        [SpecialName()]
        protected void raise_MarkersChanged()
        {
            VoidHandler handler = this.m_markersChanged;
            if ((null != handler))
            {
                handler.Invoke();
            }
        }

        /// <summary>
        /// Because this is empty, both dispose branches below reach only the base class cleanup.
        /// </summary>
        private void Destruct_()
        { }

        /// <summary>
        /// The static constructor sets this to null. OnSelectionChangedCb_ compares it by reference
        /// with this to decide whether TargetSelectionChanged is raised as well.
        /// </summary>
        private static TimelineVC s_pSelectionTargetTimeline;

        /// <summary>
        /// SelectionChanged handlers always get the range when any are present.
        /// TargetSelectionChanged handlers get it only when this instance is the static target and
        /// Module1.seb accepts both times.
        /// </summary>
        unsafe private void OnSelectionChangedCb_(Eagle.SysTime* startTime, Eagle.SysTime* endTime)
        {
            SysTimeTimeHandler handler = this.m_selectionChanged;
            if ((handler != null))
            {
                handler.Invoke(startTime, endTime);
            }
            // Example: while s_pSelectionTargetTimeline is null no instance matches, so only
            // SelectionChanged fires. The && chain also skips the seb calls unless the instance
            // matches, and it tests endTime only if startTime passed.
            if (((s_pSelectionTargetTimeline == this) && Module1.seb(startTime) && Module1.seb(endTime)))
            {
                // The local is reused for the second list, which is again read once so that a
                // concurrent remove cannot null it during the call.
                handler = this.m_targetSelectionChanged;
                if ((handler != null))
                {
                    handler.Invoke(startTime, endTime);
                }
            }
        }

        /// <summary>
        /// Both branches run Destruct_ and then pass the same flag to the base Dispose, which
        /// detaches and deletes the model.
        /// </summary>
        unsafe protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destruct_();
                }
                finally
                {
                    // This sits in finally so that the base cleanup still frees the model if
                    // Destruct_ throws. The exception then continues to the caller.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Destruct_();
                }
                finally
                {
                    // The non-disposing path keeps the same order and passes false through to the
                    // base.
                    base.Dispose(false);
                }
            }
        }

        static TimelineVC()
        {
            // The target starts out empty, so TargetSelectionChanged is not raised while this
            // field stays null.
            s_pSelectionTargetTimeline = null;
        }
    }
}
