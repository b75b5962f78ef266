/*
 * A list-view text item that owns an alarm id handle and releases it in Dispose; it has no
 * finalizer, so the handle is freed only when Dispose is called.
 */
using System;

using GuiClr.Base.Controls;
using GuiClr.Base;

namespace GuiClr.Client.AlarmMgmt
{
    class AlarmListItem : ListViewTextItem, IDisposable
    {
        public sealed override void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( bool disposing )
        {
            if ( disposing )
                m_pId.Dispose();
        }

        private readonly NativeHandles.AlarmId m_pId;
    }
}
