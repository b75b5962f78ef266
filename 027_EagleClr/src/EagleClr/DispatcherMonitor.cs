/*
 * Tracks how many operations are waiting on the `Dispatcher` of the thread that built the monitor.
 * It hooks that dispatcher's posted, completed and aborted events, adding one per post and taking
 * one away per completion or abort. `GetDispatcherQueueSize` reads the running total. Dispose
 * removes the same three handlers.
 */
using System;

using System.Threading;
using System.Windows.Threading;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace EagleClr {
    public class DispatcherMonitor : IDisposable {
        /// <summary>
        /// Posts minus completions and aborts, counted from construction. Operations already queued
        /// beforehand are not counted, but their completion still subtracts one, so the value can
        /// go below zero.
        /// </summary>
        int m_queueSize;
        Dispatcher m_currentDispatcher;

        public DispatcherMonitor() {
            m_queueSize = 0;
            // `CurrentDispatcher` gives the dispatcher of the calling thread, creating one if the
            // thread has none. The monitor therefore belongs to whichever thread constructs it.
            m_currentDispatcher = Dispatcher.CurrentDispatcher;

            m_currentDispatcher.Hooks.OperationPosted      += new DispatcherHookEventHandler(DispatcherOperationPosted_);
            m_currentDispatcher.Hooks.OperationCompleted   += new DispatcherHookEventHandler(DispatcherOperationCompleted_);
            m_currentDispatcher.Hooks.OperationAborted     += new DispatcherHookEventHandler(DispatcherOperationAborted_);
        }

        public int GetDispatcherQueueSize() {
            return m_queueSize;
        }

        #region IDisposable Member

        void ReleaseOnDispose() => Destruct_();
        void ReleaseOnFinalize() => Destruct_();

        /// <summary>
        /// New delegate instances still unsubscribe the handlers added in the constructor, because
        /// delegates compare equal when their target and method match.
        /// </summary>
        void Destruct_() {
            m_currentDispatcher.Hooks.OperationPosted -= new DispatcherHookEventHandler(DispatcherOperationPosted_);
            m_currentDispatcher.Hooks.OperationCompleted -= new DispatcherHookEventHandler(DispatcherOperationCompleted_);
            m_currentDispatcher.Hooks.OperationAborted -= new DispatcherHookEventHandler(DispatcherOperationAborted_);
        }

        /// <summary>
        /// `Interlocked` keeps the increment and decrement atomic, so hook calls that run at the
        /// same time cannot lose an update to the count.
        /// </summary>
        void DispatcherOperationPosted_(object obj, DispatcherHookEventArgs args) {
            Interlocked.Increment(ref m_queueSize);
        }

        void DispatcherOperationCompleted_(object obj, DispatcherHookEventArgs args) {
            Interlocked.Decrement(ref m_queueSize);
        }

        void DispatcherOperationAborted_(object obj, DispatcherHookEventArgs args) {
            Interlocked.Decrement(ref m_queueSize);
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
        #endregion
    }
}
