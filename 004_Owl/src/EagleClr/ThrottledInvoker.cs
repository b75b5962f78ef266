/*
 * Coalesces callbacks so that any number of BeginInvoke calls leave at most one pending post to
 * the target control's thread, and the posted handler drains the queue in order. The delegate list
 * and the signaled flag are shared between callers and that thread and are only touched under
 * ms_lock. Destruct_, reached from disposal or finalization, clears the control and the queue.
 */
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EagleClr
{
	internal class ThrottledInvoker : Control
	{
		public ThrottledInvoker(Control syncObject)
		{
			this.m_delegates = new List<MethodInvoker>();
			this.ms_lock = new object();
			bool constructed = false;
			try
			{
				// ms_syncObject is per instance, so each invoker posts to its own control, and
				// Destruct_ clears only its own.
				this.ms_syncObject = syncObject;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		private void OnDispose_()
		{
			this.Destruct_();
		}

		private void OnFinalize_()
		{
			this.Destruct_();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.OnDispose_();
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
					this.OnFinalize_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		public void Destruct_()
		{
			this.ms_syncObject = null;
			this.m_delegates.Clear();
		}

		public void BeginInvoke(MethodInvoker mi)
		{
			// After Destruct_ has cleared the control, new callbacks are dropped without error.
			if (this.ms_syncObject != null)
			{
				using (new msclr.@lock(this.ms_lock))
				{
					this.m_delegates.Add(mi);
					// Only the first enqueue after a drain posts; later ones join the pending
					// drain. E.g. three calls before the handler runs give one post and three
					// callbacks.
					if (!this.m_bSignaled)
					{
						this.ms_syncObject.BeginInvoke(new MethodInvoker(this.OnAsyncInvoke_));
						this.m_bSignaled = true;
					}
				}
			}
		}

		public void OnAsyncInvoke_()
		{
			MethodInvoker[] pending;
			using (new msclr.@lock(this.ms_lock))
			{
				// The flag is cleared under the lock before the callbacks run, so a callback
				// queued during the loop below triggers a fresh post instead of being stranded.
				this.m_bSignaled = false;
				pending = this.m_delegates.ToArray();
				this.m_delegates.Clear();
			}
			// Callbacks run on a snapshot outside the lock, so other threads can keep queueing
			// while they execute.
			for (int index = 0; index < pending.Length; index++)
			{
				pending[index].Invoke();
			}
		}

		private List<MethodInvoker> m_delegates;

		private bool m_bSignaled;

		private object ms_lock;

		private Control ms_syncObject;

		private static bool m_bInitialized = false;
	}
}
