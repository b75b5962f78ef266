using System;
using System.Windows.Forms;

using GuiClr.Client.Forms;

namespace NativeHandles
{
	///	<summary>
	///	Owns a native user list item implementation.
	///	</summary>

	internal partial class NativeItemHolder : IDisposable
	{
		unsafe private UserListItemNativeImpl_t* pNative;
		unsafe private IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		#region Construction and destruction

		/// <summary>
		/// The finalizer and both Dispose paths all reach Clear, so Clear must tolerate repeated
		/// calls.
		/// </summary>
		~NativeItemHolder()
		{
			Clear();
		}

		#endregion

		///	<summary>
		///	Gives access to the native implementation.
		///	</summary>
		unsafe public UserListItemNativeImpl_t* op_MemberSelection()
		{	
			return pNative;
		}

		#region	Component Designer generated code

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		protected virtual void Dispose( bool bDisposing )
		{
			if (bDisposing)
			{
				Clear();
			}

			else
			{
				Clear();
			}
		}

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		///	<remarks>Derived from IDisposable.</remarks>
		public void Dispose()
		{
			//
			//Do not change this code. Put cleanup code in Dispose(bool bDisposing) above.
			//
			Dispose( true );

			// Clear has already run, so the finalizer is skipped.
			GC.SuppressFinalize( this );
		}

		#endregion
	}
}
