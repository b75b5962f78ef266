/*
 * More thread relays of the same shape as the CallbackRelayBase family, built on other invoker
 * bases. Each relay holds a handler delegate and any arguments, and DoInvoke_ calls the delegate
 * with them. The relays that carry a uint or a bool copy the caller's value into a block from
 * CrtMemory.New at construction, so the later call reads the relay's own copy. Each Dispose
 * override releases the relay's own data first and then calls the base in a finally block with the
 * same flag. The GcHandleBox structs keep a GCHandle as a 64-bit value in a fixed 8-byte layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NativeHandles {
    internal sealed class VoidCallbackRelay : ControlInvokeBase {
        private GuiClr.VoidHandler m_pDelegate;

        /// <summary>
        /// The owner and the control go to ControlInvokeBase; only the delegate is kept here.
        /// </summary>
        public VoidCallbackRelay(ViewControlBase2 pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject) : base(pRefClass, pSynchronizationObject) {
            this.m_pDelegate = pDelegate;
        }

        protected override sealed void DoInvoke_() {
            this.m_pDelegate();
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            // Both paths drop the delegate before the base cleanup, which then runs with the same
            // flag.
            if (b) {
                try {
                    this.m_pDelegate = null;
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.m_pDelegate = null;
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class UInt32CallbackRelay : ControlInvokeBase {
        private GuiClr.UInt32Handler m_pDelegate;
        private unsafe uint* m_pParam1;

        /// <summary>
        /// The caller's uint is read once here, and the pointer itself is not kept.
        /// </summary>
        public unsafe UInt32CallbackRelay(ViewControlBase2 pRefClass, GuiClr.UInt32Handler pDelegate, Control pSynchronizationObject, uint* param1) : base(pRefClass, pSynchronizationObject) {
            this.m_pDelegate = pDelegate;
            // Four bytes hold one uint. For example, if param1 points at 7, the new block holds 7,
            // and DoInvoke_ later passes 7 even if the caller's variable has changed since.
            uint* pData = (uint*)CrtMemory.New(4ul);
            uint* pResult;
            if (pData != null) {
                *pData = *param1;
                pResult = pData;
            } else {
                pResult = null;
            }
            this.m_pParam1 = pResult;
        }

        protected override sealed unsafe void DoInvoke_() {
            this.m_pDelegate(*this.m_pParam1);
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            if (b) {
                try {
                    // Disposal runs Release_ and finalization runs Finalize_ on this relay's own
                    // data before the base cleanup.
                    this.Release_();
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.Finalize_();
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class BoolCallbackRelay : ControlInvokeBase {
        private GuiClr.BoolHandler m_pDelegate;
        private unsafe bool* m_pParam1;

        public unsafe BoolCallbackRelay(ViewControlBase2 pRefClass, GuiClr.BoolHandler pDelegate, Control pSynchronizationObject, bool* param1) : base(pRefClass, pSynchronizationObject) {
            this.m_pDelegate = pDelegate;
            // One byte is allocated for the bool copy; as with the uint relay, the handler gets
            // the value captured at construction.
            bool* pData = (bool*)CrtMemory.New(1ul);
            bool* pResult;
            if (pData != null) {
                *pData = *param1;
                pResult = pData;
            } else {
                pResult = null;
            }
            // m_pParam1 points at the relay's own byte, not at the caller's bool.
            this.m_pParam1 = pResult;
        }

        protected override sealed unsafe void DoInvoke_() {
            this.m_pDelegate(*this.m_pParam1);
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            if (b) {
                try {
                    this.Release_();
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.Finalize_();
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class StringCallbackRelay : ControlInvokeBase {
        private GuiClr.StringHandler m_pDelegate;
        private unsafe std.PackedValue* m_pParam1;

        protected override sealed unsafe void DoInvoke_() {
            // The PackedValue pointer goes to the handler as stored; no value is read from it
            // here.
            this.m_pDelegate(this.m_pParam1);
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            if (b) {
                try {
                    this.Release_();
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.Finalize_();
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Same no-argument relay as VoidCallbackRelay, but its owner is a ReferencedModelBase and it
    /// runs through CallbackInvoker.
    /// </summary>
    internal sealed class VoidCallbackRelayTwo : CallbackInvoker {
        private GuiClr.VoidHandler m_pDelegate;

        public VoidCallbackRelayTwo(ReferencedModelBase pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject) : base(pRefClass, pSynchronizationObject) {
            this.m_pDelegate = pDelegate;
        }

        protected override sealed void DoInvoke_() {
            this.m_pDelegate();
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            if (b) {
                try {
                    this.m_pDelegate = null;
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.m_pDelegate = null;
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class LinksCallbackRelay : AsyncInvokerBase {
        private GuiClr.Client.ViewControls.LinksHandler m_pDelegate;
        private unsafe std.LinkList* m_pParam1;

        /// <summary>
        /// The link list is passed by pointer, so the handler sees whatever that memory holds when
        /// the relay runs.
        /// </summary>
        protected override sealed unsafe void DoInvoke_() {
            this.m_pDelegate(this.m_pParam1);
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            if (b) {
                try {
                    // As in the other data-carrying relays, Release_ on Dispose and Finalize_ on
                    // finalization come before the base cleanup.
                    this.Release_();
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.Finalize_();
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    internal sealed partial class LinkCallbackRelay : AsyncInvokerBase {
        private GuiClr.Client.ViewControls.LinkHandler m_pDelegate;
        private unsafe CmnSys.Link_t* m_pParam1;

        /// <summary>
        /// Works like LinksCallbackRelay but for a single Link_t pointer.
        /// </summary>
        protected override sealed unsafe void DoInvoke_() {
            this.m_pDelegate(this.m_pParam1);
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            if (b) {
                try {
                    this.Release_();
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.Finalize_();
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// No-argument relay for a ControlModelBase owner.
    /// </summary>
    internal sealed class VoidCallbackRelayThree : VoidRelayBaseTwo {
        private GuiClr.VoidHandler m_pDelegate;

        public VoidCallbackRelayThree(ControlModelBase pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject) : base(pRefClass, pSynchronizationObject) {
            this.m_pDelegate = pDelegate;
        }

        protected override sealed void DoInvoke_() {
            this.m_pDelegate();
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            if (b) {
                try {
                    this.m_pDelegate = null;
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.m_pDelegate = null;
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// No-argument relay for a RefCountedModelBase owner.
    /// </summary>
    internal sealed class VoidCallbackRelayFour : InteropCallbackInvoker {
        private GuiClr.VoidHandler m_pDelegate;

        public VoidCallbackRelayFour(RefCountedModelBase pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject) : base(pRefClass, pSynchronizationObject) {
            this.m_pDelegate = pDelegate;
        }

        protected override sealed void DoInvoke_() {
            this.m_pDelegate();
        }
        protected override sealed void Dispose([MarshalAs(UnmanagedType.U1)] bool b) {
            if (b) {
                try {
                    this.m_pDelegate = null;
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    this.m_pDelegate = null;
                } finally {
                    base.Dispose(false);
                }
            }
        }
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleBoxTwo {
    private long m_handle;

    /// <summary>
    /// Allocates a second handle to the same target instead of copying the number, so the source
    /// and the target each own a handle and each must be freed with FreeHandle.
    /// </summary>
    public static unsafe void CopyHandle(GcHandleBoxTwo* pTarget, GcHandleBoxTwo* pSource) {
        GCHandle source = (GCHandle)new IntPtr(pSource->m_handle);
        // GCHandle.Alloc with no type gives a Normal handle, which keeps the target alive until
        // the handle is freed.
        IntPtr handle = (IntPtr)GCHandle.Alloc(source.Target);
        // The new handle's pointer value is stored as a 64-bit integer, which fits the struct's
        // fixed size in both 32- and 64-bit processes.
        pTarget->m_handle = handle.ToInt64();
    }

    public static unsafe void FreeHandle(GcHandleBoxTwo* pBox) {
        GCHandle handle = (GCHandle)new IntPtr(pBox->m_handle);
        handle.Free();
        // Zeroing the field marks the box as holding no handle after Free.
        pBox->m_handle = 0L;
    }
}

/// <summary>
/// Identical to GcHandleBoxTwo in layout and behavior.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleBoxThree {
    private long m_handle;

    public static unsafe void CopyHandle(GcHandleBoxThree* pTarget, GcHandleBoxThree* pSource) {
        GCHandle source = (GCHandle)new IntPtr(pSource->m_handle);
        IntPtr handle = (IntPtr)GCHandle.Alloc(source.Target);
        pTarget->m_handle = handle.ToInt64();
    }

    public static unsafe void FreeHandle(GcHandleBoxThree* pBox) {
        GCHandle handle = (GCHandle)new IntPtr(pBox->m_handle);
        handle.Free();
        pBox->m_handle = 0L;
    }
}

/// <summary>
/// Identical to GcHandleBoxTwo in layout and behavior.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleBoxFour {
    private long m_handle;

    public static unsafe void CopyHandle(GcHandleBoxFour* pTarget, GcHandleBoxFour* pSource) {
        GCHandle source = (GCHandle)new IntPtr(pSource->m_handle);
        IntPtr handle = (IntPtr)GCHandle.Alloc(source.Target);
        pTarget->m_handle = handle.ToInt64();
    }

    public static unsafe void FreeHandle(GcHandleBoxFour* pBox) {
        GCHandle handle = (GCHandle)new IntPtr(pBox->m_handle);
        handle.Free();
        pBox->m_handle = 0L;
    }
}

/// <summary>
/// Identical to GcHandleBoxTwo in layout and behavior.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleBoxFive {
    private long m_handle;

    public static unsafe void CopyHandle(GcHandleBoxFive* pTarget, GcHandleBoxFive* pSource) {
        GCHandle source = (GCHandle)new IntPtr(pSource->m_handle);
        IntPtr handle = (IntPtr)GCHandle.Alloc(source.Target);
        pTarget->m_handle = handle.ToInt64();
    }

    public static unsafe void FreeHandle(GcHandleBoxFive* pBox) {
        GCHandle handle = (GCHandle)new IntPtr(pBox->m_handle);
        handle.Free();
        pBox->m_handle = 0L;
    }
}
