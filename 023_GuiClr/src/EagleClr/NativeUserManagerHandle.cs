/*
 * Two disposable wrappers around a native user-manager pointer. NativeUserManagerHandle holds the
 * pointer and hands it out through Get. UserManagerGuard pairs such a handle with a
 * NativeResourceRemover. Disposing the guard runs its one-shot destruct step, then disposes the
 * remover, then the handle.
 */
using System;
using System.Runtime.ExceptionServices;

using GuiClr.UserMgmt;

namespace EagleClr
{
	partial class NativeUserManagerHandle : IDisposable
		{
			/* members */
			private unsafe UserManagerNativeImpl* pNative;
			private unsafe IAutoNativePtrDeleter* m_pDeleter;

			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool disposing)
			{
				// Both paths end in Clear(); they differ only in which wrapper is called.
				if(disposing)
				{
					ClearOnDispose_();
				}
				else
				{
					//clear members
					ClearOnFinalize_();
				}
			}
			/*  (dtor) */
			private void ClearOnFinalize_()
			{
				Clear();
			}
			private void ClearOnDispose_()
			{
				Clear();
			}

			public unsafe UserManagerNativeImpl* Get()
			{
				return pNative;
			}

			public void Dispose()
			{
				Dispose(true);
				// Suppressing finalization after Dispose(true) keeps the finalizer path from
				// running Clear() a second time.
				GC.SuppressFinalize(this);
			}
		};

		class UserManagerGuard : IDisposable
		{
			/* members */
			private readonly NativeUserManagerHandle m_pNative;
			private readonly NativeResourceRemover m_remover;
			private bool m_bValid;

			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool disposing)
			{
				if(disposing)
				{
					// The nested finally blocks make sure the remover and then the handle are
					// still disposed if the destruct step or the remover's Dispose throws.
					try
					{
						//clear members
						DestructOnDispose_();
					}
					finally
					{
						try
						{
							((IDisposable)m_remover).Dispose();
						}
						finally
						{
							try
							{
								((IDisposable)m_pNative).Dispose();
							}
							finally { }
						}
					}
				}
				else
				{
					//clear members
					DestructOnFinalize_();
				}
			}
			/*  (dtor) */
			private void DestructOnDispose_()
			{
				Destruct_();
			}
			private void DestructOnFinalize_()
			{
				Destruct_();
			}

			public unsafe void Destruct_()
			{
				// Because m_bValid is cleared below, a second call to Destruct_ does nothing.
				if(m_bValid)
				{
					if(m_remover.IsValid())
					{
						Module1.bkkq(m_remover.op_MemberSelection());
					}

					m_bValid = false;
				}
			}

			public unsafe UserManagerNativeImpl* op_MemberSelection()
			{
				return m_pNative.Get();
			}
			public bool op_LogicalNot()
			{
				// Returns true once the guard is no longer valid, for example after Destruct_ has
				// run.
				return !m_bValid;
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		};
}
