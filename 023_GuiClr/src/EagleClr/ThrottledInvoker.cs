using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace EagleClr
{
	/// <summary>
	/// Collapses many BeginInvoke calls into one posted OnAsyncInvoke_ per batch. Further calls
	/// only append to the list until that batch is drained.
	/// </summary>
	internal class ThrottledInvoker : System.Windows.Forms.Control
	{
		// Holds a number of delegate invokers to be invoked if/when we get a message loop.
		List<MethodInvoker> m_delegates = new List<MethodInvoker>();
		bool m_bSignaled = false;

		/// <summary>
		/// Synchronization object for synchronizing modifications of the delegates list.
		/// </summary>
		private object ms_lock = new object();
		private System.Windows.Forms.Control ms_syncObject;

		public ThrottledInvoker(System.Windows.Forms.Control syncObject)
		{
			bool complete_ = false;
			try
			{
				// ms_syncObject is per instance, so each invoker posts to its own control.
				ms_syncObject = syncObject;
				complete_ = true;
			}

			finally
			{
				if (!complete_)
				{
					base.Dispose(true);
				}
			}
		}

		public void Destruct_()
		{
			ms_syncObject = null;
			m_delegates.Clear();
		}

		// Public method to asynchronously put a delegate on the
		// message queue of the underlying Control object.
		public void BeginInvoke(MethodInvoker mi)
		{
			// With no sync object, which is the case after Destruct_ or Dispose, the delegate is
			// dropped rather than queued.
			if (null != ms_syncObject)
			{
				lock (ms_lock)
				{
					// Add the delegate to our queue.
					m_delegates.Add(mi);

					// If another thread has already signaled the control for invokes, then don't bother doing so here as well.
					if (m_bSignaled)
					{
						return;
					}

					// Otherwise, signal the control for invokes.
					ms_syncObject.BeginInvoke(new MethodInvoker(OnAsyncInvoke_));

					// Remember that we've been signaled.
					m_bSignaled = true;
				}
			}
		}

		public void OnAsyncInvoke_()
		{
			MethodInvoker[] delegates;

			lock (ms_lock)
			{
				// We're now entering the message loop, so we can be signaled again if needed.
				m_bSignaled = false;

				// Consume all delegates, normalizing our own operation.
				delegates = m_delegates.ToArray();
				m_delegates.Clear();
			}

			// Make the callbacks synchronously on this, the GUI, thread.
			for (int i = 0; i < delegates.Length; ++i)
			{
				// Callbacks run outside the lock. A callback that calls BeginInvoke starts a new
				// batch and posts a new signal instead of blocking.
				delegates[i]();
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ms_syncObject = null;
					m_delegates.Clear();

				}
				finally
				{
					base.Dispose(true);
				}
			}

			else
			{
				try
				{
					ms_syncObject = null;
					m_delegates.Clear();

				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private static bool m_bInitialized = false;

	}

	internal abstract partial class InvokeProxyBase : IDisposable
	{
		protected abstract void DoInvoke_();

		// Helper wrapper.
		private void Invoke_()
		{
			// Disposes whether or not the callback ran, so copied arguments are always released.
			if (CanInvoke(m_pSynchronzationObject))
			{
				DoInvoke_();
			}

			Dispose();
			return;
		}

		// Convenient constructor.
		public InvokeProxyBase(Control pSynchronizationObject)
		{
			m_pSynchronzationObject = pSynchronizationObject;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destruct_();
			}

			else
			{
				m_pSynchronzationObject = null;
			}
		}

		private void Destruct_()
		{
			m_pSynchronzationObject = null;
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private static ThrottledInvoker ms_pThrottledQueueProxy = null;

		private Control m_pSynchronzationObject;
	}
}
