/*
 * Keeps registered singletons on a stack, and Shutdown disposes them in reverse order of
 * registration. Instance creates the one manager on first use. Registrations made after shutdown
 * are refused with a debug message, and null entries are ignored.
 */
using System;
using Eagle;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Owl
{
    class SingletonManager : IDisposable
    {
        public static SingletonManager Instance()
        {
            if (s_pInstance == null)
                s_pInstance = new SingletonManager();
            return s_pInstance;
        }

        private static SingletonManager s_pInstance = null;
        private bool m_bShutdown = false;

        public void RegisterSingleton(ISingleton pSingleton)
        {
            if (m_bShutdown)
                System.Diagnostics.Debug.WriteLine("Cannot register another singleton after calling shutdown");
            else
            {
                if (pSingleton != null)
                    m_singletons.Push(pSingleton);
            }
        }

        /// <summary>
        /// Pops until the stack is empty, so each registered entry is disposed once and the stack
        /// ends empty. Entries that aren't IDisposable are dropped without any call. Example:
        /// registering A, B, C leads to disposal of C, then B, then A.
        /// </summary>
        public void Shutdown()
        {
            // Shutdown in inverse order of creation
            if (m_singletons.Count > 0)
            {
                do
                {
                    ISingleton pSingleton = m_singletons.Pop();
                    if (pSingleton != null)
                    {
                        IDisposable removeMe = pSingleton as IDisposable;
                        if (removeMe != null)
                            removeMe.Dispose();
                    }
                } while (m_singletons.Count > 0);
            }
        }

        private SingletonManager()
        {
            m_bShutdown = false;
            m_singletons = new System.Collections.Generic.Stack<ISingleton>();
        }

        #region IDisposable Members

        ~SingletonManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Holds no resources of its own. The singletons are released only through Shutdown.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        private readonly Stack<ISingleton> m_singletons;
    }
}
