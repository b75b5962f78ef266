/*
 * Merges many requests into a single BeginInvoke on the control passed to the constructor.
 * BeginInvoke adds the delegate to a list under ms_lock, and it posts OnAsyncInvoke_ to that
 * control only when no post is already pending. OnAsyncInvoke_ clears the pending flag, copies and
 * empties the list under the lock, and then runs the copied delegates in the order they were
 * queued. After Destruct_ sets the control to null, new requests are dropped.
 */
using System;
using EagleClr;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Reflection;

using msclr;
using std;

namespace EagleClr
{
    internal class ThrottledInvoker : Control
    {
        #region CPP
        private List<MethodInvoker> m_delegates;
        /// <summary>
        /// True from the moment a post is made until the posted OnAsyncInvoke_ takes its batch, so
        /// only one post is pending at a time. For example, three BeginInvoke calls before the
        /// control's thread runs produce one post that runs all three delegates.
        /// </summary>
        private bool m_bSignaled;
        private Object ms_lock = new Object();
        /// <summary>
        /// Per instance, so each invoker posts to the control passed to it, and disposing an instance
        /// clears only its own.
        /// </summary>
        private Control ms_syncObject;
        private static Boolean m_bInitialized = false;

        public ThrottledInvoker(Control syncObject)
        {
            m_delegates = new List<MethodInvoker>();

            ms_syncObject = syncObject;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        public void Destruct_()
        {
            ms_syncObject = null;

            m_delegates.Clear();
        }

        public void BeginInvoke(MethodInvoker mi)
        {
            lock (ms_lock)
            {
                // With no sync control (after Destruct_), the delegate is neither queued nor
                // posted.
                if (ms_syncObject != null)
                {
                    m_delegates.Add(mi);

                    if (!m_bSignaled)
                    {
                        ms_syncObject.BeginInvoke(new MethodInvoker(OnAsyncInvoke_));
                        m_bSignaled = true;
                    }
                }
            }
        }

        public void OnAsyncInvoke_()
        {
            MethodInvoker[] pDelegates;
            lock (ms_lock)
            {
                // The flag is cleared in the same locked block that empties the list, so a
                // delegate queued after this point starts a new post and is not left waiting.
                m_bSignaled = false;

                pDelegates = m_delegates.ToArray();

                m_delegates.Clear();
            }

            // The delegates run outside the lock, so other threads can keep queuing meanwhile. An
            // exception thrown by one delegate ends this loop, and the rest of the snapshot is not
            // run.
            for (int i = 0; i < pDelegates.Length; i++)
            {
                pDelegates[i]();
            }
        }
        #endregion
    } // class ThrottledInvoker
}
