/*
 * Keeps one process-wide stack of registered singletons and disposes them in reverse order of
 * registration when Shutdown runs. Instance creates the manager on first use and returns that same
 * object on every later call.
 */
using System;
using Owl;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeBridge;

internal class SingletonManager : IDisposable
{
    private static SingletonManager s_pInstance;

    private bool m_bShutdown;

    private readonly Stack<ISingleton> m_singletons;

    public static SingletonManager Instance()
    {
        if (s_pInstance == null)
        {
            s_pInstance = new SingletonManager();
        }
        return s_pInstance;
    }

    public void RegisterSingleton(ISingleton pSingleton)
    {
        // Registrations are ignored while m_bShutdown is true, and null entries are never pushed.
        if (m_bShutdown)
        {
            return;
        }
        if (pSingleton != null)
        {
            m_singletons.Push(pSingleton);
        }
    }

    public void Shutdown()
    {
        // Pops until the stack is empty, so the last singleton registered is disposed first.
        // Entries that are not IDisposable are simply dropped. A second call finds the stack empty
        // and returns at once.
        if (m_singletons.Count <= 0)
        {
            return;
        }
        do
        {
            ISingleton singleton = m_singletons.Pop();
            if (singleton != null)
            {
                IDisposable disposable = singleton as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        while (m_singletons.Count > 0);
    }

    private SingletonManager()
    {
        m_bShutdown = false;
        m_singletons = new Stack<ISingleton>();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
