/*
 * Releases a NativeListHandle wrapper through the standard dispose pattern. Public Dispose() runs
 * the disposing branch, which disposes the wrapper, and then suppresses finalization.
 */
namespace GuiClr.ControlTemplates
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Eagle;
    
    public class NativeListDelegates : IDisposable
    {
        private readonly NativeHandles.NativeListHandle m_delegates;

        public void Refresh()
        { }

        /// <summary>
        /// Only the true branch disposes m_delegates. When disposing is false nothing is released,
        /// since a finalizer must not reach into other managed objects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    m_delegates.Dispose();
                }
                finally
                { }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
