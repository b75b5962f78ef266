using System;

using GuiClr.ViewWindow;

namespace NativeHandles
{
	internal unsafe partial class AlertRuleHandle : IDisposable
	{
		private ImagePanelAlertRuleNativeImpl* pNative;

		private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		/// <summary>
		/// Both the finalizer and Dispose release through Clear. Dispose then suppresses
		/// finalization.
		/// </summary>
		~AlertRuleHandle()
		{
			Dispose(false);
		}

		public ImagePanelAlertRuleNativeImpl* GetRef()
		{
			return pNative;
		}

		protected virtual void Dispose(bool disposing)
		{
			Clear();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
