/*
 * A list row that owns the native handle of one schedule and carries a flag marking whether the
 * user has edited it; disposing the item releases that handle.
 */
using System;
using GuiClr.Base.Controls;
using CmnSys.Schedule;
namespace GuiClr.Client.ScheduleMgmt
{
    class ScheduleListItem : ListViewTextItem, IDisposable
    {
        public readonly NativeHandles.ScheduleNativeHandle m_pSchedule;

        public bool m_bScheduleEdited;

        public bool Edited
        {
            get { return m_bScheduleEdited; }
            set { m_bScheduleEdited = value; }
        }

        public void NoOpHook()
        {
        }

        /// <summary>
        /// Frees the native handle only on explicit disposal, not from a finalizer path.
        /// </summary>
        protected virtual void Dispose(bool b)
        {
            if (b)
            {
                m_pSchedule.Dispose();
            }
        }

        public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
