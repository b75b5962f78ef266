using System;

using GuiClr.ViewWindow;

namespace NativeHandles
{
	internal unsafe partial class PresetNameFormHandle : IDisposable
	{
		private PTZPresetNameFormNativeImpl* pNative;

		private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		~PresetNameFormHandle()
		{
			Dispose(false);
		}

		public PTZPresetNameFormNativeImpl* GetRef()
		{
			return pNative;
		}

		/// <summary>
		/// Both the finalizer and Dispose release through Clear. Dispose then suppresses
		/// finalization.
		/// </summary>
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
