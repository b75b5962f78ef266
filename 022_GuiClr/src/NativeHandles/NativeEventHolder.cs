namespace NativeHandles
{
	using System;
	using System.Windows.Forms;

	unsafe partial class NativeEventHolder : IDisposable
	{
		GuiClr.ViewWindow.UserNotificationEventNativeImpl*	pNative;
		IAutoNativePtrDeleter*								m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		public GuiClr.ViewWindow.UserNotificationEventNativeImpl* op_MemberSelection()
		{
			return pNative;
		}

		/// <summary>
		/// Both branches free the native pointer, since it has to be released whether or not
		/// disposal is explicit.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Clear();
			}
			else
			{
				Clear();
			}
		}

		/// <summary>
		/// Suppressing finalization avoids a second Clear after an explicit dispose.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
