/*
 * Holds LprWatchlist objects keyed by id and raises a change event for listeners. GetById uses the
 * dictionary key, while GetByName scans the values. Dispose first cancels any pending view-changed
 * operation, then disposes the native scope even if cancelling throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EagleClr;

namespace GuiClr.LprWatchlistMgmt
{
	public class LprWatchlistManager : IDisposable
	{
		private void Destruct_()
		{
			{
				var tmpFoo = m_viewChangedOp;
				if (tmpFoo != null)
				{
					tmpFoo.Cancel();
				}
				// Clearing the field after Cancel stops a later Destruct_ from cancelling the same
				// operation twice.
				m_viewChangedOp = null;
			}
		}

		public LprWatchlist GetById(App.LprWatchListGid id)
		{
			LprWatchlist wl = null;

			// A missing id returns null rather than throwing.
			if (m_watchlists.TryGetValue(id, out wl))
			{
				return wl;
			}
			else
			{
				return null;
			}
		}
		public LprWatchlist GetByName(string name)
		{
			// The scan is linear in the number of watchlists; with duplicate names, whichever the
			// dictionary enumerates first is returned.
			foreach (var wl in m_watchlists.Values)
			{
				if (wl.WatchlistName == name)
				{
					return wl;
				}
			}
			return null;
		}
		/// <summary>
		/// This exposes the live dictionary values, so callers see later changes and cannot
		/// enumerate while the dictionary is being modified.
		/// </summary>
		public IEnumerable<LprWatchlist> LprWatchlists { get { return m_watchlists.Values;  } }

		// declare LprWatchlistsChanged event accessors to add / remove 
		// a list of delegates of type 'LprWatchlistsChangedHandler'
		public event LprWatchlistsChangedHandler LprWatchlistsChanged
		{
			// Synchronized locks on the instance for add and remove, so concurrent subscriptions
			// do not lose each other's handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				LprWatchlistsChangedHandler LprWatchlistsChangedHandler_tmp = (LprWatchlistsChangedHandler)System.Delegate.Combine(this.m_lprWatchlistsChanged, value);

				this.m_lprWatchlistsChanged = LprWatchlistsChangedHandler_tmp;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				LprWatchlistsChangedHandler LprWatchlistsChangedHandler_tmp = (LprWatchlistsChangedHandler)System.Delegate.Remove(this.m_lprWatchlistsChanged, value);

				this.m_lprWatchlistsChanged = LprWatchlistsChangedHandler_tmp;
			}
		}

		// function that raises event 'LprWatchlistsChanged' by invoking it's invocation list
		protected void raise_LprWatchlistsChanged(IEnumerable<LprWatchlist> value0, IEnumerable<App.LprWatchListGid> value1)
		{
			var LprWatchlistsChanged_copy = m_lprWatchlistsChanged;

			if (LprWatchlistsChanged_copy != null)
			{
				LprWatchlistsChanged_copy(value0, value1);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}

				finally
				{
					m_nativeImpl.Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		LprWatchlistsChangedHandler m_lprWatchlistsChanged;

		private App.ClusterGid m_clusterId;
		private readonly Dictionary<App.LprWatchListGid, LprWatchlist> m_watchlists = new Dictionary<App.LprWatchListGid, LprWatchlist>();
		private readonly NativeWatchlistScope m_nativeImpl;

		private IAsyncOperation m_viewChangedOp;
	}
}
