/*
 * Abstract list view item that supplies the dispose pattern for derived items; its constructor,
 * its Destruct_ helper and Dispose(bool) all do nothing here.
 */
using System;
using System.Runtime.InteropServices;
using CmnSys;
using Eagle;
using GuiClr.Base.Controls;
using GuiClr.DeviceTree;
using NativeHandles;

namespace GuiClr.Client.ConnectionMgmt
{
    public abstract class ListItem 
        : ListViewItem 
        , IDisposable
    {
        #region Construct
        public ListItem()
        {
        }
        #endregion

        #region Impl
        /// <summary>
        /// Destructor.
        /// </summary>
        private void Destruct_ ()
        {
        }
        #endregion

        #region Dispose
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
        }

        /// <summary>
        /// Sealed so that subclasses put their cleanup in Dispose(bool); finalization is suppressed
        /// once that has run.
        /// </summary>
        public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
