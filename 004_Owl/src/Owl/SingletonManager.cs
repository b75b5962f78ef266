/*
 * Lazily created registry that collects singletons on a stack. Shutdown pops and disposes them in
 * reverse order of registration. The stack is emptied completely, while null entries and entries
 * that are not IDisposable are discarded without any call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Owl
{
	internal class SingletonManager : IDisposable
	{
		public static SingletonManager Instance()
		{
			if (SingletonManager.s_pInstance == null)
			{
				SingletonManager.s_pInstance = new SingletonManager();
			}
			return SingletonManager.s_pInstance;
		}

		private SingletonManager()
		{
			this.m_bShutdown = false;
			this.m_singletons = new Stack<ISingleton>();
		}

		private void OnDispose_()
		{
		}

		private void OnFinalize_()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.OnDispose_();
			}
			else
			{
				this.OnFinalize_();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void RegisterSingleton(ISingleton pSingleton)
		{
			// Registration is refused when m_bShutdown is set or the singleton is null.
			if (!this.m_bShutdown && Module1.IsSingletonNotNull(ref pSingleton))
			{
				this.m_singletons.Push(pSingleton);
			}
		}

		public void Shutdown()
		{
			if (this.m_singletons.Count > 0)
			{
				do
				{
					// The last registered is disposed first; e.g. registering A then B disposes B
					// before A.
					ISingleton singleton = this.m_singletons.Pop();
					if (!Module1.IsSingletonNull(ref singleton))
					{
						IDisposable disposable = singleton as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
				}
				while (this.m_singletons.Count > 0);
			}
		}

		private static SingletonManager s_pInstance;

		private bool m_bShutdown;

		private readonly Stack<ISingleton> m_singletons;
	}
}
