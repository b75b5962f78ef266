using System;

using System.Runtime.ConstrainedExecution;

using GuiClr.Timeline;

namespace NativeHandles {
	internal partial class NativeControlHandle : IDisposable {

		#region Data members

		private unsafe TimelineControlNativeImpl* pNative;

		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		#endregion

		#region Construction and destruction...

		#region IDisposable Members

		/// <summary>
		/// Both paths do the same cleanup, so releasing the native pointer does not depend on
		/// whether Dispose or the finaliser runs it.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if(disposing) {
				// Dispose managed resources...
				Clear();
			} else {
				// Dispose unmanaged resources...
				Clear();
			}
		}

		public void Dispose() {
			Dispose(true);

			// Take this object off the finalization queue to prevent it getting finalized...
			GC.SuppressFinalize(this);
		}
		#endregion

		~NativeControlHandle() {
			Clear();
		}

		#endregion

		#region Public methods...

		/// <summary>
		/// Returns the raw pointer without transferring ownership. It must not be used after this
		/// handle is cleared.
		/// </summary>
		public unsafe TimelineControlNativeImpl* GetRef() {
			return pNative;
		}

		#endregion

	}; // end class NativeControlHandle

} // end namespace NativeHandles
