/*
 * Collects registered singletons on a stack and disposes them in reverse order of registration
 * when Shutdown runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.ComponentModel.Design;
using std;

namespace ViewerUi
{
    internal class SingletonManager
        : IDisposable
    {
        /// <summary>
        /// Created on first call and never cleared here.
        /// </summary>
        public static SingletonManager Instance()
        {
            if (s_pInstance == null)
            {
                s_pInstance = new SingletonManager();
            }

            return s_pInstance;
        }

        static SingletonManager s_pInstance;

        SingletonManager()
        {
            m_bShutdown = false;
            m_singletons = new Stack<ISingleton>();
        }

        /// <summary>
        /// Null is ignored, and registrations are accepted only while m_bShutdown is false.
        /// </summary>
        public void RegisterSingleton( ISingleton pSingleton )
        {
            if (!m_bShutdown && pSingleton != null)
            {
                m_singletons.Push(pSingleton);
            }
        }

        /// <summary>
        /// Singletons are popped until the stack is empty, so registering A, B, C disposes C, B, A.
        /// Entries that are not IDisposable are dropped without action.
        /// </summary>
        public void Shutdown()
        {
            // The count check keeps Pop from running on an empty stack, which would throw
            // InvalidOperationException.
            if (m_singletons.Count != 0)
            {
                for (; ; )
                {
                    ISingleton pSingleton = m_singletons.Pop();
                    if (pSingleton != null)
                    {
                        {
                            IDisposable pDisposable = pSingleton as IDisposable;
                            if (pDisposable != null)
                            {
                                pDisposable.Dispose();
                            }
                        }
                    }

                    if (m_singletons.Count == 0)
                    {
                        break;
                    }
                }
            }
        }

        protected virtual void Dispose(bool bDispose)
        {
        }

        public void Dispose()
        {
            Dispose(true);

            // Take this object off the finalization queue and prevent finalization
            // code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        private bool m_bShutdown;
        readonly Stack<ISingleton> m_singletons;
    }
}
