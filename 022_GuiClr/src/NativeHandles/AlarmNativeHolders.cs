using System;

namespace NativeHandles
{
	internal partial class AlarmInfoNativeHolder : IDisposable
	{
		private unsafe GuiClr.Alarms.AlarmInfoPanelNativeImpl* pNative;
		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		/// <summary>
		/// The finalizer still runs Clear when Dispose was never called.
		/// </summary>
		~AlarmInfoNativeHolder()
		{
			Dispose(false);
		}

		/// <summary>
		/// The pointer is returned as is. It stays tied to this holder, whose Dispose or finalizer
		/// calls Clear.
		/// </summary>
		public unsafe GuiClr.Alarms.AlarmInfoPanelNativeImpl* GetRef()
		{
			return pNative;
		}

		protected virtual void Dispose(Boolean disposing)
		{
			Clear();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	internal partial class AlarmItemNative : IDisposable
	{
		private unsafe GuiClr.Alarms.AlarmListItemNativeImpl* pNative;
		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		~AlarmItemNative()
		{
			Dispose(false);
		}

		protected virtual void Dispose(Boolean disposing)
		{
			Clear();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Same rule as GetRef on the info holder: the pointer lives only as long as this holder.
		/// </summary>
		public unsafe GuiClr.Alarms.AlarmListItemNativeImpl* op_MemberSelection()
		{
			return pNative;
		}
	}
}
