/*
 * Wraps a native formatter pointer and feeds it arguments of any type through a `%` operator. The
 * object overload of `%` checks the argument's runtime type and forwards it to the matching typed
 * `%` overload. `ToString` returns the instance's conversion to string. Explicit disposal and the
 * finalizer path both hand the pointer to `NativeMethods.DeleteFormatter`.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace EagleClr.Detail {
    public partial class ScopedFmt : IDisposable {
        /// <summary>
        /// Native formatter that every `%` call writes into. It is passed by ref to
        /// `DeleteFormatter` when the instance is released.
        /// </summary>
        private unsafe Formatter* m_pFmt;
        
        unsafe void ReleaseOnDispose() {
            NativeMethods.DeleteFormatter(ref m_pFmt);
        }
        unsafe void ReleaseOnFinalize() {
            NativeMethods.DeleteFormatter(ref m_pFmt);
        }
        /// <summary>
        /// Returns the same instance, so calls chain, as in `fmt % 1 % "a"`. A boxed type with no
        /// branch here, such as a short 5, is sent on as its `ToString` text "5".
        /// </summary>
        static public ScopedFmt operator%(ScopedFmt pThis, object arg) {
            if (typeof(string).IsInstanceOfType(arg)) {
                _ = pThis % (string)arg;
            }
			else if (typeof(uint).IsInstanceOfType(arg)) {
                _ = pThis % (uint)arg;
            }
			else if (typeof(int).IsInstanceOfType(arg)) {
                _ = pThis % (int)arg;
            }
            else if (typeof(long).IsInstanceOfType(arg)) {
                _ = pThis % (long)arg;
            }
            else if (typeof(float).IsInstanceOfType(arg)) {
                _ = pThis % (float)arg;
            }
            else if (typeof(double).IsInstanceOfType(arg)) {
                _ = pThis % (double)arg;
            }
            else if (arg == null) {
                _ = pThis % string.Empty;
            }
            else {
                _ = pThis % arg.ToString();
            }
            return pThis;
        }
        public override string ToString() {
            return (string)this;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {
            if(bDisposing) {
                ReleaseOnDispose();
            }
            else {
                ReleaseOnFinalize();
            }
        }
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
