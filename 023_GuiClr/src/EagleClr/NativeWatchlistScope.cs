/*
 * Scopes a native watchlist manager pointer. NativeWatchlistPtr holds the raw pointer and calls
 * Clear when disposed. NativeWatchlistScope pairs that holder with a NativeResourceRemover and,
 * while m_bValid is set, asks native code to remove the resource. When the scope is disposed it
 * runs Destruct_, then disposes the remover, then the pointer holder, and each later step still
 * runs if an earlier one throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GuiClr.LprWatchlistMgmt;

namespace EagleClr
{
	internal partial class NativeWatchlistPtr : IDisposable
	{
		private unsafe LprWatchlistManagerNativeImpl* pNative;
		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		public unsafe LprWatchlistManagerNativeImpl* Get()
		{
			return pNative;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			Clear();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	internal class NativeWatchlistScope : IDisposable
	{
		private readonly NativeWatchlistPtr m_pNative;
		private readonly NativeResourceRemover m_remover;
		private bool m_bValid;

		public unsafe void Destruct_()
		{
			if (m_bValid)
			{
				if (m_remover.IsValid())
				{
					Module1.RemoveNativeResource(m_remover.op_MemberSelection());
				}
				// Clearing the flag turns later Destruct_ calls into no-ops, so removal is
				// requested at most once per scope.
				m_bValid = false;
			}
		}

		public unsafe LprWatchlistManagerNativeImpl* op_MemberSelection()
		{
			return m_pNative.Get();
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
					try
					{
						m_remover.Dispose();
					}
					finally
					{
						m_pNative.Dispose();
					}
				}
			}

			else
			{
				Destruct_();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
