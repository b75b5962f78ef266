/*
 * Handles disposal for the server add form. The managed path runs Destruct_ and the base form,
 * then releases the native handle and each input control from the cancel button back to the
 * address label, and finally the client system holder. The finalizer path runs only Destruct_ and
 * the base.
 */
using System;
using System.Runtime.InteropServices;

namespace GuiClr.Forms
{
    /////////////////////////////////////////////////////////////////////////
    // CLASS: ServerAddForm
    /////////////////////////////////////////////////////////////////////////
    public partial class ServerAddForm
    {
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Destruct_ unhooks ServerAddUpdate and removes every child from Controls. Because
                // the children are no longer in Controls, the base form does not dispose them, so
                // each is disposed individually below.
                try
                {
                    // NOTE: Release managed resources.
                    Destruct_();
                }
                finally
                {
                    // Each step sits in the finally of the one before, so a throw in any disposal
                    // still lets every later resource be released; if several throw, the last
                    // exception is the one that propagates.
                    try
                    {
                        // NOTE: For the Base Class.
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_pNativeImpl).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((IDisposable)m_cancelButton).Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    ((IDisposable)m_okButton).Dispose();
                                }
                                finally
                                {
                                    // Disposing the MappedComboBox2 also frees the unmanaged value
                                    // copies of its connection-type entries.
                                    try
                                    {
                                        ((IDisposable)m_connectionType).Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            ((IDisposable)m_connectionTypeLabel).Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                ((IDisposable)m_portUpDown).Dispose();
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    ((IDisposable)m_portLabel).Dispose();
                                                }
                                                finally
                                                {
                                                    try
                                                    {
                                                        ((IDisposable)m_address).Dispose();
                                                    }
                                                    finally
                                                    {
                                                        // The client system holder is released last, after
                                                        // Destruct_ has unhooked the event it was raising.
                                                        try
                                                        {
                                                            ((IDisposable)m_addressLabel).Dispose();
                                                        }
                                                        finally
                                                        {
                                                            ((IDisposable)m_pClientSystemVC).Dispose();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // There is no per-control disposal here, because on the finalizer path other
                // managed objects may already have been finalized.
                try
                {
                    // NOTE: Release unmanaged resources.
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
